/*
 * Runs one measurement window around a ClassMeasure: ShowMeasure stores the measure and opens the
 * form modally, and the Shown handler builds the channel, center and media views, restores saved
 * settings, opens the feedback sound and starts a 30 ms timer. Each timer tick drives the whole
 * screen: it advances the play position or takes the elapsed capture time, updates the time and
 * battery labels, rings a bell on each new stage, pushes the position to every visible view, and
 * detects the end of a run or a lost connection. Start, play, stop and pause go through
 * CaptureStart and CaptureStop, which share two pieces of state: flgWaitFin (a run is in progress)
 * and ratioPlayIncre (playback speed, where zero means not playing). Closing asks before stopping
 * a run, saves layout and view choices into Program.config and brings the main form back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Extensions;
using MDS7.Lib;
using MDS7.Model;
using MDS7.Properties;

namespace MDS7.View {
    /// <summary>
    /// 計測用フォーム
    /// </summary>
    public partial class FormMainMeasure : Form {
        // -------------------------------------------------------------------------------
        /// <summary>
        /// 波線描画形式
        /// </summary>
        public enum GraphMode {
            /// <summary>
            /// Only the first two members have explicit values; the rest follow on, so ePieChart is
            /// 2 and eLine3DBand is 7, and inserting a member shifts the numbers of every member
            /// after it.
            /// </summary>
            eLines = 0,         // 重なり線 (**Hz毎)
            eLine3D = 1,        // 重なり線 (**Hz毎)・立体
            ePieChart,          // 円グラフ・帯域毎の比率
            eDepthBar,          // 横時系列表示 (棒グラフ)
            eDepthLine,         // 横時系列表示 (線グラフ)
            eBarom,             // バロメータ
            eLinesBand,         // 重なり線 (帯域毎)
            eLine3DBand,        // 重なり線 (帯域毎)・立体
        }
        // -------------------------------------------------------------------------------
        /// <summary>
        /// 再生用フォーム
        /// </summary>
        private FormMedia frmMedia = new FormMedia();
        // -------------------------------------------------------------------------------
        ///<summary>
        ///埋め込みUserControl
        ///</summary>
        ///<remarks></remarks>
        private UCFrameExamPartsMDS ucfCh1;
        /// <summary>
        /// Always constructed in the Shown handler so that the unconditional calls to it elsewhere
        /// have an object, but only initialized, added to the layout and made visible when the
        /// measure has more than one channel.
        /// </summary>
        private UCFrameExamPartsMDS ucfCh2;
        /// <summary>
        /// Not created here but taken from frmMedia, so it lives in the media window rather than in
        /// tlpMain.
        /// </summary>
        private UCFrameExamPartsMedia ucfMedia;
        private UCFrameExamPartsCenter ucfCenter;
        // -------------------------------------------------------------------------------
        // 計測
        private ClassMeasure _measure;
        // -------------------------------------------------------------------------------
        // 警告音
        private ClassDXSound _soundSin400Hz;
        // -------------------------------------------------------------------------------
        // ストップウォッチ用
        private ClassTickStack stackWatch;
        // -------------------------------------------------------------------------------
        // 計測、再生フラグ
        private bool flgWaitFin = false;
        // -------------------------------------------------------------------------------
        // 再生倍速　[ 0 : 通常計測  0以上:倍速再生]
        private long ratioPlayIncre;
        // -------------------------------------------------------------------------------
        // 再生位置表示用カウンタ
        public long msecPlay;
        // 再生ステージ前回値
        private int prevStage;
        // -------------------------------------------------------------------------------
        // 再生倍速時の時間誤差の蓄積
        private long prevElapsedMsec = 0;
        // -------------------------------------------------------------------------------
        // ちらつき抑制用に、操作を時系列データを無限ループさせる
        private int _rangeMain = 20000;
        // -------------------------------------------------------------------------------
        // 残時間表示用
        private long remainingSec = -1;
        /// <summary>
        /// Starts at -1 so that the first UpdateReminingTime call never matches it and always
        /// writes both time labels.
        /// </summary>
        private long prevPassSec = -1;
        // 周波数グラフスクロール移動中？
        private bool flgSplitterMoving = false;
        // -------------------------------------------------------------------------------
        private void timerFreq_Tick(object sender, EventArgs e) {
            // The timer is stopped for the whole tick and restarted at the end, because the modal
            // MessageBox below pumps messages and a running timer would otherwise re-enter this
            // handler while a tick is still unfinished.
            this.timerFreq.Stop();
            // Set only in the measuring branch, telling the channel views that this frame comes
            // from live capture rather than playback.
            bool isFinalFrame = false;
            // Read once, before CaptureStop can reset ratioPlayIncre to 0, so the end-of-run
            // message below still reflects the mode this tick started in.
            bool isPlayMode = IsPlayMode();
            if (isPlayMode) {
                // If the measure's elapsed clock has gone back below the last reading (for example
                // after a new start), the baseline is reset to 0 so the difference below cannot go
                // negative.
                if (prevElapsedMsec > _measure.ElapsedMsec) prevElapsedMsec = 0;
                // Playback moves by real elapsed time times the speed factor; with ratioPlayIncre
                // 5 and ElapsedMsec going from 1000 to 1030, msecPlay grows by 150.
                msecPlay += (ratioPlayIncre * (_measure.ElapsedMsec - prevElapsedMsec));
                prevElapsedMsec = _measure.ElapsedMsec;
            }
            else if (flgWaitFin) {
                // 自動調整モードならマイクロボルト幅を自動更新
                if (chkAutoScaling.Checked) {
                    // Auto scaling eases the μV range halfway toward the recorded FFT maximum each
                    // tick: with the box at 50 and FFTValueMaxRec 150 the new value is (50 + 150)
                    // / 2 = 100.
                    TDeviceMDS7 dev = _measure.GetMDS7();
                    if (dev != null) {
                        NUDMircoVolt.SetValue((int)(NUDMircoVolt.Value + ((int)dev.FFTValueMaxRec)) / 2);
                    }
                }
                // While measuring, the display position is simply the capture's own elapsed time.
                msecPlay = _measure.ElapsedMsec;
                isFinalFrame = true;
            }
            // Both calls run on every tick, whatever the mode or run state.
            UpdateReminingTime(msecPlay);
            UpdateBattery();
            // サウンドフィードバック
            int stage = _measure.GetStageByMsec(msecPlay);
            // A bell sounds only when the stage number rises; stages other than 1 to 3 play
            // nothing, and because prevStage is always updated, moving back to an earlier stage
            // lets the bell ring again later.
            if (prevStage < stage) {
                switch (stage) {
                    case 1:
                        Win32API.PlayWaveSound(Resources.bell1);
                        break;
                    case 2:
                        Win32API.PlayWaveSound(Resources.bell2);
                        break;
                    case 3:
                        Win32API.PlayWaveSound(Resources.bell3);
                        break;
                }
            }
            prevStage = stage;
            // During a run the views follow msecPlay; when idle they are held at LastMsec, the end
            // of the data the measure holds.
            long msec = flgWaitFin ? msecPlay : _measure.LastMsec;
            if (ucfCh1.Visible) {
                ucfCh1.TimerFreq(msec, isFinalFrame);
            }
            if (ucfCh2.Visible) {
                ucfCh2.TimerFreq(msec, isFinalFrame);
            }
            if (ucfMedia.Visible) {
                ucfMedia.TimerFreq(msec);
            }
            if (ucfCenter.Visible) {
                ucfCenter.TimerFreq(msec);
            }
            if (stackWatch != null) {
                // stackWatch is only set by CaptureStart, so feedback runs only after a
                // measurement has started; it samples the watched stack 200 ms behind the current
                // position and passes its value scaled by 200 to the sound.
                ClassTickStack.Tick tick = stackWatch.MakeTickByMsec(msec - 200);
                _soundSin400Hz.SetRateDiff((int)(tick.value * 200));
            }

            if (flgWaitFin) {
                // Reaching LastMsec ends the run: a measurement is saved and a playback is not,
                // and a measurement with AutoLoop set starts again at once.
                if (msecPlay >= _measure.LastMsec) {
                    CaptureStop();
                    string msg = "計測終了";
                    if (isPlayMode) {
                        msg = "再生終了";
                    }
                    else {
                        Save();
                    }
                    lblMessage.Text = msg;
                    if(!isPlayMode && _measure.AutoLoop){
                        CaptureStart();
                    }
                }
                else if (_measure.IsCapture && _measure.IsDisconnect) {
                    CaptureStop();
                    lblMessage.Text = "通信切断";
                    MessageBox.Show("通信が切断されました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TDeviceFinder.RenewDevices(_measure.DeviceType);
                }
            }
            // The interval is written back to 30 ms on every tick before the timer is restarted.
            timerFreq.Interval = 30;
            timerFreq.Start();
        }
        // -------------------------------------------------------------------------------
        // preferenceを保存
        private void Save() {
            // The current μV scale is copied into the measure first, so it is stored together with
            // the results.
            _measure.FFTScale = (int)NUDMircoVolt.Value;
            _measure.Save();
        }
        // -------------------------------------------------------------------------------
        // コンストラクタ
        public FormMainMeasure() {
            InitializeComponent();
            // window位置設定前回値ロード
            ClassBoundsSaver boundsSaver = new ClassBoundsSaver();
            // Window bounds are read under the form's Name, the same key
            // FormMainMeasure_FormClosing saves them under.
            boundsSaver.LoadIni(Program.config.GetIniStorage(), Name, this);
        }
        // -------------------------------------------------------------------------------
        // Close
        private void FormMainMeasure_FormClosed(object sender, FormClosedEventArgs e) {
            // The timer is switched off before any view is disposed so no further tick can reach a
            // disposed control.
            timerFreq.Enabled = false;
            // The sound opened in ShowMeasure is freed with its buffer.
            _soundSin400Hz?.Release();
            // UCFramePartsMDSを破棄
            try {
                // Each removal and disposal sits in its own try block so one failure does not stop
                // the remaining views and the media window from being released.
                this.tlpMain.Controls.Remove(this.ucfCh1);
                ucfCh1.Dispose();
            } catch (Exception) {
            }
            // UCFramePartsMDSを破棄
            try {
                this.tlpMain.Controls.Remove(this.ucfCh2);
                ucfCh2.Dispose();
            } catch (Exception) {
            }
            // 再生用のWindowを閉じる
            try {
                frmMedia.Dispose();
            } catch (Exception) {
            }
            // UCFramePartsCenterを破棄
            try {
                this.tlpMain.Controls.Remove(this.ucfCenter);
                ucfCenter.Dispose();
            } catch (Exception) {
            }
        }
        // -------------------------------------------------------------------------------
        // 終了確認
        private void FormMainMeasure_FormClosing(object sender, FormClosingEventArgs e) {
            // CaptureStopCheck may ask the user; if they choose to keep measuring, the close is
            // cancelled and nothing below is saved.
            if (!CaptureStopCheck()) {
                e.Cancel = true;
                return;
            }
            // windowサイズ保存
            ClassBoundsSaver boundsSaver = new ClassBoundsSaver();
            boundsSaver.SaveIni(Program.config.GetIniStorage(), Name, this);
            // These settings go into Program.config, from which the Shown handler restores the
            // colours and the center view's modes next time.
            Program.config.autoScaling = chkAutoScaling.Checked;
            Program.config.backColor1 = btnBackColor1.BackColor;
            Program.config.backColor2 = btnBackColor2.BackColor;
            Program.config.perspective = ucfCenter.GetPerspective();
            Program.config.wavePaint = ucfCenter.GetWavePaint();
            Program.config.fftTicks = ucfCenter.GetFFTTicks();
            Program.config.speAna1 = ucfCenter.GetSpeAna1GraphMode();
            Program.config.speAna2 = ucfCenter.GetSpeAna2GraphMode();
            // 親ウインドウ表示
            if (Program.MainForm.WindowState == FormWindowState.Minimized) Program.MainForm.WindowState = FormWindowState.Normal;
            Program.MainForm.Show();
            Program.MainForm.BringToFront();
        }
        // -------------------------------------------------------------------------------
        // 戻るボタン
        private void btnFormClose_Click(object sender, EventArgs e) {
            Close();
        }

        // -------------------------------------------------------------------------------
        // 設定
        private void tsmiSetting_Click(object sender, EventArgs e) {
            // The dialog edits _measure.Config in place; only its MDS7 part is copied back to the
            // program configuration.
            using (DialogCfgMDSFreq dlg = new DialogCfgMDSFreq()) {
                dlg.ExecDialog(_measure.Config);
                Program.config.MDS7 = _measure.Config.MDS7;
            }
            // The gain label is refreshed because the dialog may have changed AmpGain.
            lblAmpGain.Text = TDeviceMDS7.GetGainString(_measure.Config.MDS7.AmpGain);
        }
        // -------------------------------------------------------------------------------
        /// <summary>
        /// コール
        /// </summary>
        /// <param name="measure"></param>
        public void ShowMeasure(ClassMeasure measure) {
            // Must be the entry point: every handler reads _measure, which is only assigned here,
            // and ShowDialog blocks until the window closes.
            _measure = measure;
            if (_measure.User != null) {
                Text = "MinDSensor7 [計測ウインドウ]  ／  ユーザ : " + _measure.User.UserName;
            }
            ShowDialog();
        }
        // -------------------------------------------------------------------------------
        // 起動時
        private void FormMainMeasure_Shown(object sender, EventArgs e) {
            // CH毎埋め込みビューの取得
            bool isMulti = 1 < _measure.ChannelCount;
            // メディアモード？
            bool isMedia = _measure.IsMediaMode;

            // tlpMain has one column, so controls fill its rows in the order added: channel 1 in
            // the top 50% row, the center view in the fixed 46-pixel row and channel 2 in the
            // bottom row, which is collapsed to zero height when there is only one channel.
            if (!isMulti) {
                tlpMain.RowStyles[2].Height = 0F;
            }
            // The view starts at the end of the loaded data, and prevStage is set to that
            // position's stage so the first tick rings no bell.
            msecPlay = _measure.LastMsec;
            prevStage = _measure.GetStageByMsec(msecPlay);

            // The media window is shown only for media-mode measurements.
            frmMedia.Visible = isMedia;
            // 各ユーザーコントロールを取得
            ucfCh1 = new UCFrameExamPartsMDS();
            ucfCh2 = new UCFrameExamPartsMDS();
            ucfCenter = new UCFrameExamPartsCenter();
            ucfMedia = frmMedia.GetUCFMedia();
            // 各ユーザーコントロールの初期化
            ucfCh1.Init();
            ucfCh1.SetParentForm(this);
            ucfCenter.Init();
            ucfCenter.SetParentForm(this);
            // メインパネルに追加
            this.tlpMain.Controls.Add(ucfCh1);
            this.tlpMain.Controls.Add(ucfCenter);
            // サイズを自動調整
            ucfCh1.Dock = DockStyle.Fill;
            ucfCenter.Dock = DockStyle.Fill;
            ucfCh1.Visible = true;
            // CH2があるとき
            if (isMulti) {
                ucfCh2.Init();
                ucfCh2.SetParentForm(this);
                // メインパネルに追加
                this.tlpMain.Controls.Add(ucfCh2);
                // サイズを自動調整
                ucfCh2.Dock = DockStyle.Fill;
            }
            // Set after the branch so a single-channel measure leaves channel 2 hidden, which
            // every Visible check in this class depends on.
            ucfCh2.Visible = isMulti;
            // メディアモードのとき
            if (isMedia) {
                ucfMedia.Init();
            }
            // The auto-scaling state is read from the measure's config here, while
            // FormMainMeasure_FormClosing writes it to Program.config.
            lblAmpGain.Text = TDeviceMDS7.GetGainString(_measure.Config.MDS7.AmpGain);
            chkAutoScaling.Checked = _measure.Config.autoScaling;

            btnBackColor1.BackColor = Program.config.backColor1;
            btnBackColor2.BackColor = Program.config.backColor2;
            // Button text colour is derived from each button's background so the label stays
            // readable after restoring.
            btnBackColor1.ForeColor = ClassCommon.MakeForeColor(btnBackColor1.BackColor);
            btnBackColor2.ForeColor = ClassCommon.MakeForeColor(btnBackColor2.BackColor);
            ucfCh1.InitUI(_measure, 1);
            // Index 0 takes the left button's colour and index 1 the right; the center view takes
            // only the left colour.
            ucfCh1.SetBackColor(btnBackColor1.BackColor, 0);
            ucfCh1.SetBackColor(btnBackColor2.BackColor, 1);
            if (isMulti) {
                ucfCh2.InitUI(_measure, 2);
                ucfCh2.SetBackColor(btnBackColor1.BackColor, 0);
                ucfCh2.SetBackColor(btnBackColor2.BackColor, 1);
            }
            if (isMedia) {
                ucfMedia.InitUI(_measure);
            }
            ucfCenter.InitUI(_measure);
            ucfCenter.SetBackColor(btnBackColor1.BackColor);
            ucfCenter.SetPerspective(Program.config.perspective);
            ucfCenter.SetWavePaint(Program.config.wavePaint);
            ucfCenter.SetFFTTicks(Program.config.fftTicks);
            ucfCenter.SetSpeAna1GraphMode(Program.config.speAna1);
            ucfCenter.SetSpeAna2GraphMode(Program.config.speAna2);

            // The total run length in whole seconds; UpdateReminingTime subtracts the elapsed
            // seconds from it.
            remainingSec = _measure.LastMsec / 1000;
            SetVisibleDGV(true);
            // Setting the μV box before calling SetFFTValueRange makes sure the channels get the
            // stored scale even if the value is unchanged and ValueChanged does not fire.
            this.NUDMircoVolt.SetValue(_measure.FFTScale);
            SetFFTValueRange();
            // Passing an explicit range of 20000 both scrolls to the end of the data and stores
            // 20000 as the default range for later calls.
            this.SetMainScroll((int)_measure.LastMsec, 20000);

            // The feedback tone is opened once per window; CaptureStart plays it when sound
            // feedback is enabled, CaptureStop stops it and FormMainMeasure_FormClosed releases
            // it.
            _soundSin400Hz = new ClassDXSound();
            _soundSin400Hz.Init();
            _soundSin400Hz.Open(Resources.sin400Hz);

            // Buttons must reflect the idle state before the first tick starts the refresh loop.
            UpdateButtons();
            timerFreq.Start();
        }
        // -------------------------------------------------------------------------------
        // 時系列データのスクロールの設定
        public void SetMainScroll(int scroll, int range = 0) {
            // A range of 0 keeps the stored range and centres the window on the given position:
            // scroll 30000 with range 20000 becomes 20000; any other range is stored and scroll is
            // used unchanged.
            if (range == 0) {
                range = _rangeMain;
                scroll -= range / 2;
            }
            else {
                _rangeMain = range;
            }
            if (ucfCh1.Visible) {
                ucfCh1.SetMainScroll(scroll, range);
            }
            if (ucfCh2.Visible) {
                ucfCh2.SetMainScroll(scroll, range);
            }
            // The center view is scrolled whether or not it is visible, unlike the channel views.
            ucfCenter.SetMainScroll(scroll, range);
        }

        private bool IsPlayMode() {
            // ratioPlayIncre is 1 or 5 only during playback (btnPlay_Click and btnSpeed_Click) and
            // is reset to 0 by CaptureStart and CaptureStop.
            return (0 < ratioPlayIncre);
        }
        // -------------------------------------------------------------------------------
        /// <summary>
        /// 各ボタンの状態更新
        /// </summary>
        private void UpdateButtons() {
            // Start and play are only offered when idle, play also needs data; stop and pause only
            // during a run; close and settings are locked while running.
            btnStart.Enabled = !flgWaitFin;
            btnPlay.Enabled = !flgWaitFin && !_measure.IsEmpty;
            btnSpeed.Enabled =  IsPlayMode();
            btnStop.Enabled = flgWaitFin;
            btnPause.Enabled = flgWaitFin;
            tsmiClose.Enabled = !flgWaitFin;
            tsmiSetting.Enabled = !flgWaitFin;
            // Auto scaling is unticked during playback; the tick handler only applies it in the
            // measuring branch anyway.
            if (IsPlayMode()) {
                chkAutoScaling.Checked = false;
            }
        }
        // -------------------------------------------------------------------------------
        // 再生用windowを最前面表示に
        private void ShowMediaWindow() {
            // Raises the media window only for media-mode measures whose window still exists,
            // un-minimizing it if needed.
            if (_measure.IsMediaMode && frmMedia != null && !frmMedia.IsDisposed) {
                frmMedia.TopMost = true;
                if (frmMedia.WindowState == FormWindowState.Minimized) {
                    frmMedia.WindowState = FormWindowState.Normal;
                }
            }
        }
        // -------------------------------------------------------------------------------
        /// <summary>
        /// 各計測開始
        /// </summary>
        private void CaptureStart() {
            // Clearing the speed first makes the run count as a measurement, not playback, in
            // IsPlayMode.
            ratioPlayIncre = 0;
            _measure.SetDevice(TDeviceFinder.GetDevice());
            flgWaitFin = _measure.CaptureStart(Program.config);
            // One retry after refreshing the device list; if the second start also fails, the user
            // is told and the method returns with the views and buttons untouched.
            if (!flgWaitFin) {
                TDeviceFinder.RenewDevices(_measure.DeviceType);
                _measure.SetDevice(TDeviceFinder.GetDevice());
                flgWaitFin = _measure.CaptureStart(Program.config);
                if (!flgWaitFin) {
                    // 再度チェックしてもダメだったら終了っス
                    if (_measure.IsMediaMode && frmMedia != null && !frmMedia.IsDisposed) {
                        frmMedia.TopMost = false;
                    }
                    MessageBox.Show("計測を開始できません。\r\n機器の接続状態を確認してください。");
                    TDeviceFinder.RenewDevices(_measure.DeviceType);
                    return;
                }
            }
            TConfigMDS7 conf = _measure.Config.MDS7;
            // The configured WatchFFT value is turned into its SensNo member name, which is the
            // key for the data stack the feedback sound follows.
            string watchName = System.Enum.GetName(typeof(TDeviceMDS7.SensNo), conf.WatchFFT);
            stackWatch = _measure.Stocker.GetStack(watchName);

            // Only visible views are started, matching the Visible checks in CaptureStop and the
            // tick handler.
            if (ucfCh1.Visible) {
                ucfCh1.CaptureStart();
            }
            if (ucfCh2.Visible) {
                ucfCh2.CaptureStart();
            }
            if (ucfMedia.Visible) {
                ucfMedia.CaptureStart();
            }
            if (ucfCenter.Visible) {
                ucfCenter.CaptureStart();
            }
            UpdateButtons();
            lblMessage.Text = "計測中…";
            if(conf.UseSoundFB) _soundSin400Hz.Play();
        }
        // -------------------------------------------------------------------------------
        // 計測終了
        private void CaptureStop() {
            // Used for both measurement and playback: the media window is pushed back and
            // minimized, the tone stops, and both run flags are cleared before the views are
            // stopped.
            if (frmMedia != null && !frmMedia.IsDisposed) {
                frmMedia.TopMost = false;
                frmMedia.WindowState = FormWindowState.Minimized;
            }
            _soundSin400Hz.Stop();
            lblMessage.Text = "";
            ratioPlayIncre = 0;
            flgWaitFin = false;
            if (ucfCh1.Visible) {
                ucfCh1.CaptureStop();
            }
            if (ucfCh2.Visible) {
                ucfCh2.CaptureStop();
            }
            if (ucfMedia.Visible) {
                ucfMedia.CaptureStop();
            }
            if (ucfCenter.Visible) {
                ucfCenter.CaptureStop();
            }
            // Errors from stopping the measure are swallowed so the buttons below are still
            // updated.
            if (_measure != null) {
                try {
                    _measure.CaptureStop();
                } catch (Exception) {
                } 
            }
            UpdateButtons();
        }
        // -------------------------------------------------------------------------------
        // 計測開始
        private void btnStart_Click(object sender, EventArgs e) {
            // Refuses to start while a run, a capture or a playback is already in progress.
            if (flgWaitFin) return;
            else if (_measure.IsCapture) return;
            else if (IsPlayMode()) return;
            CaptureStart();
            // Focus moves to pause, the first button that becomes useful once the run has begun.
            btnPause.Focus();
            ShowMediaWindow();
        }
        // -------------------------------------------------------------------------------
        // 計測停止
        private void btnStop_Click(object sender, EventArgs e) {
            // The result is not needed here; the confirmation and stop happen inside
            // CaptureStopCheck.
            CaptureStopCheck();
        }
        // -------------------------------------------------------------------------------
        /// <summary>
        /// 計測中断時に確認ダイアログを表示
        /// </summary>
        /// <returns></returns>
        private bool CaptureStopCheck() {
            // Returns true when the caller may go on (stopped or nothing was running); playback
            // stops without asking, while a measurement needs confirmation and then offers to save
            // the partial result.
            if (frmMedia != null && !frmMedia.IsDisposed) {
                frmMedia.TopMost = false;
            }
            if (IsPlayMode()) {
                CaptureStop();
                return true;
            }
            if (flgWaitFin) {
                if (MessageBox.Show("計測を中断してもよろしいですか？\r\n", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.No) {
                    // Declining keeps measuring, so a media-mode window is put back on top before
                    // returning false.
                    if (_measure.IsMediaMode && frmMedia != null && !frmMedia.IsDisposed) {
                        frmMedia.TopMost = true;
                    }
                    return false;
                }
                CaptureStop();
                if (MessageBox.Show("ここまでの計測結果を保存しますか？\r\n", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes) {
                    Save();
                }
            }
            return true;
        }
        // -------------------------------------------------------------------------------
        // 再生開始
        private void btnPlay_Click(object sender, EventArgs e) {
            if (!flgWaitFin) {
                // PlayStart's result becomes the run flag; on success playback starts from 0 at
                // normal speed and the views are started just as for a capture.
                flgWaitFin = _measure.PlayStart();
                if (flgWaitFin) {

                    ratioPlayIncre = 1;
                    msecPlay = 0;
                    //  再生中もタッチデータを表示する
                    if (ucfCh1.Visible) {
                        ucfCh1.CaptureStart();
                    }
                    if (ucfCh2.Visible) {
                        ucfCh2.CaptureStart();
                    }
                    if (ucfMedia.Visible) {
                        ucfMedia.CaptureStart();
                    }
                    if (ucfCenter.Visible) {
                        ucfCenter.CaptureStart();
                    }
                }
            }
            lblMessage.Text = "再生中…";
            UpdateButtons();
            ShowMediaWindow();
        }
        // -------------------------------------------------------------------------------
        // 早送り
        private void btnSpeed_Click(object sender, EventArgs e) {
            // 様子見、目に見えて速弾かない
            ratioPlayIncre = (1 == ratioPlayIncre) ? 5 : 1;
        }
        // -------------------------------------------------------------------------------
        // 一時停止
        private void btnPause_Click(object sender, EventArgs e) {
            // A single button toggles pause depending on whether the measure reports it is
            // running.
            if (_measure.IsRunning) {
                _measure.PauseIn();
            } else {
                _measure.PauseOut();
            }
        }
        private void UpdateReminingTime(long msec) {
            // Labels are only rewritten when the whole second changes; at msec 125400 the elapsed
            // label shows 2 分 05 秒, and with remainingSec 300 the remaining label shows 175 s as 2
            // 分 55 秒.
            if ((msec / 1000) == prevPassSec) return;
            long iSec = msec / 1000;
            long iMin;
            long iRemain;
            prevPassSec = iSec;
            iMin = iSec / 60;
            iRemain = iSec % 60;
            lblInfoPassTime2.Text = iMin.ToString() + " 分  " + iRemain.ToString("D2") + " 秒";
            iSec = remainingSec - iSec;
            iMin = iSec / 60;
            iRemain = iSec % 60;
            lblRemainingTime2.Text = iMin.ToString() + " 分  " + iRemain.ToString("D2") + " 秒";
        }

        private void UpdateBattery() {
            TDeviceMDS7 dev = _measure.GetMDS7();
            // No device is treated as level -1, which falls to the 不明 case; 0 to 5 draw that many
            // filled boxes and 6 shows USB supply.
            int battLev = (dev != null) ? dev.BattLevel : -1;
            switch (battLev) {
                case 0: lblBatt.Text = "□□□□□"; break;
                case 1: lblBatt.Text = "■□□□□"; break;
                case 2: lblBatt.Text = "■■□□□"; break;
                case 3: lblBatt.Text = "■■■□□"; break;
                case 4: lblBatt.Text = "■■■■□"; break;
                case 5: lblBatt.Text = "■■■■■"; break;
                case 6: lblBatt.Text = "ＵＳＢ供給"; break;
                default: lblBatt.Text = "不明"; break;
            }
        }

        // -------------------------------------------------------------------------------
        // 背景色変更
        private void btnBackColor_Click(object sender, EventArgs e) {
            // Both colour buttons share this handler; opaque white (ToArgb of -1) switches to
            // black and any other colour switches to white.
            Button btn = (Button)sender;
            btn.BackColor = (btn.BackColor.ToArgb() == -1) ? Color.Black : Color.White;
            btn.ForeColor = ClassCommon.MakeForeColor(btn.BackColor);
            if (ucfCh1.Visible) {
                // The left button sets background index 0 and the right button index 1 on each
                // visible channel view.
                ucfCh1.SetBackColor(btn.BackColor, (btn == this.btnBackColor1) ? 0 : 1);
            }
            if (ucfCh2.Visible) {
                ucfCh2.SetBackColor(btn.BackColor, (btn == this.btnBackColor1) ? 0 : 1);
            }
            // メイン表示は少し特殊
            if (btn == this.btnBackColor1) {
                ucfCenter.SetBackColor(btn.BackColor);
            }
        }

        public void SetVisibleDGV(bool flg) {
            // All three views are called, including a hidden channel 2 view.
            this.ucfCh1.SetVisibleDGV(flg);
            this.ucfCh2.SetVisibleDGV(flg);
            this.ucfCenter.SetVisibleDGV(flg);
        }

        // -------------------------------------------------------------------------------
        // パネル間の移動を同期
        public void scMainMoved(UserControl uc, int splitX) {
            // The flag is shared by all four splitter methods: setting a sibling's
            // SplitterDistance may come back into one of them, and the nested call then returns at
            // once instead of looping.
            if (flgSplitterMoving) {
                return;
            }
            flgSplitterMoving = true;
            try {
                // The view that raised the move is skipped, and an exception from any assignment
                // is swallowed so the flag is always cleared below.
                if (uc != ucfCh1) ucfCh1.scMain.SplitterDistance = splitX;
                if (uc != ucfCh2) ucfCh2.scMain.SplitterDistance = splitX;
                if (uc != ucfCenter) ucfCenter.scMain.SplitterDistance = splitX;
            } catch (Exception) {
            }
            flgSplitterMoving = false;
        }

        public void scBaseMoved(UserControl uc, int splitX) {
            if (flgSplitterMoving) {
                return;
            }
            flgSplitterMoving = true;
            try {
                // Same scheme as scMainMoved, applied to the scBase splitters.
                if (uc != ucfCh1) ucfCh1.scBase.SplitterDistance = splitX;
                if (uc != ucfCh2) ucfCh2.scBase.SplitterDistance = splitX;
                if (uc != ucfCenter) ucfCenter.scBase.SplitterDistance = splitX;
            } catch (Exception) {
            }
            flgSplitterMoving = false;
        }
        // -------------------------------------------------------------------------------
        // パネル間の移動を同期
        public void scMainMoving(UserControl uc, int splitX) {
            if (flgSplitterMoving) {
                return;
            }
            flgSplitterMoving = true;
            try {
                // Same propagation as scMainMoved, run while the splitter is still being dragged.
                if (uc != ucfCh1) ucfCh1.scMain.SplitterDistance = splitX;
                if (uc != ucfCh2) ucfCh2.scMain.SplitterDistance = splitX;
                if (uc != ucfCenter) ucfCenter.scMain.SplitterDistance = splitX;
            } catch (Exception) {
            }
            flgSplitterMoving = false;
        }


        public void scBaseMoving(UserControl uc, int splitX) {
            if (flgSplitterMoving) {
                return;
            }
            flgSplitterMoving = true;
            try {
                // Same propagation as scBaseMoved, run while the splitter is still being dragged.
                if (uc != ucfCh1) ucfCh1.scBase.SplitterDistance = splitX;
                if (uc != ucfCh2) ucfCh2.scBase.SplitterDistance = splitX;
                if (uc != ucfCenter) ucfCenter.scBase.SplitterDistance = splitX;
            } catch (Exception) {
            }
            flgSplitterMoving = false;
        }

        /// <summary>
        /// グラフデータソース
        /// </summary>
        /// <returns></returns>
        public List<KeyValuePair<GraphMode, string>> GetSpeAna1DataSource() {
            // A new list is built on each call, pairing each mode with its display label; this one
            // offers the pie chart and the two time-series modes.
            return new List<KeyValuePair<GraphMode, string>>() {
                new KeyValuePair<GraphMode,string>(GraphMode.ePieChart,"円グラフ"),
                new KeyValuePair<GraphMode,string>(GraphMode.eDepthBar,"時系列 (棒)"),
                new KeyValuePair<GraphMode,string>(GraphMode.eDepthLine,"時系列 (線)")
            };
        }

        /// <summary>
        /// グラフデータソース
        /// </summary>
        /// <returns></returns>
        public List<KeyValuePair<GraphMode, string>> GetSpeAna2DataSource() {
            // The second analysis list swaps the pie chart for the time-of-day barometer.
            return new List<KeyValuePair<GraphMode, string>>() {
                new KeyValuePair<GraphMode,string>(GraphMode.eBarom,"時間帯別"),
                new KeyValuePair<GraphMode,string>(GraphMode.eDepthBar,"時系列 (棒)"),
                new KeyValuePair<GraphMode,string>(GraphMode.eDepthLine,"時系列 (線)")
            };
        }
        /// <summary>
        /// グラフデータソース
        /// </summary>
        /// <returns></returns>
        public List<KeyValuePair<GraphMode, string>> GetFFTDataSource() {
            // Offers the 2D and 3D FFT modes, each per 1 Hz or per band.
            return new List<KeyValuePair<GraphMode, string>>() {
                new KeyValuePair<GraphMode,string>(GraphMode.eLines,"2D (1Hz毎)"),
                new KeyValuePair<GraphMode,string>(GraphMode.eLinesBand,"2D (帯域毎)"),
                new KeyValuePair<GraphMode,string>(GraphMode.eLine3D,"3D (1Hz毎)"),
                new KeyValuePair<GraphMode,string>(GraphMode.eLine3DBand,"3D (帯域毎)")
            };
        }
        // -------------------------------------------------------------------------------
        public void SetPerspective(float value) {
            // These setters forward only to the two channel views; the center view is set directly
            // in the Shown handler.
            ucfCh1.SetPerspective(value);
            ucfCh2.SetPerspective(value);
        }
        // -------------------------------------------------------------------------------
        public void SetWavePaint(bool flg) {
            ucfCh1.SetWavePaint(flg);
            ucfCh2.SetWavePaint(flg);
        }
        // -------------------------------------------------------------------------------
        public void SetSpeAna(int index, GraphMode mode) {
            ucfCh1.SetSpeAna(index, mode);
            ucfCh2.SetSpeAna(index, mode);
        }
        // -------------------------------------------------------------------------------
        public void SetFFTGraphMode(GraphMode mode) {
            ucfCh1.SetFFTGraphMode(mode);
            ucfCh2.SetFFTGraphMode(mode);
        }

        private void NUDMircoVolt_ValueChanged(object sender, EventArgs e) {
            // Fires for user edits and for auto-scaling changes made in the tick handler.
            SetFFTValueRange();
        }
        // -------------------------------------------------------------------------------
        private void SetFFTValueRange() {
            // The decimal μV value is passed as a float to both channel views, visible or not.
            ucfCh1.SetFFTValueRange((float)NUDMircoVolt.Value);
            ucfCh2.SetFFTValueRange((float)NUDMircoVolt.Value);
        }

        // バージョン情報
        private void tsmiAbout_Click(object sender, EventArgs e) {
            // The about box is shown modally and disposed when the using block ends.
            using (AboutBox dlg = new AboutBox()) {
                dlg.ShowDialog();
            }
        }
    }
}
