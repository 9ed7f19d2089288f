using System;
using System.IO;
using System.Text;
using Microsoft.DirectX.DirectSound;

/// <summary>
/// Fields of the 36-byte RIFF/WAVE header plus fmt fields, read at fixed offsets 0 to 35.
/// </summary>
public struct WAVFILEHEADER
{
    public String RiffId;
    public long FileSize;
    public String FileType;
    public String FormatId;
    public Int32 FormatSize;
    public Int32 FormatType;
    public Int32 Channels;
    public Int32 SamplesPerSec;
    public Int32 AvgBytesPerSec;
    public Int32 BlockAlign;
    public Int32 BitsPerSample;
};

namespace MDS7.Lib
{
    /// <summary>
    /// Holds the whole WAV file in memory to find the format fields and where the samples start.
    /// </summary>
    public class WavStreamLoader :IDisposable
    {
        #region Dispose   //ここから　C# Disposeパターンの実装

        /// <summary>
        /// 既に開放処理を実行したかどうかを表します
        /// </summary>
        private bool alreadyDisposed = false;

        /// <summary>
        /// リソースを開放する処理です
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // GCに、当オブジェクトのファイナライザを実行しないよう指示します。
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// リソースを開放する内部処理です
        /// </summary>
        /// <param name="isDisposing">Disposeから利用ならtrue、ファイナライザからならfalse</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // すでに開放処理を実行していればメソッドを抜けます
            if (alreadyDisposed)
            {
                return;
            }

            if (isDisposing)
            {
                // Disposeから利用なら、他のオブジェクトから参照されている可能性があるので、ここでマネージ リソースを開放します
                Close();
            }

            //全て終わったら開放処理実行済みtrue
            alreadyDisposed = true;
        }


        /// <summary>
        /// デストラクタです
        /// </summary>
        ~WavStreamLoader()
        {
            // ファイナライザからの開放ですので引数はfalse
            Dispose(false);
        }
        #endregion  //ここまで　C# Disposeパターンの実装

        #region メンバ
        #region 変数メンバ

        /// <summary>
        ///  WAV全体のデータ
        /// </summary>
        private byte[] _wavDataBuffer;
        #endregion

        #region ゲッターセッターのない変数群
        /// <summary>
        /// このメンバが初回にオープンすると書き換わる　→　GetWaveInfo()で利用
        /// </summary>
        public WAVFILEHEADER WavFileHeader { get; private set; }

        /// <summary>
        /// メモリ上のどのインデックスにWAVボディーがあるか（WAVファイルに付随したIDやデータサイズなどの部分を飛ばす開始位置的な意味あい）
        /// </summary>
        public Int32 WavBodyIndex { get; private set; }

        /// <summary>
        /// WAVファイルのボディー部サイズ
        /// </summary>
        public Int32 WavBodySize { get; private set; }
        #endregion
        #endregion

        #region メソッド群
        /// <summary>
        /// WAVファイルをメモリにロードする
        /// </summary>
        /// <param name="strm">WAVファイルのストリーム</param>
        /// <returns></returns>
        public Boolean Open(Stream strm)
        {
            this.Close();
            // Sized to the full stream length and read from position 0 until full.
            _wavDataBuffer = new byte[strm.Length];
            strm.Position = 0;
            for (int read = 0, n; read < _wavDataBuffer.Length; read += n)
                if (0 >= (n = strm.Read(_wavDataBuffer, read/*オフセット*/, _wavDataBuffer.Length - read))) return false;//メンバにロードされた状態

            this.WavBodyIndex = LoadHeader(ref this._wavDataBuffer);
            // Body size is the data chunk's size, so chunks after it are not played, but never more
            // than the stream holds. For example, a 1000-byte file with "data" at offset 36 whose
            // size field says 900 gives index 44 and size 900.
            this.WavBodySize = Math.Min(GetDWORD(ref this._wavDataBuffer, this.WavBodyIndex - 4), (Int32)strm.Length - this.WavBodyIndex);

            return true;
        }

        /// <summary>
        /// keep this mind 綺麗に必ず行う
        /// </summary>
        public void Close()
        {
            this._wavDataBuffer = null;
            this.WavBodyIndex = 0;
            this.WavBodySize = 0;
        }

        /// <summary>
        /// WAVのフォーマット情報を取得
        /// </summary>
        /// <param name="wf">フォーマットデータ</param>
        /// <returns>WAVボディ開始位置</returns>
        public Int32 GetWaveInfo(ref WaveFormat wf)
        {
            wf.AverageBytesPerSecond = this.WavFileHeader.AvgBytesPerSec;
            wf.SamplesPerSecond = this.WavFileHeader.SamplesPerSec;
            wf.BitsPerSample = (Int16)this.WavFileHeader.BitsPerSample;
            wf.BlockAlign = (Int16)this.WavFileHeader.BlockAlign;
            wf.Channels = (Int16)this.WavFileHeader.Channels;
            // Always PCM, whatever FormatType the header holds.
            wf.FormatTag = WaveFormatTag.Pcm;

            return this.WavBodyIndex;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// WAVファイルのヘッダー情報解析（WAVのボディー部を探すまで）
        /// </summary>
        /// <param name="data">メモリ上のWAV全体のデータ</param>
        /// <returns>WAVが開始するインデックスを返す</returns>
        private Int32 LoadHeader(ref Byte[] data)
        {
            #region WAV解析
            //wavフォーマット解析用構造体にWAVデータの情報を格納
            WAVFILEHEADER wfh;
            // Fixed offsets assume the fmt chunk directly follows the 12-byte RIFF header.
            wfh.RiffId = GetFCC(ref data, 0);//WAVファイルの識別子
            wfh.FileSize = GetDWORD(ref data, 4);//WAVファイルのサイズ
            wfh.FileType = GetFCC(ref data, 8);//WAVファイルの種類
            wfh.FormatId = GetFCC(ref data, 12);//フォーマットチャンク（[fmt]ID + フォーマットのサイズ）
            wfh.FormatSize = GetDWORD(ref data, 16);//WAVフォーマットのサイズ
            wfh.FormatType = GetWORD(ref data, 20);// WAVフォーマット
            wfh.Channels = GetWORD(ref data, 22);//WAVファイルのチャンネル数
            wfh.SamplesPerSec = GetDWORD(ref data, 24);//サンプリングレート
            wfh.AvgBytesPerSec = GetDWORD(ref data, 28);//1秒間の再生に必要なデータ量
            wfh.BlockAlign = GetWORD(ref data, 32);//WAVボディーのブロックサイズ
            wfh.BitsPerSample = GetWORD(ref data, 34);//１サンプル辺りの 表現 （分解能と表現されることも）
            #endregion
            #region その他利用
            WavFileHeader = wfh;
            #endregion

            //ヘッダー部終了位置
            Int32 headerIndex = 36;
            Int32 bodyindex = 0;

            //dataを探す
            for (; headerIndex < data.Length; ++headerIndex)
            {
                // Jumps to the next 'd'. If it is not "data", the loop's ++ steps past it.
                headerIndex = Array.IndexOf(data, (byte)'d', headerIndex);
                if (headerIndex == -1)
                    break;

                if (data[headerIndex] == 'd' && data[headerIndex + 1] == 'a' && data[headerIndex + 2] == 't' && data[headerIndex + 3] == 'a')
                {
                    bodyindex = headerIndex;
                    break;
                }
            }

            // Skips the 4-byte "data" tag and its 4-byte size. When no tag is found, bodyindex
            // stays 0 and 8 is returned.
            return bodyindex + 8;
        }

        /// <summary>
        /// 2byte変換
        /// </summary>
        /// <param name="data">WAVファイルデータ</param>
        /// <param name="index">データ位置</param>
        /// <returns>int型へのキャスト</returns>
        private Int32 GetWORD(ref Byte[] data, Int32 index)
        {
            // Little-endian: bytes 0x44 0xAC give 0xAC44 = 44100.
            return (Int32)(data[index] + (data[index + 1] << 8));//[0]+[1]で2バイトだから。[1]ビットシフトさせて[0]の値と足して[0],[1]表す2byteにキャスト（キャスト→int化）
        }

        /// <summary>
        /// 4byte変換
        /// </summary>
        /// <param name="data">WAVファイルデータ</param>
        /// <param name="index">データ位置</param>
        /// <returns>int型へのキャスト</returns>
        private Int32 GetDWORD(ref Byte[] data, Int32 index)
        {
            // Little-endian 4 bytes. A top byte of 0x80 or more gives a negative Int32.
            return (Int32)(data[index] + (data[index + 1] << 8) + (data[index + 2] << 16) + (data[index + 3] << 24));
        }

        /// <summary>
        /// FOURCCの取得
        /// </summary>
        /// <param name="data">WAVファイルデータ</param>
        /// <param name="index">データ位置</param>
        /// <returns>文字列</returns>
        private String GetFCC(ref Byte[] data, Int32 index)
        {
            // The four tag bytes are ASCII letters, which decode the same under Shift_JIS.
            return System.Text.Encoding.GetEncoding("Shift_JIS").GetString(data, index, 4);
        }
        #endregion
    }
}
