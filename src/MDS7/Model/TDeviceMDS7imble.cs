/*
 * Drives the device over an IMBLElib link. SetIMBLE sends two setup commands and starts DoWork on
 * a background task, which polls for received packets, hands each to procCommand, and sends start,
 * poll and stop commands as the inherited flgCapture flag changes. procCommand decodes 'A' (band
 * totals), 'F' (raw FFT bins) and 'E' (raw EEG) packets into the stocker's series, timestamped
 * from _msecAdj and _msecAdjust, which each packet advances. 'A' and 'F' share _fftCh, _fftReadIdx
 * and _fftHzCF, so an 'F' packet is only used after an 'A' packet has set them.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MDS7.Model
{
    public class TDeviceMDS7imble : TDeviceMDS7
    {
        protected MDS7.Lib.IMBLElib _imble = null;

        /// <summary>
        /// Only the reference to the link is cleared; the link object is not closed here.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (alreadyDisposed)
                return;

            base.Dispose(isDisposing);
            if (isDisposing)
            {
                try
                {
                    if (_imble != null)
                        _imble = null;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Exceptions are swallowed: a failing constructor returns null, and a disabled or null
        /// link returns a device with no link and no capture task.
        /// </summary>
        public static TDeviceMDS7imble CreateDevice(MDS7.Lib.IMBLElib imble)
        {
            TDeviceMDS7imble result = null;

            try
            {
                result = new TDeviceMDS7imble();

                if (imble.IsEnabled)
                    result.SetIMBLE(imble);
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Must be given a usable link, since it writes at once. A capture task still running is
        /// kept and reads the new _imble, which DoWork looks up on every pass; a finished task is
        /// disposed and replaced.
        /// </summary>
        public void SetIMBLE(MDS7.Lib.IMBLElib imble)
        {
            _imble = imble;

            //コマンド{56,3A,<引数:コマンド>}
            _imble.Write(@"V:1");
            //データ送信に切り替える
            _imble.Write(@"I:F:");

            //バックグラウンドスレッドで受信処理
            if (_captureTask != null)
            {
                //完了状態確認
                if (_captureTask.IsCanceled || _captureTask.IsCompleted || _captureTask.IsFaulted)
                {
                    _captureTask.Dispose();
                    _captureTask = null;
                }
            }
            if (_captureTask == null)
            {
                _captureTask = Task.Run(() => DoWork());
            }
        }

        protected override void SendGainCommand()
        {
            _imble.Write(@"G:" + _configMDS7.AmpGain.ToString());
            var sb = new StringBuilder();
            // Sends FFTEq[0..RAW_FFT_COUNT-1] in groups of six as "Q<group>:" plus two hex digits
            // each, e.g. entries 6 to 11 go out as "Q1:" and twelve hex digits; the last group may
            // be shorter. The byte cast keeps only the low 8 bits.
            for (byte bx = 0; bx < RAW_FFT_COUNT;)
            {
                sb.Clear();
                sb.Append(@"Q");
                sb.Append((bx / 6).ToString());
                sb.Append(@":");
                for (byte bi = 0; bi < 6 && bx < RAW_FFT_COUNT; bi++, bx++)
                    sb.Append(((byte)_configMDS7.FFTEq[bx]).ToString("X2"));
                _imble.Write(sb.ToString());
            }

            // The same border goes out twice, as F1 and F2, in four hex digits: 300 becomes
            // "012C".
            for (byte bx = 1; bx < 3; bx++)
            {
                sb.Clear();
                sb.Append(@"F");
                sb.Append(bx.ToString());
                sb.Append(@":");
                sb.Append(_configMDS7.FFTBorder.ToString("X4"));
                _imble.Write(sb.ToString());
            }
        }
        /// <summary>
        /// Polls about every millisecond. msecCurrent is the capture stopwatch time taken late in
        /// the previous pass, so packets are stamped with a time up to one pass old, and it is 0
        /// while not capturing. The loop ends when the link reports disabled, when capturing with
        /// no packet for over 5000 ms, or on any exception.
        /// </summary>
        protected override void DoWork()
        {
            flgDisconnect = false;
            var msecCurrent = 0L;
            var msecSendLast = 0L;
            var msecLastRead = 0L;
            bool flgCaptureLast = false;
            bool flgCaptureChanged = true;
            var sjisEnc = Encoding.GetEncoding(@"shift_jis");

            while (!flgDisconnect)
            {
                Thread.Sleep(1);
                try
                {
                    //1.受信処理
                    byte[] recvCommands = _imble.GetRecvString();
                    // Drains every queued packet before checking state, so a burst is handled in
                    // one pass.
                    while (0 != recvCommands.Length)
                    {
                        //受信コマンド実行
                        msecLastRead = msecCurrent;
                        procCommand(recvCommands, _stocker, msecCurrent);

                        recvCommands = _imble.GetRecvString();
                    }

                    //2.キャプチャ状態の変更が行われたかどうか
                    flgCaptureChanged = flgCaptureLast != flgCapture;
                    // flgCaptureChanged is true only on the pass where flgCapture changed, which
                    // marks a capture start or stop edge.
                    flgCaptureLast = flgCapture;

                    //3.切断判定
                    flgDisconnect =
                        (!_imble.IsEnabled || (flgCaptureLast && ((msecCurrent - msecLastRead) > 5000))
                    );

                    //4.計測
                    msecCurrent = flgCapture && null != _sw ? _sw.ElapsedMilliseconds : 0;
                    //5.計測完了判定
                    var timeoutCapture = (msecCurrent > _msecFinish) || (flgCaptureChanged && !flgCapture);
                    //5.計測終了時
                    if (timeoutCapture)
                    {
                        // Stop happens when elapsed time passes _msecFinish or on the falling edge
                        // of flgCapture: "C:0" is sent, both flags are cleared so the next pass
                        // sees no edge, and the rest of the pass is skipped.
                        flgCapture = false;
                        flgCaptureLast = false;
                        _imble.Write("C:0");
                        continue;
                    }
                    if (flgCaptureLast && !flgDisconnect)
                    {
                        //5-1.計測開始時
                        if (flgCaptureChanged)
                        {
                            // On the rising edge the gain and equaliser settings go out first and
                            // the read timer is reset, so the 5000 ms timeout counts from the
                            // start of this capture and not from a packet of an earlier one.
                            SendGainCommand();
                            msecLastRead = msecCurrent;
                        }

                        //5-2.単純にデータ取得要求
                        if (flgCaptureChanged || ((msecCurrent - msecSendLast) > 2000))
                        {
                            // Sent on the rising edge and then whenever more than 2000 ms have
                            // passed since the last one.
                            _imble.Write("C:5");
                            msecSendLast = msecCurrent;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a malformed packet in procCommand, ends the loop.
                    flgDisconnect = true;
                }
            }
        }

        /// <summary>
        /// デバイスからのコマンドをセンサーデータに変換する
        /// </summary>
        /// <param name="cmd">コマンドライン</param>
        protected void procCommand(byte[] cmd, ClassTickStocker stocker, long msec)
        {
            // Packets under 2 bytes are ignored; the cases read fixed offsets, up to cmd[11] for
            // 'A', cmd[13] for 'F' and cmd[15] for 'E', so shorter packets throw and end DoWork's
            // loop.
            var argsLen = cmd.Length;
            if (2 > argsLen)
                return;
            int cal = 0;
            var val = 0.0;
            var fAdd = false;

            switch (cmd[0])
            {
                case (byte)'A': //FFT集計値コマンド
                    // The time base moves one frame for every 'A' packet, whether or not
                    // capturing.
                    _msecAdj += (long)MSEC1FRAME;
                    if (flgCapture && ':' == cmd[2])
                    {
                        // FFTキャプチャ情報
                        _fftCh = '1' == cmd[1] ? 0 : 1;
                        // cmd[1] of '1' selects channel index 0, anything else 1. fAdd triggers
                        // the other-channel block at the end, and resetting _fftReadIdx lets the
                        // next 'F' packet be read.
                        fAdd = true;
                        _fftReadIdx = 0;
                        // Scale factor for this packet's bytes, also used by 'F': cmd[3] = 1 gives
                        // 2, so a band byte of 50 becomes cal 100 and val 10.0.
                        _fftHzCF = 1 + cmd[3];

                        //取得した値で更新をかける
                        long hzMax = 0;
                        int border = _configMDS7.FFTBorder;
                        double hzTotal = 0;
                        int bandCount = 0;

                        // cmd[4..10] hold up to seven bands, stopping early if tblA_Band is
                        // shorter; CH2 series are reached by adding _fftCh to the CH1 member. Only
                        // bands with a positive tblA_Hz entry count toward the average and the
                        // peak; the peak is the largest scaled value above FFTBorder, and hzMax
                        // stays 0 when none exceeds it.
                        for (byte bx = 4; bx < 11; bx++)
                        {
                            var band = bx - 4;
                            if (tblA_Band.Count() <= band)
                                break;

                            var hzBand = tblA_Band[band];
                            cal = cmd[bx];
                            cal = cal * _fftHzCF;
                            val = cal / 10.0;

                            Add(stocker, hzBand + _fftCh, _msecAdj, val, true);
                            if (0 < tblA_Hz[band])
                            {
                                hzTotal += val;
                                bandCount++;
                                if (border < cal)
                                {
                                    border = cal;
                                    hzMax = tblA_Hz[band];
                                }
                            }
                            // グラフ定義用最大値記録
                            if (FFTValueMaxRec < val)
                                FFTValueMaxRec = val;
                        }
                        //最Ｈz
                        Add(stocker, SensNo.MDS_TOPFQ_BAND_CH1 + _fftCh, _msecAdj, hzMax, 1 < hzMax);
                        //平均値
                        if (0 < bandCount)
                        {
                            var avgBand = 1.0 * hzTotal / bandCount;
                            Add(stocker, SensNo.MDS_AVG_BAND_CH1 + _fftCh, _msecAdj, avgBand, true);
                        }

                        cal = cmd[11];
                        // _tophz keeps the raw byte, before the zeroing below, for the sync check
                        // at the end.
                        _tophz[_fftCh] = cal;
                        // Values below 4 are treated as 0, which disables the top Hz tick.
                        cal = 4 > cal ? 0 : cal;
                        // Top Hz is in tenths: 78 gives 7.8 and 100 gives 10.0, the only values
                        // stored as enabled attention ticks.
                        var topHz = cal / 10.0;

                        //Top Hz
                        Add(stocker, SensNo.MDS_TOPFQ_HZ_CH1 + _fftCh, _msecAdj, topHz, 0 < cal);

                        //注目波長
                        if (100 == cal || 78 == cal)
                            Add(stocker, SensNo.MDS_ATTEN_HZ_CH1 + _fftCh, _msecAdj, topHz, true);
                        else
                            Add(stocker, SensNo.MDS_ATTEN_HZ_CH1 + _fftCh, _msecAdj, 0, false);
                    }
                    break;

                case (byte)'F': //FFT生値コマンド
                    // Only read while _fftReadIdx is 0, i.e. the first 'F' packet after an 'A';
                    // the loop leaves it at 14, so later 'F' packets are ignored until the next
                    // 'A'. Index 0 is skipped, so cmd[1..13] fill bins 1..13 (fewer if
                    // RAW_FFT_COUNT is smaller). The bins are not added here; the end block adds
                    // them when an 'A' packet for the other channel is processed.
                    if (flgCapture && (0 == _fftReadIdx))
                    {
                        for (byte bx = 2; bx < 16; bx++)
                        {
                            if ((0 < _fftReadIdx) && (_fftReadIdx < RAW_FFT_COUNT))
                            {
                                cal = cmd[bx - 2];
                                cal = cal * _fftHzCF;
                                val = cal / 10.0;

                                _fftSensVals[_fftCh][_fftReadIdx] = val;
                                if (FFTValueMaxRec < val)
                                    FFTValueMaxRec = val;
                            }

                            _fftReadIdx++;
                        }
                    }
                    break;

                case (byte)'E': //生体データコマンド
                    if (flgCapture)
                    {
                        var d1 = _msecAdjust;
                        if (!flgPause)
                        {
                            // The new end time d1 is at least six frames after the previous one
                            // and not before the arrival time msec, pulled back 1 ms when more
                            // than three frames ahead of msec. While paused d1 stays at
                            // _msecAdjust.
                            d1 = Math.Max(_msecAdjust + MSEC1FRAME * 6.0, msec);
                            if (d1 > (MSEC1FRAME * 3.0 + msec))
                                d1--;
                        }
                        //連続スキャン方式
                        //間引き方法は、1/7秒分のデータをだす
                        for (byte bx = 0; bx != 6; bx++)
                        {
                            // The six samples sit 1/7 to 6/7 of the way from _msecAdjust to d1:
                            // with _msecAdjust 0 and d1 70 they get 10, 20, ..., 60. While paused
                            // _msecAdj is left unchanged.
                            if (!flgPause)
                                _msecAdj = (long)((d1 * (1 + bx) / 7.0) + (_msecAdjust * (6 - bx) / 7.0));

                            for (byte ch = 0; ch != 2; ch++)
                            {
                                //生値
                                if (0 == ch)
                                    switch (bx)
                                    {
                                        // cmd[1..15] pack twelve 10-bit samples back to back, six
                                        // for channel 0 then six for channel 1; each is
                                        // left-aligned into 16 bits (the top two bits of cmd[2]
                                        // become bits 7..6), so results lie in 0..0xFFC0.
                                        case 0: cal = (cmd[1] << 8) | (cmd[2] & 0xc0); break;
                                        case 1: cal = ((cmd[2] & 0x3f) << 10) | ((cmd[3] & 0xf0) << 2); break;
                                        case 2: cal = ((cmd[3] & 0x0f) << 12) | ((cmd[4] & 0xfc) << 4); break;
                                        case 3: cal = ((cmd[4] & 0x03) << 14) | (cmd[5] << 6); break;
                                        case 4: cal = (cmd[6] << 8) | (cmd[7] & 0xc0); break;
                                        case 5: cal = ((cmd[7] & 0x3f) << 10) | ((cmd[8] & 0xf0) << 2); break;
                                        default: break;
                                    }
                                else
                                    switch (bx)
                                    {
                                        case 0: cal = ((cmd[8] & 0x0f) << 12) | ((cmd[9] & 0xfc) << 4); break;
                                        case 1: cal = ((cmd[9] & 0x03) << 14) | (cmd[10] << 6); break;
                                        case 2: cal = (cmd[11] << 8) | (cmd[12] & 0xc0); break;
                                        case 3: cal = ((cmd[12] & 0x3f) << 10) | ((cmd[13] & 0xf0) << 2); break;
                                        case 4: cal = ((cmd[13] & 0x0f) << 12) | ((cmd[14] & 0xfc) << 4); break;
                                        case 5: cal = ((cmd[14] & 0x03) << 14) | (cmd[15] << 6); break;
                                        default: break;
                                    }

                                // The ring buffer keeps the centred value before gain scaling; the
                                // series gets it scaled by the factor for the current AmpGain.
                                val = cal - _valueCenterDEVEEG;
                                eegRingBuf[ch][idxRingBuf] = val;
                                val = val * MicroVoltRateTable[_configMDS7.AmpGain];
                                Add(stocker, SensNo.MDS_RAWEEG_CH1 + ch, _msecAdj, val, true);
                            }

                            // After advancing, idxRingBuf points at the oldest sample, so
                            // CalcRelative reads the ring oldest first. The sync value stays 0
                            // while _msecAdj is below (lenRingBuf + 1) frames.
                            idxRingBuf = (idxRingBuf + 1) % lenRingBuf;
                            val = _msecAdj < (lenRingBuf + 1) * MSEC1FRAME ? 0 : MDS7.Lib.ClassCommon.CalcRelative(eegRingBuf[0], eegRingBuf[1], idxRingBuf);
                            Add(stocker, SensNo.MDS_SYNC_EEG, _msecAdj, val, true);
                        }

                        // d1 becomes the start point of the next packet's spread.
                        _msecAdjust = d1;
                    }
                    break;

                default: break;
            }
            //FFTコマンドを受けた場合、もう一方のチャンネルのFFT値を同じ時刻で登録する
            if (flgCapture & fAdd)
            {
                // For an 'A' packet during capture, the other channel's stored bins
                // 1..RAW_FFT_COUNT-1 are added at this packet's time. The sync attention tick is
                // 7.8 or 10.0 only when the two channels' last raw top Hz bytes are both 78 or
                // both 100; otherwise it is a disabled 0.
                var chFFT = -_fftCh + 1;
                for (int i = 1; i < RAW_FFT_COUNT; i++)
                    Add(stocker, (SensNo)IndexOfFFT(chFFT, i), _msecAdj, _fftSensVals[chFFT][i], true);

                bool is78Hz = _tophz[0] == _tophz[1] && _tophz[0] == 78;
                bool is100Hz = _tophz[0] == _tophz[1] && _tophz[0] == 100;

                val = is78Hz ? (78.0 / 10.0) : (is100Hz ? (100.0 / 10.0) : 0);
                Add(stocker, SensNo.MDS_SYNC_ATTEN_HZ, _msecAdj, val, 0.0 != val);
            }

            fAdd = false;
        }
    }

}
