/*
 * Holds one measurement session and its timing. A mode and stage durations set the channel count
 * and the stage boundaries, and CaptureStart gets a device, clears the ClassTickStocker and starts
 * a shared Stopwatch that the device is given. Save and Load use a folder under the user's data
 * path named from MeasureDate, holding measure.ini (session fields plus the MDS7 config) and the
 * stocker's own files. GetReport fills an HTML template's placeholders with per-stage band
 * percentages and base64 PNG pie charts. MeasureDate, User, the mode and the stages must be set
 * before these calls, because they pick the folder, the template and the stock layout.
 */
using MDS7.Lib;
using MDS7.View;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;

using Extensions;

namespace MDS7.Model
{
    public class ClassMeasure : IDisposable
    {
        #region Implements

        private bool alreadyDisposed = false;

        public void Dispose()
        {
            //このインスタンスによって使用されているすべてのリソースを
            //解放し、ガベージコレクタから
            //このインスタンスのファイナライザを
            //呼び出さないようにします
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened; any later call returns at the flag check without
        /// doing anything.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (alreadyDisposed)
            {
                //すでに破棄されていたら何もしない
                return;
            }

            alreadyDisposed = true;
        }

        #endregion

        #region STATIC

        /// <summary>
        /// ChannelCount and IsMediaMode are derived from these values, and measure.ini stores the
        /// member name, not the number.
        /// </summary>
        public enum MODES : int
        {
            Unknown = 0,
            Exam_MDS_Normal1 = 1,
            Exam_MDS_Normal2 = 2,
            Exam_MDS_Media = 3,
            Exam_MDS_Media2 = 4,
        }

        /// <summary>
        /// Used only when CaptureStart has no device yet and must search for one.
        /// </summary>
        public TDeviceFinder.EDeviceTypes DeviceType = TDeviceFinder.EDeviceTypes.MDS7COM;

        public int TrackNo { get; set; }

        ClassConfig _config = null;

        /// <summary>
        /// データ設定を取得
        /// </summary>
        public ClassConfig Config
        {
            get
            {
                return _config;
            }
        }

        /// <summary>
        /// データ設定を上書き
        /// </summary>
        public void SetConfig(ClassConfig config)
        {
            // Stores the result of CloneDeep, not the caller's object, and CaptureStart replaces
            // it with a fresh clone of its own argument.
            _config = config.CloneDeep();
        }

        /// <summary>
        /// 計測時間/MSEC
        /// </summary>
        public long LastMsec { get; private set; }

        /// <summary>
        /// 保存用 日時文字列
        /// </summary>
        public string DateStr
        {
            get
            {
                // Display form for the report's MEASURE_DATE; the folder name in GetDataPath uses
                // a different, separator-free format.
                return MeasureDate.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Unknown and any other unlisted value give "---".
        /// </summary>
        public static string GetModeStr(MODES mode)
        {
            switch (mode)
            {
                case MODES.Exam_MDS_Normal1:
                    return "１ｃｈ計測";
                case MODES.Exam_MDS_Normal2:
                    return "２ｃｈ計測";
                case MODES.Exam_MDS_Media:
                    return "音楽・動画再生計測(1ch)";
                case MODES.Exam_MDS_Media2:
                    return "音楽・動画再生計測(2ch)";
            }

            return "---";
        }

        public MODES Mode
        {
            get
            {
                return _mode;
            }
        }

        public string ModeStr
        {
            get
            {
                return GetModeStr(_mode);
            }
        }

        /// <summary>
        /// Stage durations in milliseconds, not cumulative times; this is what measure.ini stores.
        /// The default is one 30-second stage, and exactly three entries mark a timed measurement
        /// (see AutoLoop and MeasureStr).
        /// </summary>
        long[] _msecStages = new long[] { 30 * 1000 };

        /// <summary>
        /// Cumulative stage boundaries beginning at 0, built by SetStage from _msecStages, so stage
        /// i runs from entry i to entry i+1.
        /// </summary>
        List<long> _listStageMsecs = new List<long>();

        List<string> _listStageName = new List<string>();

        /// <summary>
        /// スケール
        /// </summary>
        public int FFTScale { get; set; } = 50;

        public bool AutoLoop
        {
            get
            {
                // True for any number of durations except three, including the default single
                // stage.
                return _msecStages.Count() != 3;
            }
        }

        public string MeasureStr
        {
            get
            {
                int len = _msecStages.Count();
                if (len == 3)
                    return "時間指定計測";

                return "連続計測";
            }
        }



        #region Media関連

        //動画か音楽再生を行う時のフォルダ
        public string MediaPath { get; set; } = "";

        /// <summary>
        /// Only the two 2ch modes give 2; Unknown and both 1ch modes give 1, and Init uses this to
        /// lay out the stocker.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                if (MODES.Exam_MDS_Media2 == _mode
                    || MODES.Exam_MDS_Normal2 == _mode)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
        }

        public bool IsMediaMode
        {
            get
            {
                return (MODES.Exam_MDS_Media == _mode
                    || MODES.Exam_MDS_Media2 == _mode);
            }
        }

        #endregion

        #region Stage関連

        /// <summary>
        /// ステージ区切り情報のＭＳＥＣ
        /// </summary>
        public List<long> StageMsecs
        {
            get
            {
                return _listStageMsecs;
            }
        }

        /// <summary>
        /// ステージを分で取得
        /// </summary>
        /// <param name="stage"></param>
        /// <returns></returns>
        public string GetStageMinSec(int stage)
        {
            // Needs boundaries i and i+1. With boundaries [0, 60000, 360000, 420000], stage 1 is
            // 300000 ms and gives "5"; integer division truncates, so 90000 ms gives "1".
            if (stage >= 0 && stage + 1 < _listStageMsecs.Count)
            {
                long msec = _listStageMsecs[stage + 1] - _listStageMsecs[stage];
                return (msec / (1000 * 60)).ToString();
            }
            return "--";
        }

        public int GetStageByMsec(long msec)
        {
            // Walks down from the last boundary to index 1 and returns the first index whose
            // boundary is strictly below msec. With [0, 60000, 360000, 420000], msec 60000 gives 0
            // and 60001 gives 1; index 0 is never tested, so it is the fallback.
            for (int i = _listStageMsecs.Count() - 1; i > 0; i--)
                if (_listStageMsecs[i] < msec)
                    return i;

            return 0;
        }

        public List<string> StageNames
        {
            get
            {
                return _listStageName;
            }
        }

        /// <summary>
        /// ステージ間隔を足す
        /// </summary>
        /// <param name="msec"></param>
        public void AddStage(long msec)
        {
            // Keeps the boundaries sorted and makes LastMsec the largest; _msecStages is not
            // changed, so SaveToFile still writes the durations from the last SetStage.
            _listStageMsecs.Add(msec);

            _listStageMsecs.Sort();

            LastMsec = _listStageMsecs.Last();
        }

        /// <summary>
        /// ステージ間隔を上書き
        /// </summary>
        /// <param name="msecs"></param>
        public void SetStage(IEnumerable<long> msecs)
        {
            // Turns durations into cumulative boundaries. For example {60000, 300000, 60000} gives
            // [0, 60000, 360000, 420000], LastMsec 420000 and the names Before, During, After.
            _msecStages = msecs.ToArray();

            LastMsec = 0;
            _listStageMsecs.Clear();
            _listStageMsecs.Add(0);
            foreach (long msec in _msecStages)
            {
                LastMsec += msec;
                _listStageMsecs.Add(LastMsec);
            }

            // One duration is named "During"; any other count gets the three names, and
            // MakeReportDictionary loops over these names.
            if (_msecStages.Count() == 1)
            {
                SetStageName(new string[] { "During" });
            }
            else
            {
                SetStageName(new string[] { "Before", "During", "After" });
            }
        }

        /// <summary>
        /// ステージ名を上書き
        /// </summary>
        /// <param name="names"></param>
        public void SetStageName(IEnumerable<string> names)
        {
            _listStageName.Clear();
            _listStageName.AddRange(names);
        }

        #endregion

        /// <summary>
        /// モードを上書き
        /// </summary>
        public void SetMode(MODES mode)
        {
            _mode = mode;
        }

        /// <summary>
        /// モードを上書き
        /// </summary>
        public void SetMode(string str)
        {
            // Case-insensitive; when the text matches no member, TryParse leaves _mode at its
            // default, Unknown.
            Enum.TryParse<MODES>(str, true, out _mode);
        }

        MODES _mode = MODES.Unknown;

        IDeviceBase _device = null;

        public ClassUserData User { get; set; } = null;

        public string CDDrive { get; set; } = "";
        public string CDTitle { get; set; } = "";

        public string SongName { get; set; } = "";

        /// <summary>
        /// 計測日時
        /// </summary>
        public DateTime MeasureDate { get; private set; } = DateTime.Now;

        /// <summary>
        /// Shared with the device through CaptureStart; ElapsedMsec and IsRunning read it, and
        /// pausing stops it without resetting it.
        /// </summary>
        Stopwatch _sw = new Stopwatch();

        ClassTickStocker _stocker = new ClassTickStocker();

        public ClassTickStocker Stocker { get { return _stocker; } }

        /// <summary>
        /// 初期化
        /// </summary>
        public bool Init()
        {
            // Uses ChannelCount, so the mode must be set first; Load calls this only after
            // LoadDetail has read the mode.
            _stocker.ClearData();
            _stocker.InitMDS7TEST(1 < ChannelCount);
            return true;
        }

        /// <summary>
        /// デバイス設定
        /// </summary>
        public void SetDevice(IDeviceBase dev)
        {
            _device = dev;
        }

        /// <summary>
        /// デバイスを取得
        /// </summary>
        public TDeviceMDS7 GetMDS7()
        {
            // Direct cast: a device of another IDeviceBase type throws InvalidCastException, while
            // a null device gives null.
            return (TDeviceMDS7)_device;
        }

        /// <summary>
        /// 開始
        /// </summary>
        public bool CaptureStart(ClassConfig config)
        {
            // A device given through SetDevice is kept; otherwise the finder is refreshed for
            // DeviceType and a failed search returns false before any data is cleared.
            if( null == _device )
            {
                TDeviceFinder.RenewDevices(DeviceType);
                _device = TDeviceFinder.GetDevice();
                if( null == _device )
                {
                    return false;
                }
            }

            Stocker.ClearData();

            // The session keeps its own clone of the config, and SaveToFile later writes its MDS7
            // part into measure.ini.
            _config = config.CloneDeep();

            //テスト状態モードに入る
            TDeviceMDS7 tmp = GetMDS7();
            if (tmp != null)
            {
                tmp.SetConfig(_config.MDS7);
            }

            //計測開始
            MeasureDate = DateTime.Now;
            // Restarted from zero before the device starts, so the device and ElapsedMsec share
            // one clock; LastMsec passes the total planned length.
            _sw.Restart();
            bool ret = _device.CaptureStart(_stocker, _sw, LastMsec);
            // A failed start goes through CaptureStop, which stops the stopwatch and the device
            // again.
            if (!ret)
                CaptureStop();

            return ret;
        }

        /// <summary>
        /// 読込データ計測開始
        /// </summary>
        /// <returns></returns>
        public bool PlayStart()
        {
            // Replays stored data by restarting only the stopwatch; the device is not used, and
            // replay is refused when there is no data or a capture is running.
            if (Stocker.IsEmpty)
                return false;

            if (IsCapture)
                return false;

            //計測開始
            _sw.Restart();

            return true;
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void CaptureStop()
        {
            //計測停止
            _sw.Stop();

            // Expects a device to be set, as it is after a successful device lookup in
            // CaptureStart.
            _device.CaptureStop();
        }

        public void PauseIn()
        {
            // The device is paused before the stopwatch stops; Stop keeps the elapsed time, so the
            // paused period is left out of ElapsedMsec after PauseOut.
            if (_device != null)
                _device.PauseIn();
            _sw.Stop();
        }

        public void PauseOut()
        {
            // Reverse order to PauseIn: the clock runs again before the device resumes.
            _sw.Start();
            if (_device != null)
                _device.PauseOut();
        }

        public bool IsRunning
        {
            get
            {
                return _sw.IsRunning;
            }
        }

        public bool IsCapture
        {
            get
            {
                if (_device == null) return false;
                return _device.IsCapture;
            }
        }

        public bool IsDisconnect
        {
            get
            {
                // With no device at all the session counts as disconnected.
                if (_device == null)
                    return true;

                return _device.IsDisconnect;
            }
        }

        public bool IsEmpty
        {
            get { return Stocker.IsEmpty; }
        }

        public long ElapsedMsec
        {
            get
            {
                return _sw.ElapsedMilliseconds;
            }
        }

        #endregion

        #region ファイルIO

        /// <summary>
        /// データフォルダ
        /// </summary>
        /// <returns></returns>
        public string GetDataPath()
        {
            // Second resolution, so two measurements started within the same second share one
            // folder.
            string dateStr = MeasureDate.ToString("yyyyMMddHHmmss");

            string path = Path.Combine(User.UserDataPath, dateStr);

            return path;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            try
            {
                string path = GetDataPath();

                // Does nothing when the folder already exists, and existing files there are
                // overwritten.
                Directory.CreateDirectory(path);

                // The series are saved even when measure.ini could not be written whole, but the
                // save is then reported as failed.
                bool result = SaveDetail(path);

                _stocker.Save(path);

                return result;
            }
            catch (Exception e)
            {
                // Covers GetDataPath, folder creation and the stocker's save; any of them failing
                // shows a message and returns false.
                MessageBox.Show("保存時にエラーが発生しました\r\n" + e.Message);
            }

            return false;
        }



        /// <summary>
        /// 読込
        /// </summary>
        public bool Load()
        {
            // The folder comes from the current User and MeasureDate, so both must already point
            // to the measurement to be read.
            string path = GetDataPath();

            if (LoadDetail(path))
            {
                try
                {
                    // Runs after LoadDetail has read the mode, so the stocker is laid out for the
                    // stored channel count before its data is read.
                    Init();

                    _stocker.Load(path);
                    return true;
                }
                catch (Exception e)
                {
                    MessageBox.Show("データ読み込み中にエラーが発生しました\r\n" + e.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// ロード計測情報
        /// </summary>
        public bool LoadInfo(string path)
        {
            // Reads only the session fields, not the config; a missing measure.ini returns false
            // with no message.
            string filePath = Path.Combine(path, "measure.ini");
            if (File.Exists(filePath) == false)
            {
                return false;
            }
            ClassIniStorage ini = new ClassIniStorage(filePath);

            ini.LoadIni();

            try
            {
                LoadInfo(ini);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("読込時にエラーが発生しました\r\n" + filePath + "\r\n" + e.Message);
            }

            return false;
        }

        /// <summary>
        /// ロード計測情報
        /// </summary>
        public bool LoadDetail(string path)
        {
            string filePath = Path.Combine(path, "measure.ini");
            if (File.Exists(filePath) == false)
            {
                return false;
            }
            ClassIniStorage ini = new ClassIniStorage(filePath);

            ini.LoadIni();

            try
            {
                LoadDetail(ini);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("読込時にエラーが発生しました\r\n" + filePath + "\r\n" + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Adds the MDS7 config on top of the session fields and builds a default config first when
        /// none is set yet.
        /// </summary>
        private void LoadDetail(ClassIniStorage ini)
        {
            LoadInfo(ini);

            //計測設定情報
            {
                if(_config==null)
                {
                    _config = new ClassConfig();
                    _config.SetDefault();
                }
                _config.MDS7.Load(ini);
            }
        }

        private void LoadInfo(ClassIniStorage ini)
        {
            //計測日時
            {
                // The date is stored as a DateTime.ToBinary value; the current date is the
                // fallback when the key is missing.
                MeasureDate = DateTime.FromBinary(ini.Read("measure", "MeasureDate", MeasureDate.ToBinary()));
            }

            //スケール
            {
                FFTScale = ini.Read("measure", "FFTScale", FFTScale);
            }

            //時系列
            {
               IEnumerable<long> msecs = ini.Read("measure", "MsecSpans", _msecStages);
                // MsecStages is the key SaveToFile writes, and the current durations are the
                // fallback; SetStage then rebuilds the boundaries, LastMsec and the stage names.
                msecs = ini.Read("measure", "MsecStages", _msecStages);
                SetStage(msecs);
            }

            //モード
            {
                // The mode is stored by member name and parsed case-insensitively, so a name that
                // matches no member loads as Unknown.
                SetMode(ini.Read("measure", "Mode", Enum.GetName(typeof(MODES), _mode)));
            }

            //メディアフォルダ
            {
                // Missing keys keep the current values, which matters because the media fields are
                // written only in media modes.
                MediaPath = ini.Read("measure", "MediaPath", MediaPath);
            }

            //CDDrive
            {
                CDDrive = ini.Read("measure", "CDDrive", CDDrive);
            }

            //CDTitle
            {
                CDTitle = ini.Read("measure", "CDTitle", CDTitle);
            }

            //CDTrackNo
            {
                TrackNo = ini.Read("measure", "TrackNo", TrackNo);
            }

            //SongName
            {
                SongName = ini.Read("measure", "SongName", SongName);
            }
        }

        /// <summary>
        /// 計測情報セーブ
        /// </summary>
        public bool SaveDetail(string path)
        {
            string filePath = Path.Combine(path, "measure.ini");
            return SaveToFile(filePath);
        }

        private bool SaveToFile(string filePath)
        {
            ClassIniStorage ini = new ClassIniStorage(filePath);
            bool result = true;

            try
            {
                //計測日時
                ini.Write("measure", "MeasureDate", this.MeasureDate.ToBinary());

                //スケール
                ini.Write("measure", "FFTScale", FFTScale);

                //時系列
                ini.Write("measure", "MsecStages", _msecStages);
                ini.Write("measure", "Mode", Enum.GetName(typeof(MODES), _mode));

                // These fields are written only for media modes; other modes leave them out of
                // measure.ini.
                if(IsMediaMode)
                {
                    ini.Write("measure", "MediaPath", MediaPath);
                    ini.Write("measure", "CDDrive", CDDrive);
                    ini.Write("measure", "CDTitle", CDTitle);
                    ini.Write("measure", "TrackNo", TrackNo);
                    ini.Write("measure", "SongName", SongName);
                }

                //計測設定情報
                {
                    // Throws when no config is set; the catch below shows a message and the save
                    // reports false.
                    _config.MDS7.Save(ini);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("保存時にエラーが発生しました\r\n" + e.Message);
                result = false;
            }

            // Runs even if a write threw, so the keys written before the exception are still
            // saved; the save then returns false.
            return ini.SaveIni() && result;
        }

        /// <summary>
        /// リポート
        /// </summary>
        public string GetReport(int ch)
        {
            // Always writes the same report.html in the user folder, deleting the old one first,
            // and returns its path, or "" after a failure.
            string path = Path.Combine(User.UserDataPath, "report.html");

            try
            {
                if (File.Exists(path))
                    File.Delete(path);

                CreateReport(path, ch);

                return path;
            }
            catch (Exception e)
            {
                MessageBox.Show("レポート作成時にエラーが発生しました\r\n" + path + "\r\n" + e.Message);
            }
            return "";
        }

        Dictionary<string, object> MakeReportDictionary(int ch)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            // One stack per channel; when it is missing, the dictionary stays empty and that
            // channel's placeholders render as empty text in HTMLReplace.
            ClassTickStack stackTopBand = Stocker.GetStack($"MDS_TOPFQ_BAND_CH{ch}");
            if (stackTopBand == null)
            {
                return dic;
            }

            // Maps the band values stored in the stack to the names used in the placeholder keys,
            // such as BEFORE_ALPHA_M.
            Dictionary<int, string> bands = new Dictionary<int, string>
                {
                    {4, "THETA" },
                    {7, "ALPHA_L" },
                    {9, "ALPHA_M" },
                    {12, "ALPHA_H" },
                    {15, "BETA" },
                };

            // Stage i reads boundaries i and i+1, so the boundaries must number one more than the
            // stage names, which SetStage gives for one or three durations.
            int count = StageNames.Count();

            // One temporary file is reused for every stage's PNG and deleted after the loop.
            string path = Path.GetTempFileName();

            for (int i = 0; i < count; i++)
            {
                // Maps each value in the stack to a time within this stage; the sum of all times
                // is the base for the percentages and the pie.
                Dictionary<int, long> dicTimes = stackTopBand.MakeValueTimes(_listStageMsecs[i], _listStageMsecs[i + 1]);

                long sumTime = 0;
                long accTime = 0;

                double deg = 0;
                double deg2 = 0;


                foreach (KeyValuePair<int, long> pair in dicTimes)
                {
                    sumTime += pair.Value;
                }

                using (var bmp = new Bitmap(100, 100))
                {
                    var graphics = Graphics.FromImage(bmp);

                    string key = "";

                    foreach (KeyValuePair<int, string> pair in bands)
                    {
                        long lv = (dicTimes.ContainsKey(pair.Key)) ? dicTimes[pair.Key] : 0;

                        key = $"{StageNames[i].ToUpper()}_{pair.Value}";
                        // Whole percent, truncated, of all time in the stage, including values not
                        // listed in bands. For example, lv 1 and sumTime 3 give "33 %". Because of
                        // truncation, the listed bands can add up to less than 100.
                        dic.Add(key, ((0 == sumTime ? 0 : (int)((100 * lv) / sumTime)).ToString() + " %"));

                        if (lv == 0)
                            continue;

                        // GDI+ measures angles clockwise from the x-axis, so 270 is the top of the
                        // pie; each slice starts where the last one ended and sweeps
                        // counterclockwise. With sumTime 100, a first band of 25 gives start 270
                        // and sweep -90, and a next band of 50 gives start 180 and sweep -180.
                        deg = 270d - 360d * accTime / sumTime;

                        accTime += lv;
                        deg2 = -360d * lv / sumTime;

                        // The stack's color value is ORed with 0xFF000000, so every slice is fully
                        // opaque.
                        using (var brush = new SolidBrush(Color.FromArgb((int)(0xFF000000 | stackTopBand.GetColor(pair.Key)))))
                            graphics.FillPie(brush, 0, 0, 100, 100, (float)deg, (float)deg2);
                    }
                    // The Graphics object is disposed before the bitmap is saved.
                    graphics.Dispose();

                    bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);

                    key = $"{StageNames[i].ToUpper()}_GRAPH";
                    // The PNG is embedded as a data URI, so the report needs no separate image
                    // files.
                    dic.Add(key, "data:image/png;base64," + MDS7.Lib.ClassCommon.GetBase64FromFile(path));
                }
            }

            try
            {
                // A failed delete is ignored, and the dictionary is returned anyway.
                File.Delete(path);
            }
            catch (Exception e)
            {

            }

            return dic;
        }

        public void CreateReport(string path, int ch)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            // Channel 0 builds a two-channel report: each channel's keys sit in a nested
            // dictionary under CH1 or CH2, reached as "CH1:KEY", and the report2 template is used;
            // any other channel gets flat keys and the report template.
            if (ch == 0)
            {
                dic.Add("CH1", MakeReportDictionary(1));
                dic.Add("CH2", MakeReportDictionary(2));
            }
            else
            {
                dic = MakeReportDictionary(ch);
            }

            // Both values are added at the top level in either case, so templates reach them
            // without a channel prefix.
            dic.Add("USER_NAME", User.UserName);
            dic.Add("MEASURE_DATE", DateStr);

            string result = HTMLReplace((ch == 0 ? Properties.Resources.report2 : Properties.Resources.report), dic);

            // FileMode.Create truncates any existing file, and the text is written as UTF-8.
            using (var fs = new FileStream(path, System.IO.FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                using (var sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(result);
                    sw.Flush();
                    sw.Close();
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Copies the text between markers and replaces each "&lt;$...$&gt;" by splitting its
        /// inside on ':' and walking nested dictionaries. "&lt;$CH1:BEFORE_ALPHA_M$&gt;" goes
        /// through dic["CH1"] and then finds a string such as "12 %". An unknown key, or a path
        /// that ends on a dictionary, inserts "".
        /// </summary>
        public string HTMLReplace(string html, Dictionary<string, object> dic)
        {
            StringBuilder sb = new StringBuilder();

            int pos = 0;
            int pos_end;
            string str_result;

            try
            {
                while (true)
                {
                    pos_end = html.IndexOf("<$", pos);
                    if (0 > pos_end)
                        break;

                    sb.Append(html.Substring(pos, pos_end - pos));

                    pos_end += 2;
                    pos = html.IndexOf("$>", pos_end);
                    // With no closing "$>", pos becomes -1 and the Substring after the loop
                    // throws; the empty catch then returns only the text before that "<$".
                    if (0 > pos)
                        break;
                    string[] strParts = html.Substring(pos_end, pos - pos_end).Split(':');
                    pos += 2;
                    Dictionary<string, object> d = dic;
                    str_result = "";
                    foreach (string str in strParts)
                    {
                        if (d.ContainsKey(str))
                        {
                            var value = d[str];
                            if (value.GetType() == typeof(string))
                            {
                                str_result = (string)d[str];
                                break;
                            }
                            else
                            {
                                // Any value that is neither a string nor this dictionary type
                                // throws here, and output stops at the last copied text.
                                d = (Dictionary<string, object>)value;
                            }
                        }
                        else
                        {
                            d = null;
                            break;
                        }
                    }
                    sb.Append(str_result);
                }
                sb.Append(html.Substring(pos));
            }
            catch (Exception e)
            {
            }

            return sb.ToString();
        }
        #endregion
    }
}
