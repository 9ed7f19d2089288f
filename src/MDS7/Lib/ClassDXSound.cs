using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace MDS7.Lib
{
    /// <summary>
    /// Owns one DirectSound device and at most one secondary buffer. Call Init first, then Open,
    /// then Play; every other member returns early while no device exists.
    /// </summary>
    public class ClassDXSound :IDisposable
    {
        #region Dispose   //ここから　C# Disposeパターンの実装

        /// <summary>
        /// 既に開放処理を実行したかどうかを表します
        /// </summary>
        private bool alreadyDisposed;

        /// <summary>
        /// リソースを開放する処理です
        /// <para>他のクラスでも使用するのでpublicにします</para>
        /// </summary>
        public void Dispose()
        {
            // Only this path releases the buffer and device. The finalizer passes false, so an
            // undisposed instance never releases them.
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
                // Repeated Dispose calls do nothing after the first.
                return;
            }

            // メソッドの引数で、Disposeから利用ならtrue、ファイナライザからならfalseをセットして、処理を切り分けます。
            if (isDisposing)
            {
                // Disposeから利用なら、他のオブジェクトから参照されている可能性があるので、ここでマネージ リソースを開放します
                Release();
            }

            //全て終わったら開放処理実行済みtrue
            alreadyDisposed = true;
        }


        /// <summary>
        /// デストラクタです
        /// </summary>
        ~ClassDXSound()
        {
            // ファイナライザからの開放ですので引数はfalse
            Dispose(false);
        }

        #endregion  //ここまで　C# Disposeパターンの実装

        #region プロパティ（クラス全体で使用も有り）

        /// <summary>
        /// サウンド再生状態　true:再生中
        /// </summary>
        public bool IsPlay { get; private set; }

        /// <summary>
        /// サウンドデバイス準備状態 true:準備OK false:準備NG
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                // Only the device is checked here. The buffer can still be null, so Play and the
                // setters check dsBuf separately.
                return (null!=dxDevice);//Deviceがあれば準備OK
            }
        }


        #endregion

        #region プライベート変数

        /// <summary>
        /// サウンドデバイス
        /// </summary>
        private Device dxDevice;

        /// <summary>
        /// サウンドバッファ
        /// </summary>
        private SecondaryBuffer dsBuf;

        #endregion

        #region 各サウンド効果

        #region privateメンバ（systemの変数だけど・・・）
        /// <summary>
        /// 各音源の再生テンポ変更値　初期値:0
        /// </summary>
        private int rateDiff;

        /// <summary>
        /// 各音源のエフェクト効果
        /// </summary>
        private int effection;

        /// <summary>
        /// 各音源の音量調整値
        /// </summary>
        private int volume2;
        #endregion
        #endregion

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public ClassDXSound()
        { }

        #region メソッド

        #region 基本処理
        #region 準備
        /// <summary>
        /// サウンド再生用の準備
        /// </summary>
        public bool Init()
        {
            try
            {
                // A device and buffer from an earlier Init are freed first.
                Release();
                //DXサウンド　デバイスオブジェクトのインスタンス作成
                dxDevice = new Device();


                // The cooperative level needs a window, so at least one form must be open. With
                // none, the exception below is caught and Init returns false.
                Form mainForm = (Form)Application.OpenForms[0];
                //デバイスの協調レベル設定
                dxDevice.SetCooperativeLevel(mainForm, CooperativeLevel.Normal);
            }
            catch (Exception e)
            {
                MessageBox.Show("サウンドデバイスの準備に失敗しました。" + "\r\n" + e.Message);
                // Clears a half-created device so IsEnabled reads false again.
                Release();//出来るだけ確保済みのオブジェクトを解放しよう＾＾
                return false;
            }

            return true;
        }
        #endregion

        #region 解放処理
        /// <summary>
        /// リソース解放処理
        /// </summary>
        public void Release()
        {
            //セカンダリバッファ削除
            if (null != dsBuf)
            {
                try
                { dsBuf.Dispose(); }
                finally
                { dsBuf = null; }
            }

            //デバイス削除
            if (null != dxDevice)
            {
                try
                { dxDevice.Dispose(); }
                finally
                { dxDevice = null; }
            }
        }
        #endregion

        #region WAV操作

        /// <summary>
        /// WAVフォーマット取得
        /// </summary>
        public WaveFormat WavFormat { get; private set; }

        /// <summary>
        /// WAV開く
        /// </summary>
        /// <param name="stm">音源Wavファイル</param>
        /// <returns>成功:true</returns>
        public bool Open(Stream stm)
        {
            if (!IsEnabled)
                return false;

            // Stops any current playback before the new sound is loaded.
            Close();

            //WAVファイルをメモリにロードしといて　フォーマットとWAVのファイルサイズを割り出す
            //効果音用WAVデータローダー作成
            WavStreamLoader wavLoader = new WavStreamLoader();
            if (!wavLoader.Open(stm))
                return false;

            //Waveファイルのフォーマット情報取得
            //フォーマット値格納用構造体作成
            WaveFormat waveformat = new WaveFormat();
            wavLoader.GetWaveInfo(ref waveformat);
            //フォーマット記録
            this.WavFormat = waveformat;

            try
            {
                //SecondaryBufferデータのの作成
                //生成パラメータ設定：sbdに格納
                using (BufferDescription sbd = new BufferDescription())
                {
                    sbd.Format = waveformat;//フォーマット発見
                    // This size is the data chunk's sample bytes, which is exactly what Write
                    // copies below.
                    sbd.BufferBytes = wavLoader.WavBodySize;//WAVデータのサイズを使用

                    // ControlVolume, ControlFrequency and ControlPan must be present, or setting
                    // Volume, Frequency and Pan in the setters fails. GlobalFocus keeps the sound
                    // audible when the form loses focus.
                    sbd.Flags = BufferDescriptionFlags.ControlVolume          // ボリューム変更可能
                                | BufferDescriptionFlags.ControlFrequency      // 周波数変更可能
                                | BufferDescriptionFlags.ControlPan            //パン設定
                                | BufferDescriptionFlags.ControlPositionNotify // 位置通知可能
                                | BufferDescriptionFlags.GlobalFocus           // フォーカス状態に依存しない
                                | BufferDescriptionFlags.LocateInSoftware      // ソフトウェアバッファに配置

                                | BufferDescriptionFlags.GetCurrentPosition2   // 高精度再生位置の取得（変数追加）
                    ;

                    //サウンドバッファの作成（引数にサウンドバッファの情報と音源指定デバイス）
                    // The buffer of the sound opened before is freed first.
                    dsBuf?.Dispose();
                    dsBuf = new SecondaryBuffer(sbd, dxDevice);
                }
                //WAV データ部分のみバッファにロード
                stm.Position = wavLoader.WavBodyIndex;
                // The stream position was moved to the body start first, so only sample bytes land
                // at buffer offset 0.
                dsBuf.Write(0, stm, wavLoader.WavBodySize, LockFlag.None);
            }
            catch (Exception e)
            {
                // This also disposes the device, so after a failed Open IsEnabled is false and
                // Init must run again.
                Release();
                MessageBox.Show("WAVデータの再生準備に失敗しました。" + "\r\n" + e.Message);
                return false;
            }

            // The loader only drops its in-memory copy; the samples are already in dsBuf.
            wavLoader.Close();  //呼ばなくてもいいっぽい・・・元コードにあったからとりあえず残しておく＾＾
            return true;
        }

        /// <summary>
        /// WAV閉じる
        /// </summary>
        public void Close()
        {
            if (!IsEnabled) return;

            Stop();
        }

        /// <summary>
        /// WAV再生　※再生開始位置は常に先頭です
        /// </summary>
        public bool Play()
        {
            if (!IsEnabled) return false;
            if (null == dsBuf) return false;

            // Looping repeats the buffer until Stop is called; a Stop leaves the cursor where it
            // was, so it is set back to the start first.
            dsBuf.SetCurrentPosition(0);
            dsBuf.Play(0, BufferPlayFlags.Looping);

            IsPlay = true;

            return true;
        }

        /// <summary>
        /// WAV非再生
        /// </summary>
        public bool Stop()
        {
            if (!IsEnabled) return false;

            // Cleared before stopping, so IsPlay is false even if Stop throws.
            IsPlay = false;

            try
            {
                if (null != dsBuf)
                    dsBuf.Stop();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\r\n DualSoundPlay::Stop");
                // On failure the device and buffer are released, yet the method still returns
                // true; check IsEnabled afterwards.
                Release();
            }

            return true;
        }

        /// <summary>
        /// 再生の際のテンポを変更
        /// </summary>
        /// <param name="rateDiff">テンポ変更値 マイナス値は低下　0で通常　プラス値で向上</param>
        /// <returns></returns>
        public bool SetRateDiff(int rateDiff)//<-とりあえずthis.で設定できるけど間違えやすいのでthisは付けません→　プロパティで再生速度差分値　　　初期値:0
        {
            //フィールドへの設定
            this.rateDiff = rateDiff;

            if (!IsEnabled) return false;
            if (null == dsBuf) return false;

            // Frequency is an absolute sample rate. For example, 44100 + (-4410) gives 39690 Hz,
            // about 10% slower and lower in pitch.
            dsBuf.Frequency = WavFormat.SamplesPerSecond + rateDiff;

            return true;
        }

        /// <summary>
        /// N次元音響効果を変更<-(3次元音響効果追ってたら目的の効果ちがってた)
        /// <para>0   :サウンドと無関係に全て出力</para>
        /// <para>255 :右のみにのみ出力</para>
        /// <para>-255:左のみに出力</para>
        /// </summary> 
        /// <param name="effection">N次元音響効果</param>
        /// <returns></returns>
        public bool SetEffection(int effection)//<-とりあえずthis.で設定できるけど間違えやすいのでthisは付けません→　プロパティで音源の左右サウンドon/off値　　　初期値:0　多分左右off
        {
            //フィールドへの設定
            this.effection = effection;

            if (!IsEnabled) return false;
            if (null == dsBuf) return false;

            // The value goes to DirectSound unchanged, in hundredths of a decibel. For example,
            // 255 attenuates the left channel by 2.55 dB.
            dsBuf.Pan = effection;

            return true;
        }

        /// <summary>
        /// 音量を変更
        /// <para>下げ方向の大きさはマイナスで表現（S3Mストラテジーに合わせてマイナスを追加　すごく右に寄っているときみたいに音が出てない時もどっしんどっしん音がするのでストラテジーにあわせました）</para>
        /// </summary>
        /// <param name="volume">音量 -10000(小)~0(大)</param>
        /// <returns></returns>
        public bool SetVolume(int volume)//<-とりあえずthis.で設定できるけど間違えやすいのでthisは付けません→　プロパティ音量　初期値:0　多分音量0
        {
            //フィールドへの設定
            volume2 = volume;

            if (!IsEnabled) return false;
            if (null == dsBuf) return false;

            // Hundredths of a decibel: 0 is full level, -600 is 6 dB down, -10000 is silence.
            dsBuf.Volume = volume;

            return true;
        }

        /// <summary>
        /// 音量取得
        /// </summary>
        /// <returns></returns>
        public int GetVolume()
        {
            if (!IsEnabled) return 0;

            try
            {
                if (null != dsBuf)
                    return dsBuf.Volume;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\r\n DualSoundPlay::GetVolumeSub");
                Release();
            }

            // 0 is also returned with no device or buffer, which reads the same as full volume.
            return 0;
        }
        #endregion
        #endregion
        #endregion
    }
}
