/*
 * Shows a grid with one row per frequency band and, for each measurement stage, three columns:
 * Rate, average and maximum. InitUI must run first. It copies the stage boundaries, gets each
 * band's per-channel stack from the stocker, and builds the caption column plus three columns per
 * stage. TimerFreq is then called with the current time in msec. For each stage it clips the stage
 * window to that time, turns the top-band stack into per-band percentages, and lets each band's
 * DetailData add only the newly arrived samples. CellPainting draws a two-level header over these
 * columns, and Resize keeps the data columns equal in width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MDS7.Lib;
using MDS7.Model;

namespace MDS7.View
{
    /// <summary>
    /// ウェーブ表示統計用のユーザー コントロール
    /// </summary>
    public partial class UCBarom : UserControl
    {
        /// <summary>
        /// The format, text brush and background brush are used only by DrawHeader, which paints
        /// the column headers itself.
        /// </summary>
        private StringFormat _colHeaderFormat;
        private SolidBrush _colHeaderFontBrush;
        private SolidBrush _colHeaderBackBrush;
        /// <summary>
        /// One entry per grid row, in row order. TimerFreq writes band b into row b.
        /// </summary>
        private List<BandData> _bands;
        private ClassMeasure _measure;
        /// <summary>
        /// Copy of the measure's stage boundaries in msec. Stage s runs from entry s to entry s+1.
        /// </summary>
        private List<long> _stageMsecs = new List<long>();
        private int _stageCount;
        /// <summary>
        /// Stack whose value totals are keyed by the same Hz numbers as BandData.Hz. TimerFreq uses
        /// it to compute each band's Rate.
        /// </summary>
        private ClassTickStack stackTopBand;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCBarom()
        {
            InitializeComponent();
            _colHeaderFormat = new StringFormat();
            _colHeaderFormat.Alignment = StringAlignment.Center;
            _colHeaderFormat.LineAlignment = StringAlignment.Center;
            _colHeaderFormat.FormatFlags =
                StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            // The brushes take the header style colours set by the designer, so later changes to
            // that style do not reach the custom-drawn header.
            _colHeaderFontBrush = new SolidBrush(this.DGridView.ColumnHeadersDefaultCellStyle.ForeColor);
            _colHeaderBackBrush = new SolidBrush(this.DGridView.ColumnHeadersDefaultCellStyle.BackColor);
        }

        /// <summary>
        /// FillWeight 1 on every data column makes them share the free width equally. InitUI
        /// overrides these settings for the caption column.
        /// </summary>
        private DataGridViewTextBoxColumn CreateColumn()
        {
            var col = new DataGridViewTextBoxColumn();
            col.ReadOnly = true;
            col.MinimumWidth = 16;
            col.Visible = true;
            col.FillWeight = 1;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            return col;
        }


        /// <summary>
        /// 統計情報の対象チャンネル
        /// </summary>
        public void InitUI(int ch, ClassMeasure measure)
        {
            _measure = measure;
            _stageMsecs.Clear();
            _stageMsecs.AddRange(measure.StageMsecs);
            // StageMsecs holds stage boundaries, so N entries give N-1 stages; e.g. {0, 60000,
            // 120000} gives two stages and seven grid columns. At least one stage of columns is
            // always built, and no more stages than there are stage names, as in the report.
            _stageCount = Math.Max(1, Math.Min(_stageMsecs.Count() - 1, measure.StageNames.Count()));

            // The band list is rebuilt on every call, so old running totals in DetailData are
            // dropped.
            _bands = new List<BandData>();

            var stocker = measure.Stocker;
            var suffix = "_CH" + ch;


            // Stack names carry the channel suffix, e.g. channel 2 gives "MDS_TOPFQ_BAND_CH2".
            stackTopBand = stocker.GetStack("MDS_TOPFQ_BAND" + suffix);

            // The Hz argument is the key looked up in the MakeValueTimes result, and the last
            // argument is the stack that Avg and Max are computed from.
            _bands.Add(new BandData("β", 15, 0xff00ff, stocker.GetStack("MDS_FFT_BETA" + suffix)));
            _bands.Add(new BandData("F α", 12, 0xffff00, stocker.GetStack("MDS_FFT_ALPHA_H" + suffix)));
            _bands.Add(new BandData("M α", 9, 0x00ff00, stocker.GetStack("MDS_FFT_ALPHA_M" + suffix)));
            _bands.Add(new BandData("S α", 7, 0x00ffff, stocker.GetStack("MDS_FFT_ALPHA_L" + suffix)));
            _bands.Add(new BandData("θ", 4, 0x0000ff, stocker.GetStack("MDS_FFT_THETA" + suffix)));

            DGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            DGridView.Columns.Clear();

            // まず見出しの列を用意
            var col = CreateColumn();
            // The caption column keeps a fixed 28 px width instead of taking part in the fill.
            col.Width = 28;
            col.FillWeight = 2f;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            DGridView.Columns.Add(col);
            for (var stage = 0; stage < _stageCount; stage++)
            {
                DGridView.Columns.Add(CreateColumn());
                DGridView.Columns.Add(CreateColumn());
                DGridView.Columns.Add(CreateColumn());
            }

            // Rows.Add returns the new row's index, and that index also picks the band, which
            // keeps row b paired with _bands[b].
            while (DGridView.RowCount < _bands.Count)
            {
                var r = DGridView.Rows.Add();
                DGridView.Rows[r].Cells[0].Value = _bands[r].Caption;
                DGridView.Rows[r].Cells[0].Style.BackColor = _bands[r].BandColor;
                DGridView.Rows[r].Cells[0].Style.ForeColor = ClassCommon.MakeForeColor(_bands[r].BandColor);
                DGridView.Rows[r].Cells[0].Style.WrapMode = DataGridViewTriState.False;
            }

            DGridView.CurrentCell = null; // 初期選択を解除
        }

        /// <summary>
        /// 指定したDataGridViewに、下スクロール時にも有効なヘッダとして、MDSの統計情報表示用の列を用意します。
        /// </summary>
        /// <param name="DGridView"></param>
        public void SetGridParams(DataGridView DGridView, StringFormat colHeaderFormat)
        {
            DGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            DGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            DGridView.ColumnHeadersHeight = 26;

            // datagridview の詳細設定
            DGridView.Columns.Clear();
            while (DGridView.ColumnCount < _stageCount * 3 + 1)
            {
                var col = new DataGridViewTextBoxColumn();
                col.ReadOnly = true;
                col.MinimumWidth = 16;
                col.Visible = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                DGridView.Columns.Add(col);
            }
        }

        /// <summary>
        /// 分析結果の上位周波数にタイマをセットする
        /// </summary>
        /// <param name="msec"></param>
        public void TimerFreq(long msec)
        {
            // At least two boundaries are needed to form one stage window.
            if (2 > _stageMsecs.Count())
                return;

            for(var stage = 0; stage<_stageCount; stage++)
            {
                // The window ends at the earlier of the current time and the stage end. With
                // boundaries {0, 60000, 120000} and msec 90000, stage 0 covers 0–60000 and stage 1
                // covers 60000–90000.
                var rates = stackTopBand.MakeValueTimes(_stageMsecs[stage], Math.Min(msec, _stageMsecs[stage + 1]));
                var t0 = _stageMsecs[stage];
                var t1 = Math.Min(msec, _stageMsecs[stage + 1]);
                // 割合の総和を求める
                long rateSum = 0;
                // The percentages are relative to the total over all keys, including keys that
                // match none of the listed bands.
                foreach (var rate in rates) { rateSum += rate.Value; }

                for(var b=0; b<_bands.Count; b++)
                {
                    long rateH = rates.ContainsKey(_bands[b].Hz) ? rates[_bands[b].Hz] : 0;
                    // Integer arithmetic truncates: rateH 30 of rateSum 120 gives 25. An empty
                    // window gives 0 instead of dividing by zero.
                    _bands[b].stage[stage].Rate = rateSum == 0 ? 0 : (int)(100L * rateH / rateSum);
                    _bands[b].stage[stage].Update(t0, t1, _bands[b].Stack);
                    // Stage s uses columns 3s+1 to 3s+3, so stage 1 fills columns 4, 5 and 6.
                    DGridView.Rows[b].Cells[1 + stage * 3].Value = _bands[b].stage[stage].Rate.ToString();
                    DGridView.Rows[b].Cells[2 + stage * 3].Value = _bands[b].stage[stage].Avg.ToString("F1");
                    DGridView.Rows[b].Cells[3 + stage * 3].Value = _bands[b].stage[stage].Max.ToString("F1");
                }
            }
        }

        /// <summary>
        /// ステージごとの統計情報を記録するクラスです
        /// </summary>
        public class DetailData
        {
            /// <summary>
            /// 画面に表示するデータ値。たとえば割合は 0～100 の値。
            /// </summary>
            public int Rate { get; set; }
            /// <summary>
            /// 平均値。
            /// </summary>
            public float Avg { get; set; }
            /// <summary>
            /// 最大値。
            /// </summary>
            public float Max { get; set; }
            /// <summary>
            /// 最前回のデータまでの位置（ここから続きを処理する）
            /// </summary>
            private int lastidxR;
            /// <summary>
            /// 同上時点での、区間内データの件数
            /// </summary>
            private int sumCount;
            /// <summary>
            /// Running sum and maximum of the enabled samples seen so far, carried between Update
            /// calls so that each call scans only new indices.
            /// </summary>
            private double sumValue;
            private double maxValue;

            /// <summary>
            /// 情報を最新化します
            /// stocker の情報を取り出し、条件を満たす検索して値を再計算します
            /// </summary>
            /// <param name="msec_l"></param>
            /// <param name="msec_r"></param>
            /// <param name="stack"></param>
            public void Update(long msec_l, long msec_r, ClassTickStack stack)
            {
                // Both time bounds are turned into indices of stack.Data. The scan stops before
                // indexR.
                int indexL = stack.GetIndexByMsec(msec_l);
                int indexR = stack.GetIndexByMsec(msec_r);

                // If the window end is now before the last scanned index, the running totals no
                // longer fit the window, so the scan restarts from indexL.
                if (lastidxR > indexR)
                {
                    // 前回より前の時間帯が求められた。始めからやりなおす
                    lastidxR = indexL;
                    sumCount = 0;
                    sumValue = 0;
                    maxValue = 0;
                }
                else
                {
                    // Otherwise the scan continues where it stopped. For example, after indices
                    // 0–9 were scanned, a new indexR of 15 adds only 10–14.
                    lastidxR = Math.Max(indexL, lastidxR);
                }
                
                for(var i = lastidxR; i< indexR; i++)
                {
                    // Disabled samples are skipped and do not count towards the average.
                    if (stack.Data[i].enabled)
                    {
                        sumCount++;
                        sumValue += stack.Data[i].value;
                        maxValue = Math.Max(stack.Data[i].value, maxValue);
                    }
                }
                // Avg is 0 when no enabled sample lies in the window.
                Avg = sumCount == 0 ? 0 : (float)sumValue / sumCount;
                // Because maxValue starts at 0, Max is never below 0.
                Max = (float)maxValue;
                lastidxR = indexR;
            }
        }

        /// <summary>
        /// 周波数帯ごとの情報です
        /// </summary>
        public class BandData
        {
            /// <summary>
            /// 見出し文字列
            /// </summary>
            public string Caption { get; set; }
            /// <summary>
            /// 周波数枠の値
            /// </summary>
            public int Hz { get; set; }
            /// <summary>
            /// 周波数に対応する色
            /// </summary>
            public Color BandColor { get; set; }
            /// <summary>
            /// データを保持している stocker のストック
            /// </summary>
            public ClassTickStack Stack { get; private set; }
            /// <summary>
            /// 各測定ステージでの情報の配列
            /// </summary>
            public List<DetailData> stage { get; private set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="hz"></param>
            /// <param name="color"></param>
            public BandData(string caption, int hz, int color, ClassTickStack stack)
            {
                Caption = caption;
                Hz = hz;
                // Color.FromArgb(int) on a 0xRRGGBB value gives alpha 0, so the alpha is forced
                // back to 255 to make the colour opaque.
                BandColor = Color.FromArgb(255, Color.FromArgb(color));
                Stack = stack;
                stage = new List<DetailData>();
                // Three DetailData slots are created, which TimerFreq indexes by stage number.
                while (3 > stage.Count())
                {
                    stage.Add(new DetailData());
                }
            }
        }

        private void DGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the column header row (RowIndex -1) is custom drawn. Body cells keep the
            // default painting.
            if (0 <= e.RowIndex)
                return; // ヘッダ部分のみを描く
            // Default header painting is suppressed, and the whole two-level header is redrawn
            // every time any header cell paints.
            e.Handled = true; //デフォルトは行わない

            var graph = e.Graphics;

            for (var stage = 0; stage < _stageCount; stage++)
            {
                // The top half holds the stage name across the stage's three columns, and the
                // bottom half labels each column.
                DrawHeader(graph, stage * 3 + 1, 3, 0, _measure.StageNames[stage] );
                DrawHeader(graph, stage * 3 + 1, 1, 1, "Rate");
                DrawHeader(graph, stage * 3 + 2, 1, 1, "Ave");
                DrawHeader(graph, stage * 3 + 3, 1, 1, "Max");
            }
            // The caption column gets blank boxes in both halves so that its header matches the
            // rest.
            DrawHeader(graph, 0, 1, 0, "");
            DrawHeader(graph, 0, 1, 1, "");
        }

        /// <summary>
        /// rowidx 0 draws in the top half of the header and rowidx 1 in the bottom half. len is the
        /// number of columns the box spans, starting at colidx.
        /// </summary>
        private void DrawHeader(Graphics g, int colidx, int len, int rowidx, String caption)
        {
            var i = colidx;
            // A column scrolled out of view has no display rectangle, so a visible column is used
            // as the anchor. X is then moved left by the widths of the skipped columns.
            if (1 < DGridView.DisplayedColumnCount(true))
            {
                i = Math.Max(i, DGridView.FirstDisplayedScrollingColumnIndex + 1);
            }
            var r = DGridView.GetCellDisplayRectangle(i, -1, false);
            // A span that runs past the last column is not drawn.
            if (DGridView.ColumnCount <= colidx + len - 1)
                return;

            var H = DGridView.ColumnHeadersHeight;
            // With a header height of 28, the top box is at y 0 and the bottom box at y 14, each
            // 14 px high.
            r.Y = H * rowidx / 2;
            r.Height = H / 2;
            r.Width = 0;
            for (var c = colidx; c < colidx + len; c++)
            {
                r.Width += DGridView.Columns[c].Width;
                if (c < i)
                {
                    r.X -= DGridView.Columns[c].Width;
                }
            }
            // Inflating by one pixel makes the borders of neighbouring boxes overlap instead of
            // doubling.
            r.Inflate(1, 1);


            g.FillRectangle(_colHeaderBackBrush, r);
            ControlPaint.DrawBorder3D(g, r);
            g.DrawString(caption, DGridView.ColumnHeadersDefaultCellStyle.Font, _colHeaderFontBrush, r, _colHeaderFormat);
        }

        private void DGridView_Resize(object sender, EventArgs e)
        {
            // At least the caption column and one data column must exist.
            if (2 > DGridView.ColumnCount) { return; }

            var W = DGridView.Columns[1].Width;
            var total = W;
            var uneven = false;
            for (var c = 2; c < DGridView.ColumnCount; c++)
            {
                total += DGridView.Columns[c].Width;
                uneven = uneven || W != DGridView.Columns[c].Width;
            }

            if (uneven)
            {
                // Uneven widths are replaced by their integer mean, e.g. 40, 41 and 40 become 40
                // each, and the leftover pixel is dropped.
                W = total / (DGridView.ColumnCount-1);
                for (var c = 1; c < DGridView.ColumnCount; c++)
                {
                    DGridView.Columns[c].Width = W;
                }
            }
        }
    }
}
