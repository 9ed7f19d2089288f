/*
 * Holds the stored settings for an MDS7 device and a serial-port driver that runs a capture
 * session and turns the device's text lines into sensor values. CreateDevice probes a port and, if
 * the device answers, InitTask keeps the port and starts DoWork on a background task. DoWork polls
 * the port, starts and stops capture as flgCapture changes, and passes each received line to
 * procCommand. procCommand parses the line by its first letter and adds values to the
 * ClassTickStocker. Those handlers share state: 'F' lines set the channel and scale factor that
 * later 'A' and 'T' lines use, and 'E' lines advance the timestamp that every handler writes with.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.IO.Ports;
using System.Globalization;
using System.Xml.Serialization;

using MDS7.Lib;

namespace MDS7.Model
{
    /// <summary>
    /// Settings persisted in an INI file; SetDefault must run before Load because Load writes into
    /// FFTEq by index and never allocates it.
    /// </summary>
    [Serializable]
    public struct TConfigMDS7
    {
        #region DeviceMDS7 Config, Gain setting(for MDS7)
        private int _ampGain;
        public int AmpGain {
            get { return _ampGain; }
            set { _ampGain = value; } }
        #endregion

        #region DeviceMDS7 Config, FFT threshold,ratio, and sound fb for MDS7
        // Border of displayed FFT-magnitude
        private int _fftBorder;
        /// <summary>
        /// Compared in 'A' handling against the scaled integer, which is ten times the displayed
        /// value, and sent as four hex digits by SendGainCommand.
        /// </summary>
        public int FFTBorder {
            get { return _fftBorder; }
            set { _fftBorder = value; } }
        // Equalizer of FFT sensor value
        private int[] _equalizerFFT;
        /// <summary>
        /// Indexed by FFT bin. SetDefault allocates RAW_FFT_COUNT entries, Load and Save only touch
        /// FFT_FirstHz through FFT_LastHz, and SendGainCommand sends every entry.
        /// </summary>
        public int[] FFTEq {
            get { return _equalizerFFT; }
            set { _equalizerFFT = value; } }
        // Flag to feedback brain wave as sound
        private bool _useSoundFB;
        public bool UseSoundFB {
            get { return _useSoundFB; }
            set { _useSoundFB = value; } }
        #endregion

        #region DeviceMDS7 Config, FFT watch
        // Target FFT sensor on canvas
        private TDeviceMDS7.SensNo _watchFFT;
        public TDeviceMDS7.SensNo WatchFFT {
            get { return _watchFFT; }
            set { _watchFFT = value; } }
        // Watch margin on FFT sensor on canvas
        private int _watchFFTRatio;
        public int WatchFFTRatio {
            get { return _watchFFTRatio; }
                set { _watchFFTRatio = value; } }
        // Data Operation for FFT sensor
        private int _watchFFTSec;
        public int WatchFFTSec { get { return _watchFFTSec; } set { _watchFFTSec = value; } }
        #endregion

        public void SetDefault() {
            AmpGain = 4;    // 0x4:x100
            FFTBorder = 50;
            FFTEq = new int[TDeviceMDS7.RAW_FFT_COUNT];
            UseSoundFB = false;
            WatchFFT = TDeviceMDS7.SensNo.MDS_FFT_ALPHA_M_CH1;
            WatchFFTRatio = 120;
            WatchFFTSec = 2;
            int idx = 0;
            // The table is copied from index 0 onward, one entry per array slot.
            foreach ( int c in new int[] { 0,-8,-7,-4,-2, 0, 1, 2, 3, 4, 5,5,4,3,2,1, 0,-1,-2,-3,-4,-5,-6,-7,-8,-8,-8 } ) {
                FFTEq[idx] = c;
                ++idx;
            }
        }

        public void Load(ClassIniStorage ini) {
            // Load DeviceMDS7 properties
            AmpGain = ini.Read("Device", "MDS7_AmpGain", AmpGain);
            // Each read passes the previous result as its fallback, so a DeviceMDS7 key wins over
            // the older Device key, and the current value stays when neither key exists.
            AmpGain = ini.Read("DeviceMDS7", "AmpGain", AmpGain);
            UseSoundFB = ini.Read("DeviceMDS7", "UseSoundFB", UseSoundFB);
            WatchFFTRatio = ini.Read("DeviceMDS7", "WatchFFTRatio", WatchFFTRatio);
            WatchFFTSec = ini.Read("DeviceMDS7", "WatchFFTSec", WatchFFTSec);
            // The stored name is parsed case-insensitively; an unknown name leaves WatchFFT as it
            // was.
            if (Enum.TryParse(ini.Read("DeviceMDS7", "WatchFFT",
                Enum.GetName(typeof(TDeviceMDS7.SensNo), WatchFFT)), true, out TDeviceMDS7.SensNo watchFFT)) WatchFFT = watchFFT;
            // The older Device/MDS7_FFTThr key is consulted only when the DeviceMDS7 key is
            // absent.
            FFTBorder = ini.KeyExists("DeviceMDS7", "FFTBorder")
                ? ini.Read("DeviceMDS7", "FFTBorder", FFTBorder)
                : ini.Read("Device", "MDS7_FFTThr", FFTBorder);
            for (var i = TDeviceMDS7.FFT_FirstHz; TDeviceMDS7.FFT_LastHz >= i; ++i) {
                FFTEq[i] = ini.Read("Device", "MDS7_FFTEq_" + i.ToString(), FFTEq[i]);
                FFTEq[i] = ini.Read("DeviceMDS7", "FFTEq_" + i.ToString(), FFTEq[i]);
            }
        }
        /// <summary>
        /// Writes every setting under DeviceMDS7, drops the older per-bin Device keys and then
        /// persists the file with SaveIni.
        /// </summary>
        public void Save(ClassIniStorage ini) {
            // Save DeviceMDS7 properties
            ini.Write("DeviceMDS7", "AmpGain", (long)AmpGain);
            ini.Write("DeviceMDS7", "UseSoundFB", UseSoundFB);
            ini.Write("DeviceMDS7", "WatchFFTRatio", (long)WatchFFTRatio);
            ini.Write("DeviceMDS7", "WatchFFTSec", (long)WatchFFTSec);
            ini.Write("DeviceMDS7", "WatchFFT", Enum.GetName(typeof(TDeviceMDS7.SensNo), WatchFFT));
            ini.Write("DeviceMDS7", "FFTBorder", (long)FFTBorder);
            for (var i = TDeviceMDS7.FFT_FirstHz; TDeviceMDS7.FFT_LastHz >= i; ++i) {
                ini.Write("DeviceMDS7", "FFTEq_" + i.ToString(), (long)FFTEq[i]);
                ini.RemoveKey("Device", "MDS7_FFTEq_" + i.ToString());
            }
            ini.SaveIni();
        }
    }
}

namespace MDS7.Model
{
    /// <summary>
    /// Serial transport for TDeviceMDS7; it owns the port from InitTask until Dispose.
    /// </summary>
    public class TDeviceMDS7com:TDeviceMDS7
    {
        #region Dispose pattern
        /// <summary>
        /// The base class is disposed first, and the port is closed only on an explicit Dispose,
        /// not from a finalizer; errors while closing are ignored.
        /// </summary>
        protected override void Dispose( bool isDisposing) {
            if (this.alreadyDisposed) return;
            base.Dispose(isDisposing);
            if (!isDisposing) return;
            try {
                if ( null != _port && _port.IsOpen) {
                    _port.Close();
                }
            }
            catch (Exception) {}
        }
        #endregion

        /// <summary>
        /// Assigned only by InitTask, then used by DoWork on the background task and by
        /// SendGainCommand.
        /// </summary>
        protected System.IO.Ports.SerialPort _port;

        /// <summary>
        /// Returns null whenever the port cannot be opened, throws, or does not answer the probe
        /// with text containing "I:M"; a port that gives the wrong answer is closed.
        /// </summary>
        public static TDeviceMDS7com CreateDevice(string comName) {
            TDeviceMDS7com device = null;
            try {
                var portNew = new SerialPort(comName, 57600);
                portNew.Open();
                if (portNew.IsOpen) {
                    // The 100 ms ReadTimeout also bounds each ReadLine in DoWork.
                    portNew.ReadTimeout = 100;
                    portNew.DiscardInBuffer();
                    portNew.DiscardOutBuffer();
                    portNew.Write("\r\nI:\r\n");
                    // The reply is collected only after a 20 ms wait, and whatever has arrived by
                    // then is read without waiting for a full line.
                    Thread.Sleep(20);
                    var read = portNew.ReadExisting();
                    if (0 <= read.IndexOf("I:M")) {
                        // The device ends its lines with CR LF, so ReadLine in DoWork needs this
                        // NewLine.
                        portNew.NewLine = "\r\n";
                        device = new TDeviceMDS7com();
                        device.InitTask(portNew);
                    } else {
                        portNew.Close();
                    }
                }
            }
            catch ( Exception ) { }
            return device;
        }

        protected void InitTask( SerialPort port)
        {
            this._port = port;
            // The port is assigned before the task starts, because DoWork reads _port and
            // flgDisconnect as soon as it runs.
            this.flgDisconnect = !this._port.IsOpen;
            this._port.Write("\r\nV:1\r\nI:F:\r\n");

            // start task of collect data
            this._captureTask = Task.Run(() => { DoWork(); });
        }
        #region Settings
        /// <summary>
        /// Sends gain, equalizer and border in one write, one command per line.
        /// </summary>
        protected override void SendGainCommand()
        {
            var cmd = new StringBuilder();
            cmd.Append("G:");
            cmd.Append(this._configMDS7.AmpGain.ToString());
            cmd.Append("\r\nQ:");
            for (var i = 0; i < RAW_FFT_COUNT; ++i) {
                // Each value is cast to a byte before it is formatted, so negatives wrap: -8
                // becomes 248 and is sent as "F8".
                cmd.Append(((byte)this._configMDS7.FFTEq[i]).ToString("X2"));
            }
            cmd.Append("\r\n");
            // The loop writes two lines, F1 and F2, both with the same border; for example, a
            // border of 50 is sent as "0032".
            for (var ch = 1; ch < 3; ++ch) {
                cmd.Append("F");
                cmd.Append(ch.ToString());
                cmd.Append(":");
                cmd.Append(this._configMDS7.FFTBorder.ToString("X4"));
                cmd.Append("\r\n");
            }
            this._port.Write(cmd.ToString());
        }
        #endregion

        /// <summary>
        /// Runs until flgDisconnect is set, checking the port about once per millisecond.
        /// </summary>
        protected override void DoWork()
        {
            long msec = 0;
            long msecLastStart = 0;
            long msecLastRead = 0;
            var flgCaptureLast = false;
            var flgCaptureChanged = true;
            var cmd = "";
            while (!flgDisconnect) {
                Thread.Sleep(1);
                try {
                    if ( 0 < _port.BytesToRead) {
                        // This uses the msec value from the previous pass, since msec is only
                        // refreshed further down.
                        msecLastRead = msec;
                        while (0 < _port.BytesToRead) {
                            // ReadLine waits up to the ReadTimeout; a timeout or any other
                            // exception reaches the catch and ends the loop.
                            cmd = _port.ReadLine();
                            procCommand(cmd.Trim(), _stocker, msec);
                        }
                    }
                    flgCaptureChanged = flgCaptureLast != flgCapture;
                    flgCaptureLast = flgCapture;
                    // The link counts as lost when the port closes or when capture has been on and
                    // no bytes have arrived for more than 2000 ms.
                    flgDisconnect = !_port.IsOpen || (flgCaptureLast && msec - msecLastRead > 2000);
                    // While capture is off, msec stays 0, so the read and start timers restart
                    // from zero on each new session.
                    msec = (flgCapture && null != _sw) ? _sw.ElapsedMilliseconds : 0;
                    // Capture stops when the session passes _msecFinish or flgCapture has just
                    // been cleared.
                    if (msec > _msecFinish || flgCaptureChanged && !flgCapture) {
                        flgCapture = false;
                        flgCaptureLast = false;
                        // Stop capturing
                        _port.Write("C:0\r\n");
                    } else {
                        if (flgCaptureLast && !flgDisconnect) {
                            // Settings are sent only on the pass where capture turns on, and the
                            // silence timer is reset so the 2000 ms check counts from the start of
                            // the session.
                            if (flgCaptureChanged) {
                                // Send gain setting
                                SendGainCommand();
                                msecLastRead = msec;
                            }
                            // The start command is sent again every 500 ms while capture stays on.
                            if (flgCaptureChanged || msec - msecLastStart > 500) {
                                // Start capturing
                                _port.Write("C:2\r\n");
                                msecLastStart = msec;
                            }
                        }
                    }
                }
                catch (Exception) {
                    // Any error in this pass ends the loop, and the task then finishes.
                    flgDisconnect = true;
                }
            }
        }
        #region Read response
        /// <summary>
        /// Process Serial Message
        /// </summary>
        /// <param name="cmd">Responce of command</param>
        /// <param name="stocker">Sensors value</param>
        /// <param name="msec">Elapsed</param>
        protected void procCommand (string cmd, ClassTickStocker stocker, long msec) {
            // Parsing depends on the first character of the line; fields are split at ':'.
            if (2 > cmd.Length) return;
            var prms = cmd.Split(':');
            if (0 == prms.Count()) return;
            if (string.Empty == prms[0]) return;
            var n = 0;
            var val = 0.0;
            var flgFFT = false;
            switch (cmd[0]) {
            case 'F':   /** Process FFT response data **/
                {
                    if (2 > prms.Count()) break;
                    // A two-character header such as "F1" or "F2" starts a new spectrum; any
                    // second character other than '1' selects channel index 1. A bare "F" line
                    // keeps the current channel and read index, so its digits continue the
                    // previous spectrum.
                    if (2 == prms[0].Count()) {
                        _fftCh = '1' == prms[0][1] ? 0 : 1;
                        flgFFT = true;
                        _fftReadIdx = 0;
                        // Set Coefficent of FFT sensor value
                        if (3 == prms.Count()) {
                            // With three fields, the middle one is a hex scale factor stored plus
                            // one; if it does not parse, TryParse sets the factor to 0, which
                            // zeroes the later values.
                            if (Int32.TryParse(prms[1], NumberStyles.HexNumber, null, out _fftHzCF))
                                _fftHzCF += 1;
                            prms[1] = prms[2];
                        }
                    }
                    // Data is read as two hex digits per bin. Bin 0 and bins beyond RAW_FFT_COUNT
                    // are skipped, but the index still advances; a lone last digit is dropped.
                    // Example: "1E" with a factor of 2 gives 60 / 10 = 6.0.
                    for (var i = 0; i + 1 < prms[1].Count(); i += 2) {
                        if ( 0 < _fftReadIdx && _fftReadIdx < RAW_FFT_COUNT && Int32.TryParse(prms[1].Substring(i, 2), NumberStyles.HexNumber, null, out n)) {
                            n *= _fftHzCF;
                            val = n / 10.0;
                            // Add fftvalue(public)
                            _fftSensVals[_fftCh][_fftReadIdx] = val;
                            if (FFTValueMaxRec < val) {
                                FFTValueMaxRec = val;
                            }
                        }
                        ++_fftReadIdx;
                    }
                }
                break;
            case 'A':   /** Process Alpha response data **/
                {
                    // Band data is used only while capturing.
                    if (!flgCapture || 2 > prms.Count())
                        break;
                    var topA = 0;
                    var thrAlpha = _configMDS7.FFTBorder;
                    var avg = 0.0;
                    var avgCnt = 0;
                    // Pairs of hex digits map in order to entries of tblA_Band, so each value goes
                    // to that band's sensor number offset by the current channel.
                    for (int i = 0, topI = prms[1].Count() - 1; i < topI; i += 2) {
                        var idx = i / 2;
                        if (TDeviceMDS7.tblA_Band.Count() <= idx)
                            break;
                        var sensAHz = TDeviceMDS7.tblA_Band[idx];
                        if (Int32.TryParse(prms[1].Substring(i, 2), NumberStyles.HexNumber, null, out n)) {
                            n *= _fftHzCF;
                            val = n / 10.0;
                            Add(stocker, sensAHz+_fftCh, _msecAdj, val, true);
                            // Only bands with a nonzero tblA_Hz count toward the average and the
                            // peak. The peak is the band whose scaled integer is strictly above
                            // the running maximum, which starts at FFTBorder. For example, with a
                            // border of 50, a value of 60 makes its band the top band, while 50 or
                            // less leaves topA at 0.
                            if (0 < TDeviceMDS7.tblA_Hz[idx]) {
                                avg += val;
                                ++avgCnt;
                                if (thrAlpha< n) {
                                    thrAlpha = n;
                                    topA = TDeviceMDS7.tblA_Hz[idx];
                                }
                            }
                            if (FFTValueMaxRec < val) {
                                FFTValueMaxRec = val;
                            }
                        }
                    }
                    // Set value of HighestBorderAlpha
                    Add(stocker, SensNo.MDS_TOPFQ_BAND_CH1+_fftCh, _msecAdj, topA, 1 < topA);

                    // Store HighestBorderAlpha for Sync
                    if (_fftTopBandSync == topA) {
                        Add(stocker, SensNo.MDS_SYNC_BAND, _msecAdj, topA, 1 < topA);
                    } else {
                        Add(stocker, SensNo.MDS_SYNC_BAND, _msecAdj, 0, false);
                        _fftTopBandSync = topA;
                    }
                    if (0 >= avgCnt) break;
                    // Set value of AverageAlpha
                    var valA = avg / avgCnt;
                    Add(stocker, SensNo.MDS_AVG_BAND_CH1+_fftCh, _msecAdj, valA, true);
                }
                break;
            case 'E': /** Process EEG(a sensor, and b sensor) response data **/
                {
                    // Needs exactly two samples of four hex digits each.
                    if (3 != prms.Count() || 4 != prms[1].Count() || 4 != prms[2].Count())
                        break;
                    if (false == flgPause) {
                        // While not paused, the timestamp moves ahead one frame but never falls
                        // behind msec. If it runs more than three frames ahead, it is pulled back
                        // by 1 ms per line. For example, with 10 ms frames, _msecAdjust 100 and
                        // msec 50 give 110, which is above 80, so it becomes 109.
                        _msecAdjust = Math.Max( _msecAdjust+MSEC1FRAME, msec);
                        if (_msecAdjust > (MSEC1FRAME*3) + msec)    // Guard against sudden start from a standstill state
                            --_msecAdjust;
                        _msecAdj = (long)_msecAdjust;
                    }
                    for (var i = 0; 2 != i; ++i) {
                        if ( string.Empty != prms[1+i] && Int32.TryParse(prms[1+i], NumberStyles.HexNumber, null, out n)) {
                            // Each sample is centred on _valueCenterDEVEEG, kept in the ring
                            // buffer for the sync calculation, and scaled by the
                            // MicroVoltRateTable entry for the current AmpGain.
                            n -= _valueCenterDEVEEG;
                            eegRingBuf[i][idxRingBuf] = n;
                            val = MicroVoltRateTable[_configMDS7.AmpGain];
                            val *= n;
                            Add(stocker, SensNo.MDS_RAWEEG_CH1+i, _msecAdj, val, true);
                        }
                    }
                    // The ring index moves on even when a sample fails to parse, so both channels
                    // stay aligned by position.
                    idxRingBuf = (1+idxRingBuf)%lenRingBuf;
                    // Calc and set synchronized value
                    val = (_msecAdj < (lenRingBuf+1)*MSEC1FRAME) ? 0.0
                        : ClassCommon.CalcRelative(eegRingBuf[0], eegRingBuf[1], idxRingBuf);
                    Add(stocker, SensNo.MDS_SYNC_EEG, _msecAdj, val, true);
                }
                break;
            case 'T': /** Process (Top Hz)Haehai hz data of Alpha **/
                {
                    // Needs exactly two hex digits, and only while capturing. The raw value is
                    // kept per channel before small values are cleared.
                    if (!flgCapture || 2 != prms.Count() || 2 != prms[1].Count() || !Int32.TryParse(prms[1], NumberStyles.HexNumber, null, out n)) break;
                    _tophz[_fftCh] = n;
                    // Values below 4 count as no peak. For example, "4E" is 78, which gives 7.8
                    // and a valid reading.
                    n = (4 > n) ? 0 : n;
                    var hz = n / 10.0;
                    Add(stocker, SensNo.MDS_TOPFQ_HZ_CH1+_fftCh, _msecAdj, hz, (0 < n));
                    // Set AlphaWave and attenuated sync when Atten Hz is 7.8Hz or 10.0Hz
                    if (100 == n || 78 == n) {
                        Add(stocker, SensNo.MDS_ATTEN_HZ_CH1+_fftCh, _msecAdj, hz, true);
                    } else {
                        Add(stocker, SensNo.MDS_ATTEN_HZ_CH1+_fftCh, _msecAdj, 0, false);
                    }
                    break;
				}
            case 'V':
                {
                    // Needs at least three fields, with exactly two characters in the third; each
                    // field is applied only if it parses.
                    if (2 >= prms.Count() || 2 != prms[2].Count()) break;
                    if (Int32.TryParse(prms[2], NumberStyles.HexNumber, null, out n)) {
                        _batteryLevel = n;
                    }
                    if (Int32.TryParse(prms[1], NumberStyles.HexNumber, null, out n)) {
                        _batteryVolt = n;
                    }
                    break;
                }
            case 'P':
                /** Process Hold/Pause data **/
            case 'X':
				break;
            case 'I': /** Process Information **/
                // Information of Device
            case 'H':
                // Mode of Device
            case 'U':
                // StartTime of Device
            case 'W':
            // The letters I, H, U and W share the default path. Only a line with "FPS10" as its
            // second field and a hex third field changes the frame length: "FPS10:3E8" gives 10000
            // / 1000 = 10 ms.
            default:
                {
                    var fps = 0;
                    if (3 <= prms.Count() && "FPS10" == prms[1] && Int32.TryParse(prms[2], NumberStyles.HexNumber, null, out fps)) {
                        MSEC1FRAME = 10000.0 / fps;
                    }
                    break;
                }
            }
            // On each F header line received while capturing, the other channel's last stored
            // bins, 1 through RAW_FFT_COUNT - 1, are added with the current timestamp.
            if (flgCapture && flgFFT) {
                var ch = _fftCh==1?0:1;
                for ( var i = 1; i < RAW_FFT_COUNT; ++i) {
                    // Replicate Value of FFT ch1 if FFT ch2 is empty or vice versa
                    Add(stocker, (SensNo)IndexOfFFT(ch, i), _msecAdj,
                        _fftSensVals[ch][i], true); 
                }
                // Sync attenuation is valid only when both channels' last 'T' values are equal and
                // are 78 or 100.
                var flg78Hz = (_tophz[0] == _tophz[1] && 78 == _tophz[0]);
                var flg100Hz = (_tophz[0] == _tophz[1] && 100 == _tophz[0]);
                val = flg78Hz ? 7.8
                    : (flg100Hz ? 10.0 : 0.0);
                Add(stocker, SensNo.MDS_SYNC_ATTEN_HZ, _msecAdj, val, 0.0 != val);
            }
            flgFFT = false;
        }
        #endregion
    }
}
