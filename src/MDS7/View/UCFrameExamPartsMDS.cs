/*
 * Shows one channel of a measurement as a set of graphs, one ClassDXGraph per PictureBox, held in
 * _dxg under a string key. Init must run first: it builds every graph and sets _inited, and most
 * public setters do nothing until then. InitUI then binds the ClassMeasure's tick stacks to the
 * graphs and fixes the stage boundaries. During playback TimerFreq is called with the current
 * msec. On each call it moves the scroll window, redraws the Main and spectrum graphs, and redraws
 * one Sub graph and one or two barometer graphs in rotation. Scrolling, splitter drags and mouse
 * drags on the Sub graphs are passed to the parent form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MDS7.Lib;
using MDS7.Model;
using Extensions;

namespace MDS7.View
{
    public partial class UCFrameExamPartsMDS : UCFrameExam
    {
        #region 変数定義

        /// <summary>
        /// Set only at the end of Init. Until then _dxg is empty, so the guarded public methods
        /// return early instead of failing on a key lookup.
        /// </summary>
        private bool _inited = false;
        private int _mds7Ch;
        /// <summary>
        /// Null until SetParentForm runs. hsbMain_ValueChanged checks for null, but the splitter
        /// and mouse handlers call it directly, so it must be set before the user can drag
        /// anything.
        /// </summary>
        private FormMainMeasure _frmMain;              // Formクラスとのやり取りに使う

        private List<UCLegendCheckBox> Legend;

        /// <summary>
        /// Filled by Init with eleven entries. Any _dxg[key] lookup made before Init throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, ClassDXGraphBase> _dxg = new Dictionary<string, ClassDXGraphBase>();
        // 測定データ
        private ClassMeasure _measure;

        /// <summary>
        /// Copied from measure.StageMsecs in InitUI. The last element is the full span (msecSpan),
        /// and ResizeSpan reads indices 1 to 3.
        /// </summary>
        private List<long> _stageMsecs = new List<long>();
        private long msecSpan;

        // 遅れ
        private long msecDelayOffset = 200;

        /// <summary>
        /// The order in keySub and keyBarom matters: toggleSub and toggleBarom index into them to
        /// pick which graph TimerFreq redraws on each call.
        /// </summary>
        private string[] keyA = new string[] { "MainA", "SubA" };
        private string[] keyMain = new string[] { "MainA", "MainB", "MainC" };
        private string[] keySub = new string[] { "SubA", "SubB", "SubC" };
        private string[] keySpAna = new string[] { "SpAna1", "SpAna2" };
        private string[] keyBarom = new string[] { "Barom0", "Barom1", "Barom2" };

        /// <summary>
        /// Filled in InitUI: six band stacks ordered from delta to beta, and one stack per FFT bin
        /// from 1 to RAW_FFT_COUNT-1.
        /// </summary>
        private List<ClassTickStack> _stackBands;
        private List<ClassTickStack> _stackHzs;
        private ClassTickStack _stackTopHz;

        /// <summary>
        /// Round-robin positions into keySub and keyBarom, advanced by one on each TimerFreq call.
        /// </summary>
        private int toggleSub;
        private int toggleBarom;

        /// <summary>
        /// While true, TimerFreq keeps the Main window's right edge at the latest msec.
        /// hsbMain_ValueChanged recomputes it whenever the bar moves.
        /// </summary>
        private bool flgAutoScrollMode = true;
        #endregion
        public UCFrameExamPartsMDS()
        {
            InitializeComponent();
        }

        // 初期化：SetParentFormより前に実行されること
        public void Init()
        {
            // 逐次再描画のとき、他のコントロールの描画中に再描画される問題を防ぐ
            // See also https://msdn.microsoft.com/ja-jp/library/system.windows.forms.controlstyles(v=vs.110).aspx#BKMK_OptimizedDoubleBuffering
            this.SetStyle(ControlStyles.Opaque, true);

            // グラフィックの設定
            AddDxg("MainA", pbMainA);
            AddDxg("MainB", pbMainB);
            AddDxg("MainC", pbMainC);
            AddDxg("SubA", pbSubA);
            AddDxg("SubB", pbSubB);
            AddDxg("SubC", pbSubC);
            AddDxg("SpAna1", pbSpAna1);
            AddDxg("SpAna2", pbSpAna2);
            AddDxg("Barom0", pbBarom0);
            AddDxg("Barom1", pbBarom1);
            AddDxg("Barom2", pbBarom2);

            Legend = new List<UCLegendCheckBox>();
            // Replaces the designer text with a two-line message split by CRLF.
            lblFFTThr.Text = "信号が微弱です\r\n装着状態を確認";
            // Set last, so the guarded methods only work once every graph exists.
            _inited = true;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Each graph is disposed in its own try. A failing Dispose does not stop the others,
            // and base.OnHandleDestroyed still runs.
            foreach (var key in _dxg)
                try { key.Value.Dispose(); } catch (Exception) { }
            base.OnHandleDestroyed(e);
        }

        // 親Formを登録：子FormのInit()より前に実行されること
        public void SetParentForm(FormMainMeasure frm) {
            _frmMain = frm;
        }

        public void SetBackColor(Color backcol, int index = 0) {
            // Index 1 recolors the spectrum and barometer graphs and their panel. Any other index
            // recolors the Main and Sub graphs and the panels behind them.
            if (index == 1) {
                foreach (string key in new string[] { "SpAna1", "SpAna2", "Barom0", "Barom1", "Barom2" })
                    _dxg[key].SetBackColor(backcol);
                scSpeAnaMDSDetail.Panel1.BackColor = backcol;
                return;
            }
            foreach (string key in new string[] { "MainA", "MainB", "MainC", "SubA", "SubB", "SubC" })
                _dxg[key].SetBackColor(backcol);
            scMainTop.Panel1.BackColor = backcol;
            scSubTop.Panel1.BackColor = backcol;
            scGraphMain.Panel2.BackColor = backcol;
            scGraphSub.Panel2.BackColor = backcol;
        }


        public void SetFFTValueRange(float rangeMax)
        {
            if (!_inited)
                return;

            var list = MakeGauge(0, rangeMax);
            foreach (var key in new string[] { "MainB", "SubB", "SpAna1", "SpAna2" })
            {
                // Leaves headroom above the peak and a strip below zero. With rangeMax 100 the
                // bounds passed are 110 and -6, while the gauge from MakeGauge(0, 100) runs 0, 20,
                // …, 100.
                _dxg[key].SetValueRange(rangeMax * (1 + 0.1f), rangeMax * -0.06F);
                _dxg[key].SetGaugeList(list);
            }
        }

        private void AddLegend(ClassTickStocker stocker, string Code)
        {
            var c = new UCLegendCheckBox();
            c.Init(stocker, Code);
            // pnlLS1 is docked to the top and auto-sized, so each added legend grows the legend
            // column.
            pnlLS1.Controls.Add(c);
        }

        // 再描画用に確保しておく
        private void AddDxg(string key, PictureBox pb) {
            var dxg = new ClassDXGraph();
            dxg.SetTarget(pb);
            _dxg.Add(key, dxg);
        }


        // 各処置の所用時間から幅を決定
        private void ResizeSpan() {
            if (_measure == null)
                return;

            // With fewer than four boundaries there is no Before/After split. Both side labels
            // collapse to width 0, and the Fill-docked During label takes the whole bar.
            if (_stageMsecs.Count() < 4) {
                LblBefore.Width = 0;
                LblAfter.Width = 0;
                return;
            }
            // Widths are in proportion to stage time. With width 568 and StageMsecs {0, 60000,
            // 180000, 240000}, Before = 568*60000/240000 = 142, After = 142, and During fills the
            // 284 left over. The long division throws if msecSpan is 0.
            LblBefore.Width = (int)(PnlStages.Size.Width * _stageMsecs[1] / msecSpan);
            LblAfter.Width = (int)(PnlStages.Size.Width * (_stageMsecs[3] - _stageMsecs[2]) / msecSpan);
        }

        private void PnlStages_Resize(object sender, EventArgs e)
        {
            ResizeSpan();
        }

        // 測定データを登録
        public void InitUI(ClassMeasure measure, int ch)
		{
            _mds7Ch = ch;

            // 測定データ
            _measure = measure;
            btnReportHTML.Enabled = !_measure.IsEmpty;
            var stocker = _measure.Stocker;
            ucBarom.InitUI(ch, measure);

            // Suffix for every stack code, for example ch 1 gives "_CH1".
            string chLabel = "_CH" + ch.ToString();

            // 次の場面を指定する目盛でも使う
            _stageMsecs.Clear();
            _stageMsecs.AddRange(measure.StageMsecs);
            // Last() throws InvalidOperationException if the measure has no stage boundaries.
            msecSpan = _stageMsecs.Last();
            ResizeSpan();

            _stackBands = new List<ClassTickStack>();
            foreach (string key in new string[] { "MDS_FFT_DELTA", "MDS_FFT_THETA", "MDS_FFT_ALPHA_L",
                    "MDS_FFT_ALPHA_M", "MDS_FFT_ALPHA_H", "MDS_FFT_BETA"})
                _stackBands.Add(stocker.GetStack(key + chLabel));

            _stackHzs = new List<ClassTickStack>();
            // Starts at bin 1 and uses two-digit names, so ch 1 gives MDS_FFT_01HZ_CH1 up to
            // RAW_FFT_COUNT-1.
            for (int ihz = 1; ihz < TDeviceMDS7.RAW_FFT_COUNT; ihz++)
                _stackHzs.Add(stocker.GetStack("MDS_FFT_" + ihz.ToString("D2") + "HZ" + chLabel));

            // グラフへ場面の境を伝える
            foreach (var p in _dxg) {
                // Each graph gets the stage lines and is cleared before this measure's stacks are
                // attached.
                p.Value.SetMsecLine(_stageMsecs);
                p.Value.ClearData();
            }

            foreach (var Code in new string[] {"MDS_RAWEEG",
                    "MDS_FFT_BETA", "MDS_FFT_ALPHA_H",
                    "MDS_FFT_ALPHA_M", "MDS_FFT_ALPHA_L",
                    "MDS_FFT_THETA", "MDS_FFT_DELTA" })
            {
                AddLegend(stocker, Code + chLabel);
            }

            // MainA and SubA draw the same raw EEG stack. They differ only in the time window
            // TimerFreq gives them.
            foreach (string key in keyA) {
                var stack = stocker.GetStack("MDS_RAWEEG" + chLabel);
                _dxg[key].AddWave(stack);
            }

            foreach (var key in new string[] { "MainC", "SubC" })
            {
                // The C graphs use a fixed 0 to 2 scale with a reference line at 1, and stack two
                // block series on it.
                _dxg[key].SetValueRange(0, 2);
                _dxg[key].SetValueLine(new double[] { 1 });
                // MDS_ATTEN_HZ_CH1/2：0-1のブロック。 MDS_TOPFQ_BAND_CH1/2：0/0.5/1/1.5/2
                _dxg[key].AddBlock(stocker.GetStack("MDS_TOPFQ_BAND" + chLabel));
                _dxg[key].AddBlock(stocker.GetStack("MDS_ATTEN_HZ" + chLabel));
            }
            // 音周波数
            _stackTopHz = stocker.GetStack("MDS_TOPFQ_HZ" + chLabel);

            _dxg["SpAna1"].SetWaveList(_stackBands);
            _dxg["SpAna2"].SetWaveList(_stackHzs);

            // The B graphs start on the per-Hz stacks. SetFFTGraphMode can switch them to the band
            // stacks.
            _dxg["MainB"].SetWaveList(_stackHzs);
            _dxg["SubB"].SetWaveList(_stackHzs);

            _dxg["MainA"].SetDrawMsecText(true);
            _dxg["MainB"].SetDrawMsecText(true);
            _dxg["SubA"].SetDrawMsecText(true);
            _dxg["SubB"].SetDrawMsecText(true);

            foreach (string key in keyMain)
                _dxg[key].SetLineWidth(2.3f);
            // The Sub graphs always span the whole recording. TimerFreq only moves a box over
            // them, while the Main graphs scroll.
            foreach (string key in keySub) 
                _dxg[key].SetMSecRange(0, msecSpan);
            // Barometorは、流石に４ブロック必要はない
            foreach (string key in keyBarom) {
                // Collapses each barometer to a single instant at the end. The loop below then
                // widens as many as there are stages.
                _dxg[key].SetMSecRange(msecSpan, msecSpan);
                _dxg[key].AddBlock(stocker.GetStack("MDS_TOPFQ_BAND" + chLabel));
                _dxg[key].DrawType = ClassDXGraphBase.eDrawType.ePieChart;
            }
            // Each Barom graph is narrowed to one stage: Barom i spans StageMsecs[i] to
            // StageMsecs[i+1]. With StageMsecs {0, 60000, 180000, 240000}, Barom1 covers
            // 60000..180000. The loop stops at Count-1 and at the number of stage names, so at most
            // the three graphs Barom0..Barom2 are set.
            for (int istg = Math.Min(_stageMsecs.Count() - 1, measure.StageNames.Count()), i = 0; i < istg; i++)
                _dxg["Barom" + i].SetMSecRange(_stageMsecs[i], _stageMsecs[i + 1]);

            _dxg["SpAna1"].DrawType = ClassDXGraphBase.eDrawType.ePieChart;
            _dxg["SpAna2"].DrawType = ClassDXGraphBase.eDrawType.eDepthBar;

            string caption = "Ch" + ch.ToString();
            _dxg["MainA"].AddFixedCaption(caption + " : RealTime");
            _dxg["SubA"].AddFixedCaption(caption + " : RAW EEG");
            _dxg["SubB"].AddFixedCaption(caption + " : Power Spectrum");
            _dxg["SubC"].AddFixedCaption(caption + " : BAND Spectrum");
            _dxg["SubC"].AddFixedCaption(caption + " : 10 & 7.8Hz Sign");

            // Must follow the _measure assignment above, because it reads _measure.Config.
            SetEEGValueRange();
		}

        public void SetEEGValueRange()
        {
            // 各処置共通 EEGを測定日から、測定日のEEGMaxを調べ表示帯の最大最小を決める
            float v = ((float)TDeviceMDS7.EEGMaxValueCalc(_measure.Config.MDS7.AmpGain)) * 1.05F;
            // The gauge is symmetric about zero. For v = 105 it yields ticks -100, -50, 0, 50, 100
            // (see MakeGauge).
            var list = MakeGauge(-v, v);
            foreach (string key in  keyA) {
                _dxg[key].SetValueRange(v, -v);
                _dxg[key].SetGaugeList(list);
            }
        }

        // キャプチャ開始前
        public override void CaptureStart()
        {
            if (!_inited)
                return;
            //解析表の移行ボタンを不許可にする
            btnReportHTML.Enabled = false;
            // The EEG scale is recomputed from the current gain setting at every capture start.
            SetEEGValueRange();
        }

        // キャプチャー停止後
        public override void CaptureStop() {
            //解析表移行ボタンを許可する
            btnReportHTML.Enabled = !_measure.IsEmpty;
        }

        // 動画再生時
        public void TimerFreq(long msec, bool flgRec)
        {
            if (!_inited)
                return;
            ucBarom.TimerFreq(msec);
            // Keeps the window from starting beyond msec - LargeChange. With LargeChange 20000 and
            // msec 50000, any Value above 30000 is pulled back to 30000, and auto-scroll is turned
            // back on.
            if (hsbMain.Value > msec - hsbMain.LargeChange)
            {
                hsbMain.SetValue((int)(msec - hsbMain.LargeChange));
                flgAutoScrollMode = true;
            }

            // Minimum is -LargeChange, so early in a recording the window starts before zero. At
            // msec 5000 auto-scroll sets Value -15000, showing -15000 to 5000.
            hsbMain.Maximum = (int)msec;
            if (flgAutoScrollMode)
                hsbMain.SetValue(hsbMain.Maximum - hsbMain.LargeChange);

            long msecPC = hsbMain.Value;
            foreach (string key in keyMain)
            {
                var graph = _dxg[key];
                // Each Main graph shows [Value, Value+LargeChange], and the limit stops drawing at
                // the current msec.
                graph.SetMSecRange(msecPC, msecPC + hsbMain.LargeChange);
                graph.SetMSecLimit(msec);
                graph.AsyncWork();
            }
            foreach (string key in keySpAna)
            {
                var graph = _dxg[key];
                // The spectrum graphs show the 20 seconds ending 200 ms before now. At msec 60000
                // that is 39800 to 59800.
                graph.SetMSecRange(msec - 20000 - msecDelayOffset, msec - msecDelayOffset);
                graph.SetMSecLimit(msec - msecDelayOffset);
                graph.AsyncWork();
            }

            {
                // Only one Sub graph is redrawn per call, cycling SubA, SubB, SubC, so each one
                // refreshes every third call. Its box marks the Main window.
                var graph = _dxg[keySub[toggleSub]];
                graph.SetMSecBox(msecPC, msecPC + hsbMain.LargeChange);
                graph.SetMSecLimit(msec);
                graph.AsyncWork();
            }
            toggleSub = (toggleSub + 1) % keySub.Count();

            {
                // Barometorは加算のみ、0.2秒遅らせて激しい点滅を防ぐ
                string key = "Barom";
                // The current stage's barometer is redrawn on every call if a graph with that
                // index exists. One more barometer is redrawn in rotation, so each of the three
                // refreshes at least every third call.
                int istg = _measure.GetStageByMsec(msec);
                key += istg.ToString();
                if (_dxg.ContainsKey(key))
                {
                    var graph = _dxg[key];
                    graph.SetMSecLimit(msec - msecDelayOffset);
                    graph.AsyncWork();
                }
                if (key != keyBarom[toggleBarom])
                {
                    key = keyBarom[toggleBarom];
                    var graph = _dxg[key];
                    graph.SetMSecLimit(msec - msecDelayOffset);
                    graph.AsyncWork();
                }
                toggleBarom = (toggleBarom + 1) % keyBarom.Count();
            }

            // The weak-signal warning shows only while recording and the latest top-frequency tick
            // is not enabled.
            if (!flgRec || _stackTopHz.GetTickLatest().enabled)
                lblFFTThr.Visible = false;
            else
                lblFFTThr.Visible = true;
        }


        // 目測表示用の目盛作成
        private List<KeyValuePair<double, string>> MakeGauge(float vMin, float vMax)
        {
            // Picks the first step from the list that gives at most 8 intervals, and falls back to
            // 1000. For -105 to 105 the span is 210: 210/20 = 10.5 fails and 210/50 = 4.2 passes,
            // so the step is 50. The start (int)(-105/50)*50 = -100 is truncated toward zero.
            const int SPAN = 8;
            float interval = 1000;
            foreach (var d in new int[] { 1, 2, 5, 10, 20, 50, 100, 200, 500 })
            {
                if ((vMax - vMin) / d <= SPAN) {
                    interval = d;
                    break;
                }
            }

            var list = new List<KeyValuePair<double, string>>();
            for (var v = (int)(vMin / interval) * interval; v <= vMax; v += interval)
                list.Add(new KeyValuePair<double, string>(v, v.ToString()));
            return list;
        }

        private void btnVisibleBarom_Click(object sender, EventArgs e)
        {
            SetBaromVisible(!tlpBarom.Visible);
        }

        public void SetBaromVisible(bool flg)
        {
            // The three barometers and pbSpAna2 take turns in the lower panel. Whichever is shown
            // is docked to Fill, and the other is hidden.
            if (flg)
            { // 3つ並べる
                pbSpAna2.Visible = false;
                tlpBarom.Dock = DockStyle.Fill;
                tlpBarom.Visible = true;
            }
            else
            { 
                tlpBarom.Visible = false;
                pbSpAna2.Dock = DockStyle.Fill;
                pbSpAna2.Visible = true;
            }
        }

        public void SetVisibleDGV(bool flg)
        {
            ucBarom.Visible = flg;
        }

        private void CBVisibleDGV_CheckedChanged(object sender, EventArgs e)
        {
        }

        public void SetPerspective(float value) {
            if (!_inited)
                return;
            _dxg["MainB"].SetPerspective(value);
            _dxg["SubB"].SetPerspective(value);
        }

        public void SetWavePaint(bool flg) {
            if (!_inited)
                return;
            _dxg["MainB"].SetWavePaint(flg);
            _dxg["SubB"].SetWavePaint(flg);
        }

        public void SetFFTGraphMode(FormMainMeasure.GraphMode mode) {
            if (!_inited)
                return;
            ClassDXGraphBase.eDrawType draw;
            // eLine3D and eLine3DBand draw in 3D, and every other mode draws flat lines.
            // Separately, eLines and eLine3D use the per-Hz stacks, and every other mode uses the
            // band stacks.
            if (FormMainMeasure.GraphMode.eLine3D == mode || FormMainMeasure.GraphMode.eLine3DBand == mode)
                draw = ClassDXGraphBase.eDrawType.eLine3D;
            else
                draw = ClassDXGraphBase.eDrawType.eLines;

            if (FormMainMeasure.GraphMode.eLines == mode || FormMainMeasure.GraphMode.eLine3D == mode)
            {
                _dxg["MainB"].SetWaveList(_stackHzs);
                _dxg["SubB"].SetWaveList(_stackHzs);
            }
            else
            {
                _dxg["MainB"].SetWaveList(_stackBands);
                _dxg["SubB"].SetWaveList(_stackBands);
            }

            _dxg["MainB"].DrawType = draw;
            _dxg["SubB"].DrawType = draw;
        }

        public void SetSpeAna(int index, FormMainMeasure.GraphMode mode) {
            if (!_inited)
                return;

            ClassDXGraphBase.eDrawType draw;
            // eBarom only shows the barometers and returns, leaving both draw types as they were.
            switch (mode) {
                case FormMainMeasure.GraphMode.eLines:          draw = ClassDXGraphBase.eDrawType.eLines; break;
                case FormMainMeasure.GraphMode.eLine3D:         draw = ClassDXGraphBase.eDrawType.eLine3D; break;
                case FormMainMeasure.GraphMode.ePieChart:       draw = ClassDXGraphBase.eDrawType.ePieChart; break;
                case FormMainMeasure.GraphMode.eDepthBar:       draw = ClassDXGraphBase.eDrawType.eDepthBar; break;
                case FormMainMeasure.GraphMode.eDepthLine:      draw = ClassDXGraphBase.eDrawType.eDepthLine; break;
                case FormMainMeasure.GraphMode.eBarom:          SetBaromVisible(true); return;
                default:                                        draw = ClassDXGraphBase.eDrawType.eLines; break;
            }

            // Index 1 selects SpAna1 and any other value selects SpAna2. Only index 2 also swaps
            // the barometers out so SpAna2 is visible.
            string key = (1 == index) ? "SpAna1" : "SpAna2";
            _dxg[key].DrawType = draw;
            if (2 == index)
                SetBaromVisible(false);
        }

        // 再生シークバー：手動で変更されたときと、移動範囲が変更されたとき
        private void hsbMain_ValueChanged(object sender, EventArgs e) {
            // Auto-scroll stays on while Value is within one SmallChange of the end. With Maximum
            // 60000, LargeChange 20000 and SmallChange 1000, that means Value above 39000.
            flgAutoScrollMode = hsbMain.Value > hsbMain.Maximum - hsbMain.LargeChange - hsbMain.SmallChange;
            if (_frmMain == null)
                return;
            _frmMain.SetMainScroll(hsbMain.Value, hsbMain.LargeChange);
        }

        public void SetMainScroll(int scroll, int range) {
            hsbMain.LargeChange = range;
            // Minimum follows the window width, so the window can start up to one full width
            // before zero.
            hsbMain.Minimum = -range;
            hsbMain.SetValue(scroll);
        }

        private void pbSubB_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            var pb = (PictureBox)sender;
            // A left-button drag maps the X position across the whole recording. With LastMsec
            // 240000, X 284 and width 568 this gives 120000, which is sent with range 0.
            _frmMain.SetMainScroll((int)(_measure.LastMsec * e.X / pb.Width), 0);
        }

        // 画面の大きさが変わったときに、0.2秒だけ待って
        // 再レイアウトを実行する
        protected override void OnResize(EventArgs e) {
            // Each resize restarts a 200 ms timer, so the layout pass runs once, after resizing
            // has paused.
            timerResize.Stop();
            timerResize.Interval = 200;
            timerResize.Start();
        }

        private void UCFrameExamPartsMDS_Resize(object sender, EventArgs e)
        {
            timerResize.Stop();
            timerResize.Interval = 200;
            timerResize.Start();
        }

        private void timerResize_Tick(object sender, EventArgs e)
        {
            // リサイズタイマーのタイマー停止，リサイズ終了の合図
            timerResize.Stop();

            // 再表示し再レイアウトする
            this.PerformLayout();
        }

        private void scMain_SplitterMoving(object sender, SplitterCancelEventArgs e) {
            // The parent form receives this control and the new X position.
            _frmMain.scMainMoving(this, e.SplitX);
        }

        private void scBase_SplitterMoving(object sender, SplitterCancelEventArgs e) {
            _frmMain.scBaseMoving(this, e.SplitX);
        }

        private void scMainTop_SplitterMoving(object sender, SplitterCancelEventArgs e) {
            // The top splitters of the Main and Sub columns copy each other's position, so their
            // rows stay aligned.
            scSubTop.SplitterDistance = e.SplitY;
        }
        private void scSubTop_SplitterMoving(object sender, SplitterCancelEventArgs e) {
            scMainTop.SplitterDistance = e.SplitY;
        }

        private void scGraphMain_SplitterMoving(object sender, SplitterCancelEventArgs e) {
            // Same mirroring for the inner graph splitters, keeping the C and B rows level across
            // both columns.
            scGraphSub.SplitterDistance = e.SplitY;
        }
        private void scGraphSub_SplitterMoving(object sender, SplitterCancelEventArgs e) {
            scGraphMain.SplitterDistance = e.SplitY;
        }

        private void btnReportHTML_Click(object sender, EventArgs e)
        {
            var form = new FormReportHTML();
            // Opens the evaluation-sheet dialog for this measure and channel.
            form.ExecDialog(_measure, _mds7Ch);
        }
    }
}
