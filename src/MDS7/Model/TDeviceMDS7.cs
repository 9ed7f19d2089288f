/*
 * Holds the state and helpers for a two-channel capture device that records values into a shared
 * ClassTickStocker. The static members give gain labels, list-box sources and a full-scale value
 * built from a gain-indexed table. SetConfig must come before CaptureStart, because CaptureStart
 * calls ClearData, which reads the configured gain and resets the FFT arrays, the ring buffers and
 * the scale of the raw stacks. Capture then runs while flgCapture is set, with Add dropping
 * samples while paused. Dispose marks the device disconnected so CaptureStart refuses afterwards,
 * and it waits at most 100 ms for the capture task.
 */
using MDS7.Lib;
using MDS7.Model;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading.Tasks;

namespace MDS7.Model
{
    /// <summary>
    /// デバイスインスタンスです
    /// </summary>
    public class TDeviceMDS7 : MDS7.Model.IDeviceBase, IDisposable
    {
        #region 通信駆動用メソッド
        /// <summary>
        /// 基本的にはIDisposable.Disposeを使いますが、デストラクタ内で使用する事もあります
        /// </summary>
        /// <param name="isDisposing">trueはDispose呼出し又はusingスコープの終了</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // Repeated calls return here, because alreadyDisposed is only set at the end of the
            // first call.
            if (alreadyDisposed) return;

            // When isDisposing is false, only the disposed flag is set and the capture task is
            // left alone.
            if (isDisposing)
            { // 明示的にDispose()メソッドを呼んだ場合
                // Managedオブジェクトの破棄
                flgDisconnect = true; 
                // flgDisconnect is set before this call, so any later CaptureStart returns false
                // instead of restarting.
                CaptureStop();
                // Wait is bounded to 100 ms. An exception from Wait for a faulted task, or from
                // Task.Dispose on a task that has not finished, is swallowed so that disposal
                // still completes.
                try
                { if (_captureTask != null) { _captureTask.Wait(100); _captureTask.Dispose(); } }
                catch (Exception) { }
            }

            // Unmanagedリソースの破棄
            alreadyDisposed = true;
            return;
        }

        protected bool alreadyDisposed = false;

        /// <summary>
        /// Dispose呼出(IDisposable実装)
        /// </summary>
        public void Dispose()
        {
            // The full cleanup has run, so the runtime is told to skip finalization for this
            // instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Offers only gains 4 to 7, giving four pairs from (4, "×1（標準）") to (7, "×8"). The reduced
        /// gains 1 to 3 that GetGainString knows are not listed.
        /// </summary>
        public static List<KeyValuePair<int, string>> ComboGainSource()
        {
            List<KeyValuePair<int, string>> r = new List<KeyValuePair<int, string>>();

            for (int lp = 4; lp != 8; lp++)
            {
                r.Add(new KeyValuePair<int, string>(lp, GetGainString(lp)));
            }

            return r;
        }

        /// <summary>
        /// Any value outside 1 to 7 returns "--", including 0, which is still a valid index of
        /// MicroVoltRateTable.
        /// </summary>
        public static string GetGainString(int ampGain)
        {
            switch (ampGain)
            {
                case 1: return "1/8";
                case 2: return "1/4";
                case 3: return "1/2";
                case 4: return "×1（標準）";
                case 5: return "×2";
                case 6: return "×4";
                case 7: return "×8";
            }

            return "--";
        }

        /// <summary>
        /// Builds a new list of five CH1 sensor entries with display labels on each call.
        /// </summary>
        public static List<KeyValuePair<SensNo, string>> ComboWatchSource()
        {
            return new List<KeyValuePair<SensNo, string>>()
            {
                new KeyValuePair<SensNo,     string>(SensNo.MDS_FFT_ALPHA_L_CH1,        "Slowα"),
                new KeyValuePair<SensNo,     string>(SensNo.MDS_FFT_ALPHA_M_CH1,        "Midα"),
                new KeyValuePair<SensNo,     string>(SensNo.MDS_FFT_ALPHA_H_CH1,        "Fastα"),
                new KeyValuePair<SensNo,     string>(SensNo.MDS_FFT_07_8_CH1,           "7.8Hz"),
                new KeyValuePair<SensNo,     string>(SensNo.MDS_FFT_10HZ_CH1,           "10Hz"),
            };
        }

        /// <summary>
        /// Multiplies the gain's table factor by the distance from the centre value to the upper
        /// limit, then adds a 5% margin. For gain 4: 0.01024 × (53247 − 32767 = 20480) = 209.7152,
        /// × 1.05 = 220.20096. A gain outside 0 to 7 throws IndexOutOfRangeException.
        /// </summary>
        public static double EEGMaxValueCalc(int ampGain)
        {
            return MicroVoltRateTable[ampGain] * (_enableMaxDEVEEG - _valueCenterDEVEEG) * 1.05;
        }
        protected virtual void SendGainCommand()
        {
        }
        protected virtual void DoWork()
        {
        }
        /// <summary>
        /// Clearing flgPause as well means the next capture does not start paused.
        /// </summary>
        public void CaptureStop()
        {
            flgCapture = false;
            flgPause = false;
        }

        /// <summary>
        /// The stack key is the enum member's name, the same key Add uses. _stocker is only
        /// assigned by CaptureStart.
        /// </summary>
        public ClassTickStack GetStack(SensNo idx)
        {
            string key = Enum.GetName(typeof(SensNo), idx);
            return _stocker.GetStack(key);
        }

        /// <summary>
        /// Writes to the stocker it is given rather than _stocker. Only the pause flag is checked,
        /// not flgCapture.
        /// </summary>
        public void Add(ClassTickStocker stocker, SensNo idx, long msec, double value, bool enabled)
        {
            if (flgPause) return;

            string key = Enum.GetName(typeof(SensNo), idx);
            stocker.Add(key, msec, value, enabled);
        }

        #endregion 通信駆動用メソッド

        protected Stopwatch _sw;
        public string DeviceCode { get { return "MDS7"; } }
        public bool IsCapture { get { return flgCapture; } }
        public bool IsDisconnect { get { return flgDisconnect; } }

        protected ClassTickStocker _stocker;
        protected long _msecFinish;

        /// <summary>
        /// Reset to 0 by CaptureStart.
        /// </summary>
        public double FFTValueMaxRec { get; protected set;}
        public bool IsPause { get { return flgPause; } }

        /// <summary>
        /// データ巡回時の時刻補正値（MSEC）
        /// </summary>
        protected double _msecAdjust;
        protected long _msecAdj;

        /// <summary>
        /// Next write position in eegRingBuf. ClearData resets it to 0.
        /// </summary>
        protected int idxRingBuf = 0;
        protected const int lenRingBuf = 128;
        /// <summary>
        /// One 128-slot buffer per channel, zeroed by ClearData.
        /// </summary>
        protected double[][] eegRingBuf = new double[][]{
            new double[lenRingBuf],
            new double[lenRingBuf] };

        protected bool flgCapture;
        protected bool flgDisconnect;
        protected bool flgPause;
        protected Task _captureTask;

        protected double MSEC1FRAME = 11.723329425556859;

        /// <summary>
        /// These public statics feed EEGMaxValueCalc, and only the upper limit is used there. It
        /// lies 20480 above the centre, while the lower limit lies 20479 below it.
        /// </summary>
        public static int _valueCenterDEVEEG = 32767; //ショートしたときの値
        public static int _enableMinDEVEEG = 12288; // EEG計算範囲最小値
        public static int _enableMaxDEVEEG = 53247; // EEG計算範囲最大値
        /// <summary>
        /// Indexed by gain. From index 1 on, each entry is half the one before, from 0.08192 down
        /// to 0.00128, so a higher gain gives a smaller full-scale value.
        /// </summary>
        public static double[] MicroVoltRateTable = new double[]{
            1, 0.08192, 0.04096, 0.02048, 0.01024, 0.00512, 0.00256, 0.00128,
        };
        protected object lockData = new object();

        public enum DrvParam { eAmpGain = 0, eFftEq1 = 1, eFftEqEnd = 26, eThr78Hz = 78, };

        protected int[] _tophz = new int[2];

        /// <summary>
        /// Needs SetConfig first, since it reads _configMDS7.AmpGain.
        /// </summary>
        public double EEGMaxValueCalc()
        {
            return EEGMaxValueCalc(_configMDS7.AmpGain);
        }

        public int BattLevel
        {
            get { return _batteryLevel; }
        }
        /// <summary>
        /// Only Add checks this flag. Capture state is unchanged while paused.
        /// </summary>
        public void PauseIn()
        {
                flgPause = true;
        }
        public void PauseOut()
        {
                flgPause = false;
        }


        /// <summary>
        /// Both stay at -1 until a value is assigned.
        /// </summary>
        protected int _batteryLevel = -1;
        protected int _batteryVolt = -1;

        protected TConfigMDS7 _configMDS7;
        /// <summary>
        /// Stores the reference as given. ClearData and EEGMaxValueCalc() read AmpGain from it on
        /// each call.
        /// </summary>
        public void SetConfig(TConfigMDS7 configMDS7)
        {
            _configMDS7 = configMDS7;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TDeviceMDS7()
        {
        }

        /// <summary>
        /// Fails when disconnected or when no capture task exists. If capture is already running it
        /// returns true without resetting anything. The stocker is assigned before ClearData
        /// because ClearData looks up stacks through _stocker, and flgCapture is set last, after
        /// every reset.
        /// </summary>
        public bool CaptureStart(ClassTickStocker stocker, Stopwatch sw, long msecFinish)
        {
            if (flgDisconnect || _captureTask == null) return false;
            if (flgCapture) return true;

            _sw = sw;
            _stocker = stocker;
            _msecFinish = msecFinish;

            _msecAdjust = 0;
            _msecAdj = 0;

            _tophz[0] = 0;
            _tophz[1] = 0;
            FFTValueMaxRec = 0;
            ClearData();

            flgCapture = true;

            return true;
        }

        public void ClearData()
        {
            // The list is created on first use and then reused. It is refilled with two zeroed
            // arrays of RAW_FFT_COUNT entries, one per channel.
            if (_fftSensVals == null) _fftSensVals = new List<double[]>();
            _fftSensVals.Clear();
            while (2 > _fftSensVals.Count()) _fftSensVals.Add(new double[RAW_FFT_COUNT]);

            for (int i = 0; i != 2; i++)for (int j = lenRingBuf - 1; j >= 0; j--) eegRingBuf[i][j] = 0;

            double maxEEG = EEGMaxValueCalc(_configMDS7.AmpGain);

            // Gives both raw channel stacks a symmetric range of ±maxEEG, skipping any stack the
            // stocker does not have.
            foreach (SensNo sensNo in new SensNo[] { SensNo.MDS_RAWEEG_CH1, SensNo.MDS_RAWEEG_CH2 }) { 
                ClassTickStack s = GetStack(sensNo);
                if (s != null) 
                {
                    s.valueMax = maxEEG;
                    // "=-" here is assignment of the negated value.
                    s.valueMin =- maxEEG;
                }
            }

            idxRingBuf = 0;
        }

        /// <summary>
        /// 27 entries, indexed 0 to 26, so FFT_LastHz is 26.
        /// </summary>
        public static readonly int RAW_FFT_COUNT = 27;
        public static readonly int FFT_FirstHz = 1;
        public static readonly int FFT_LastHz = RAW_FFT_COUNT - 1;

        /// <summary>
        /// Parallel to tblA_Hz by position, e.g. MDS_FFT_DELTA_CH1 pairs with 1 and
        /// MDS_FFT_07_8_CH1 pairs with 0.
        /// </summary>
        protected static SensNo[] tblA_Band = new SensNo[]{
            SensNo.MDS_FFT_DELTA_CH1,
            SensNo.MDS_FFT_THETA_CH1,
            SensNo.MDS_FFT_ALPHA_L_CH1,
            SensNo.MDS_FFT_ALPHA_M_CH1,
            SensNo.MDS_FFT_ALPHA_H_CH1,
            SensNo.MDS_FFT_BETA_CH1,
            SensNo.MDS_FFT_07_8_CH1,
        };

        protected static int[] tblA_Hz = new int[] { 1, 4, 7, 9, 12, 15, 0 };


        protected int IndexOfFFT(int ch, int hz)
        {
            // Maps a channel (0 or 1) and a frequency (1 and up) to its SensNo value, so the
            // members from MDS_FFT_01HZ_CH1 (29) on must stay in interleaved CH1/CH2 pairs. For
            // example, ch 1 and hz 10 give 29 + 18 + 1 = 48, which is MDS_FFT_10HZ_CH2.
            return ((int)SensNo.MDS_FFT_01HZ_CH1 + (hz - 1) * 2 + ch);
        }

        /// <summary>
        /// One array per channel, rebuilt by ClearData.
        /// </summary>
        protected List<double[]> _fftSensVals;
        protected int            _fftTopBandSync;
        protected int            _fftReadIdx = 0;
        protected int            _fftCh = 0;
        protected int            _fftHzCF = 0;

        /// <summary>
        /// Walks both lists as if sorted by msec. Each step records the current pair, then advances
        /// the side with the earlier msec, or both when they are equal. For ch1 at 0, 10 and 20 ms
        /// and ch2 at 0 and 20 ms, the pairs are (a0, b0), (a1, b1) and (a2, b1). The walk stops
        /// when either list runs out, so an empty list yields empty arrays.
        /// </summary>
        protected double MakeSyncData(
            List<ClassTickStack.Tick> ch1Ticks,
            List<ClassTickStack.Tick> ch2Ticks)
        {
            // 相互のスタックから、msecが合致する値を配列に吐き出し、
            // 相関関係を算出し、それを返す

            int tick1 = 0, tick2 = 0;
            // v1 and v2 always grow together, so the two arrays passed on have equal length.
            List<double> v1 = new List<double>();
            List<double> v2 = new List<double>();

            while (tick1 != ch1Ticks.Count && tick2 != ch2Ticks.Count)
            {
                var x1 = ch1Ticks[tick1].value;
                var x2 = ch2Ticks[tick2].value;

                v1.Add(x1);
                v2.Add(x2);

                if (ch1Ticks[tick1].msec < ch2Ticks[tick2].msec)
                {
                    tick1++;
                }
                else if (ch1Ticks[tick1].msec > ch2Ticks[tick2].msec)
                {
                    tick2++;
                }
                else
                {
                    tick1++;
                    tick2++;
                }
            }

            return MDS7.Lib.ClassCommon.CalcRelative(v1.ToArray(), v2.ToArray(), 0);
        }



        /// <summary>
        /// デバイス記録値
        /// </summary>
        public enum SensNo
        {
            /// <summary>
            /// The numeric order matters, because IndexOfFFT does arithmetic on these values.
            /// </summary>
            MDS_RAWEEG_CH1,
            MDS_RAWEEG_CH2,
            MDS_SYNC_EEG,
            MDS_SYNC_BAND,
            MDS_SYNC_ATTEN_HZ,
            MDS_HEARTRATE_CH1,
            MDS_HEARTRATE_CH2,
            MDS_TOPFQ_HZ_CH1,
            MDS_TOPFQ_HZ_CH2,
            MDS_TOPFQ_BAND_CH1,
            MDS_TOPFQ_BAND_CH2,
            MDS_ATTEN_HZ_CH1,
            MDS_ATTEN_HZ_CH2,
            MDS_AVG_BAND_CH1,
            MDS_AVG_BAND_CH2,
            /// <summary>
            /// Each band appears as a CH1/CH2 pair, the same layout tblA_Band relies on for its CH1
            /// entries.
            /// </summary>
            MDS_FFT_DELTA_CH1,
            MDS_FFT_DELTA_CH2,
            MDS_FFT_THETA_CH1,
            MDS_FFT_THETA_CH2,
            MDS_FFT_ALPHA_L_CH1,
            MDS_FFT_ALPHA_L_CH2,
            MDS_FFT_ALPHA_M_CH1,
            MDS_FFT_ALPHA_M_CH2,
            MDS_FFT_ALPHA_H_CH1,
            MDS_FFT_ALPHA_H_CH2,
            MDS_FFT_BETA_CH1,
            MDS_FFT_BETA_CH2,
            MDS_FFT_07_8_CH1,
            MDS_FFT_07_8_CH2,
            /// <summary>
            /// Adding or moving members above this one shifts its value of 29, and every result of
            /// IndexOfFFT with it.
            /// </summary>
            MDS_FFT_01HZ_CH1,
            MDS_FFT_01HZ_CH2,
            MDS_FFT_02HZ_CH1,
            MDS_FFT_02HZ_CH2,
            MDS_FFT_03HZ_CH1,
            MDS_FFT_03HZ_CH2,
            MDS_FFT_04HZ_CH1,
            MDS_FFT_04HZ_CH2,
            MDS_FFT_05HZ_CH1,
            MDS_FFT_05HZ_CH2,
            MDS_FFT_06HZ_CH1,
            MDS_FFT_06HZ_CH2,
            MDS_FFT_07HZ_CH1,
            MDS_FFT_07HZ_CH2,
            MDS_FFT_08HZ_CH1,
            MDS_FFT_08HZ_CH2,
            MDS_FFT_09HZ_CH1,
            MDS_FFT_09HZ_CH2,
            MDS_FFT_10HZ_CH1,
            MDS_FFT_10HZ_CH2,
            MDS_FFT_11HZ_CH1,
            MDS_FFT_11HZ_CH2,
            MDS_FFT_12HZ_CH1,
            MDS_FFT_12HZ_CH2,
            MDS_FFT_13HZ_CH1,
            MDS_FFT_13HZ_CH2,
            MDS_FFT_14HZ_CH1,
            MDS_FFT_14HZ_CH2,
            MDS_FFT_15HZ_CH1,
            MDS_FFT_15HZ_CH2,
            MDS_FFT_16HZ_CH1,
            MDS_FFT_16HZ_CH2,
            MDS_FFT_17HZ_CH1,
            MDS_FFT_17HZ_CH2,
            MDS_FFT_18HZ_CH1,
            MDS_FFT_18HZ_CH2,
            MDS_FFT_19HZ_CH1,
            MDS_FFT_19HZ_CH2,
            MDS_FFT_20HZ_CH1,
            MDS_FFT_20HZ_CH2,
            MDS_FFT_21HZ_CH1,
            MDS_FFT_21HZ_CH2,
            MDS_FFT_22HZ_CH1,
            MDS_FFT_22HZ_CH2,
            MDS_FFT_23HZ_CH1,
            MDS_FFT_23HZ_CH2,
            MDS_FFT_24HZ_CH1,
            MDS_FFT_24HZ_CH2,
            MDS_FFT_25HZ_CH1,
            MDS_FFT_25HZ_CH2,
            MDS_FFT_26HZ_CH1,
            MDS_FFT_26HZ_CH2,
            MDS_FFT_27HZ_CH1,
            MDS_FFT_27HZ_CH2,
            MDS_FFT_28HZ_CH1,
            MDS_FFT_28HZ_CH2,
            /// <summary>
            /// The last pair is 29 Hz, so IndexOfFFT lands on a defined member only for hz 1 to 29
            /// and ch 0 or 1.
            /// </summary>
            MDS_FFT_29HZ_CH1,
            MDS_FFT_29HZ_CH2,
        }
    }
}
