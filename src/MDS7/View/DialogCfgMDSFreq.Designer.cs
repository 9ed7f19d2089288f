using MDS7.Model;
using System.Windows.Forms;

namespace MDS7.View
{
    partial class DialogCfgMDSFreq : Form
    {

        private ClassConfig _cfg;

        //フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
        [System.Diagnostics.DebuggerNonUserCode()]

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Windows フォーム デザイナーで必要です。
        private System.ComponentModel.IContainer components;

        //メモ: 以下のプロシージャは Windows フォーム デザイナーで必要です。
        //Windows フォーム デザイナーを使用して変更できます。  
        //コード エディターを使って変更しないでください。
        [System.Diagnostics.DebuggerStepThrough()]

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlMain = new System.Windows.Forms.Panel();
            TB26Hz = new System.Windows.Forms.TrackBar();
            TB25Hz = new System.Windows.Forms.TrackBar();
            TB24Hz = new System.Windows.Forms.TrackBar();
            TB23Hz = new System.Windows.Forms.TrackBar();
            TB22Hz = new System.Windows.Forms.TrackBar();
            TB21Hz = new System.Windows.Forms.TrackBar();
            TB20Hz = new System.Windows.Forms.TrackBar();
            TB19Hz = new System.Windows.Forms.TrackBar();
            TB18Hz = new System.Windows.Forms.TrackBar();
            TB17Hz = new System.Windows.Forms.TrackBar();
            TB16Hz = new System.Windows.Forms.TrackBar();
            TB15Hz = new System.Windows.Forms.TrackBar();
            TB14Hz = new System.Windows.Forms.TrackBar();
            TB13Hz = new System.Windows.Forms.TrackBar();
            TB12Hz = new System.Windows.Forms.TrackBar();
            TB11Hz = new System.Windows.Forms.TrackBar();
            TB10Hz = new System.Windows.Forms.TrackBar();
            TB09Hz = new System.Windows.Forms.TrackBar();
            TB08Hz = new System.Windows.Forms.TrackBar();
            TB07Hz = new System.Windows.Forms.TrackBar();
            TB06Hz = new System.Windows.Forms.TrackBar();
            TB05Hz = new System.Windows.Forms.TrackBar();
            TB04Hz = new System.Windows.Forms.TrackBar();
            TB03Hz = new System.Windows.Forms.TrackBar();
            TB02Hz = new System.Windows.Forms.TrackBar();
            TB01Hz = new System.Windows.Forms.TrackBar();
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            LblRatio0 = new System.Windows.Forms.Label();
            LblRatio1 = new System.Windows.Forms.Label();
            LblRatio2 = new System.Windows.Forms.Label();
            LblRatio3 = new System.Windows.Forms.Label();
            LblRatio4 = new System.Windows.Forms.Label();
            LblRatio5 = new System.Windows.Forms.Label();
            LblRatio7 = new System.Windows.Forms.Label();
            pnlBottom = new System.Windows.Forms.Panel();
            LblVal26 = new System.Windows.Forms.Label();
            LblVal25 = new System.Windows.Forms.Label();
            LblVal24 = new System.Windows.Forms.Label();
            LblVal23 = new System.Windows.Forms.Label();
            LblVal22 = new System.Windows.Forms.Label();
            LblVal21 = new System.Windows.Forms.Label();
            LblVal20 = new System.Windows.Forms.Label();
            LblVal19 = new System.Windows.Forms.Label();
            LblVal18 = new System.Windows.Forms.Label();
            LblVal17 = new System.Windows.Forms.Label();
            LblVal16 = new System.Windows.Forms.Label();
            LblVal15 = new System.Windows.Forms.Label();
            LblVal14 = new System.Windows.Forms.Label();
            LblVal13 = new System.Windows.Forms.Label();
            LblVal12 = new System.Windows.Forms.Label();
            LblVal11 = new System.Windows.Forms.Label();
            LblVal10 = new System.Windows.Forms.Label();
            LblVal09 = new System.Windows.Forms.Label();
            LblVal08 = new System.Windows.Forms.Label();
            LblVal07 = new System.Windows.Forms.Label();
            LblVal06 = new System.Windows.Forms.Label();
            LblVal05 = new System.Windows.Forms.Label();
            LblVal04 = new System.Windows.Forms.Label();
            LblVal03 = new System.Windows.Forms.Label();
            LblVal02 = new System.Windows.Forms.Label();
            LblVal01 = new System.Windows.Forms.Label();
            Panel7 = new System.Windows.Forms.Panel();
            Label82 = new System.Windows.Forms.Label();
            pnlButtons = new System.Windows.Forms.Panel();
            Panel6 = new System.Windows.Forms.Panel();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            ComboAmpGain = new System.Windows.Forms.ComboBox();
            BtnAccept = new System.Windows.Forms.Button();
            BtnCancel = new System.Windows.Forms.Button();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            BtnDefault = new System.Windows.Forms.Button();
            ButtonSaveCustom = new System.Windows.Forms.Button();
            ButtonCustom = new System.Windows.Forms.Button();
            ButtomPresetAlpha2 = new System.Windows.Forms.Button();
            ButtomPresetAlpha1 = new System.Windows.Forms.Button();
            ButtomPresetLC2 = new System.Windows.Forms.Button();
            ButtomPresetLC1 = new System.Windows.Forms.Button();
            ButtomPresetFlat = new System.Windows.Forms.Button();
            pnlHeader = new System.Windows.Forms.Panel();
            Label26Hz = new System.Windows.Forms.Label();
            Label25Hz = new System.Windows.Forms.Label();
            Label24Hz = new System.Windows.Forms.Label();
            Label23Hz = new System.Windows.Forms.Label();
            Label22Hz = new System.Windows.Forms.Label();
            Label21Hz = new System.Windows.Forms.Label();
            Label20Hz = new System.Windows.Forms.Label();
            Label19Hz = new System.Windows.Forms.Label();
            Label18Hz = new System.Windows.Forms.Label();
            Label17Hz = new System.Windows.Forms.Label();
            Label16Hz = new System.Windows.Forms.Label();
            Label15Hz = new System.Windows.Forms.Label();
            Label14Hz = new System.Windows.Forms.Label();
            Label13Hz = new System.Windows.Forms.Label();
            Label12Hz = new System.Windows.Forms.Label();
            Label11Hz = new System.Windows.Forms.Label();
            Label10Hz = new System.Windows.Forms.Label();
            Label09Hz = new System.Windows.Forms.Label();
            Label08Hz = new System.Windows.Forms.Label();
            Label07Hz = new System.Windows.Forms.Label();
            Label06Hz = new System.Windows.Forms.Label();
            Label05Hz = new System.Windows.Forms.Label();
            Label04Hz = new System.Windows.Forms.Label();
            Label03Hz = new System.Windows.Forms.Label();
            Label02Hz = new System.Windows.Forms.Label();
            Label01Hz = new System.Windows.Forms.Label();
            Panel5 = new System.Windows.Forms.Panel();
            Label81 = new System.Windows.Forms.Label();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TB26Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB25Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB24Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB23Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB22Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB21Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB20Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB19Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB18Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB17Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB16Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB15Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB14Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB13Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB12Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB11Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB10Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB09Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB08Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB07Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB06Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB05Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB04Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB03Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB02Hz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TB01Hz).BeginInit();
            this.TableLayoutPanel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.Panel7.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.Panel6.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.Panel5.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.Controls.Add(TB26Hz);
            pnlMain.Controls.Add(TB25Hz);
            pnlMain.Controls.Add(TB24Hz);
            pnlMain.Controls.Add(TB23Hz);
            pnlMain.Controls.Add(TB22Hz);
            pnlMain.Controls.Add(TB21Hz);
            pnlMain.Controls.Add(TB20Hz);
            pnlMain.Controls.Add(TB19Hz);
            pnlMain.Controls.Add(TB18Hz);
            pnlMain.Controls.Add(TB17Hz);
            pnlMain.Controls.Add(TB16Hz);
            pnlMain.Controls.Add(TB15Hz);
            pnlMain.Controls.Add(TB14Hz);
            pnlMain.Controls.Add(TB13Hz);
            pnlMain.Controls.Add(TB12Hz);
            pnlMain.Controls.Add(TB11Hz);
            pnlMain.Controls.Add(TB10Hz);
            pnlMain.Controls.Add(TB09Hz);
            pnlMain.Controls.Add(TB08Hz);
            pnlMain.Controls.Add(TB07Hz);
            pnlMain.Controls.Add(TB06Hz);
            pnlMain.Controls.Add(TB05Hz);
            pnlMain.Controls.Add(TB04Hz);
            pnlMain.Controls.Add(TB03Hz);
            pnlMain.Controls.Add(TB02Hz);
            pnlMain.Controls.Add(TB01Hz);
            pnlMain.Controls.Add(TableLayoutPanel1);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 24);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(726, 323);
            pnlMain.TabIndex = 1;
            // 
            // TB26Hz
            // 
            TB26Hz.AutoSize = false;
            TB26Hz.Dock = DockStyle.Left;
            TB26Hz.Location = new System.Drawing.Point(679, 0);
            TB26Hz.Maximum = 24;
            TB26Hz.Minimum = -24;
            TB26Hz.Name = "TB26Hz";
            TB26Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB26Hz.Size = new System.Drawing.Size(25, 323);
            TB26Hz.TabIndex = 26;
            // 
            // TB25Hz
            // 
            TB25Hz.AutoSize = false;
            TB25Hz.Dock = DockStyle.Left;
            TB25Hz.Location = new System.Drawing.Point(654, 0);
            TB25Hz.Maximum = 24;
            TB25Hz.Minimum = -24;
            TB25Hz.Name = "TB25Hz";
            TB25Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB25Hz.Size = new System.Drawing.Size(25, 323);
            TB25Hz.TabIndex = 25;
            // 
            // TB24Hz
            // 
            TB24Hz.AutoSize = false;
            TB24Hz.Dock = DockStyle.Left;
            TB24Hz.Location = new System.Drawing.Point(629, 0);
            TB24Hz.Maximum = 24;
            TB24Hz.Minimum = -24;
            TB24Hz.Name = "TB24Hz";
            TB24Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB24Hz.Size = new System.Drawing.Size(25, 323);
            TB24Hz.TabIndex = 24;
            // 
            // TB23Hz
            // 
            TB23Hz.AutoSize = false;
            TB23Hz.Dock = DockStyle.Left;
            TB23Hz.Location = new System.Drawing.Point(604, 0);
            TB23Hz.Maximum = 24;
            TB23Hz.Minimum = -24;
            TB23Hz.Name = "TB23Hz";
            TB23Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB23Hz.Size = new System.Drawing.Size(25, 323);
            TB23Hz.TabIndex = 23;
            // 
            // TB22Hz
            // 
            TB22Hz.AutoSize = false;
            TB22Hz.Dock = DockStyle.Left;
            TB22Hz.Location = new System.Drawing.Point(579, 0);
            TB22Hz.Maximum = 24;
            TB22Hz.Minimum = -24;
            TB22Hz.Name = "TB22Hz";
            TB22Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB22Hz.Size = new System.Drawing.Size(25, 323);
            TB22Hz.TabIndex = 22;
            // 
            // TB21Hz
            // 
            TB21Hz.AutoSize = false;
            TB21Hz.Dock = DockStyle.Left;
            TB21Hz.Location = new System.Drawing.Point(554, 0);
            TB21Hz.Maximum = 24;
            TB21Hz.Minimum = -24;
            TB21Hz.Name = "TB21Hz";
            TB21Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB21Hz.Size = new System.Drawing.Size(25, 323);
            TB21Hz.TabIndex = 21;
            // 
            // TB20Hz
            // 
            TB20Hz.AutoSize = false;
            TB20Hz.Dock = DockStyle.Left;
            TB20Hz.Location = new System.Drawing.Point(529, 0);
            TB20Hz.Maximum = 24;
            TB20Hz.Minimum = -24;
            TB20Hz.Name = "TB20Hz";
            TB20Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB20Hz.Size = new System.Drawing.Size(25, 323);
            TB20Hz.TabIndex = 20;
            // 
            // TB19Hz
            // 
            TB19Hz.AutoSize = false;
            TB19Hz.Dock = DockStyle.Left;
            TB19Hz.Location = new System.Drawing.Point(504, 0);
            TB19Hz.Maximum = 24;
            TB19Hz.Minimum = -24;
            TB19Hz.Name = "TB19Hz";
            TB19Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB19Hz.Size = new System.Drawing.Size(25, 323);
            TB19Hz.TabIndex = 19;
            // 
            // TB18Hz
            // 
            TB18Hz.AutoSize = false;
            TB18Hz.Dock = DockStyle.Left;
            TB18Hz.Location = new System.Drawing.Point(479, 0);
            TB18Hz.Maximum = 24;
            TB18Hz.Minimum = -24;
            TB18Hz.Name = "TB18Hz";
            TB18Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB18Hz.Size = new System.Drawing.Size(25, 323);
            TB18Hz.TabIndex = 18;
            // 
            // TB17Hz
            // 
            TB17Hz.AutoSize = false;
            TB17Hz.Dock = DockStyle.Left;
            TB17Hz.Location = new System.Drawing.Point(454, 0);
            TB17Hz.Maximum = 24;
            TB17Hz.Minimum = -24;
            TB17Hz.Name = "TB17Hz";
            TB17Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB17Hz.Size = new System.Drawing.Size(25, 323);
            TB17Hz.TabIndex = 17;
            // 
            // TB16Hz
            // 
            TB16Hz.AutoSize = false;
            TB16Hz.Dock = DockStyle.Left;
            TB16Hz.Location = new System.Drawing.Point(429, 0);
            TB16Hz.Maximum = 24;
            TB16Hz.Minimum = -24;
            TB16Hz.Name = "TB16Hz";
            TB16Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB16Hz.Size = new System.Drawing.Size(25, 323);
            TB16Hz.TabIndex = 16;
            // 
            // TB15Hz
            // 
            TB15Hz.AutoSize = false;
            TB15Hz.Dock = DockStyle.Left;
            TB15Hz.Location = new System.Drawing.Point(404, 0);
            TB15Hz.Maximum = 24;
            TB15Hz.Minimum = -24;
            TB15Hz.Name = "TB15Hz";
            TB15Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB15Hz.Size = new System.Drawing.Size(25, 323);
            TB15Hz.TabIndex = 15;
            // 
            // TB14Hz
            // 
            TB14Hz.AutoSize = false;
            TB14Hz.Dock = DockStyle.Left;
            TB14Hz.Location = new System.Drawing.Point(379, 0);
            TB14Hz.Maximum = 24;
            TB14Hz.Minimum = -24;
            TB14Hz.Name = "TB14Hz";
            TB14Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB14Hz.Size = new System.Drawing.Size(25, 323);
            TB14Hz.TabIndex = 14;
            // 
            // TB13Hz
            // 
            TB13Hz.AutoSize = false;
            TB13Hz.Dock = DockStyle.Left;
            TB13Hz.Location = new System.Drawing.Point(354, 0);
            TB13Hz.Maximum = 24;
            TB13Hz.Minimum = -24;
            TB13Hz.Name = "TB13Hz";
            TB13Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB13Hz.Size = new System.Drawing.Size(25, 323);
            TB13Hz.TabIndex = 13;
            // 
            // TB12Hz
            // 
            TB12Hz.AutoSize = false;
            TB12Hz.Dock = DockStyle.Left;
            TB12Hz.Location = new System.Drawing.Point(329, 0);
            TB12Hz.Maximum = 24;
            TB12Hz.Minimum = -24;
            TB12Hz.Name = "TB12Hz";
            TB12Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB12Hz.Size = new System.Drawing.Size(25, 323);
            TB12Hz.TabIndex = 12;
            // 
            // TB11Hz
            // 
            TB11Hz.AutoSize = false;
            TB11Hz.Dock = DockStyle.Left;
            TB11Hz.Location = new System.Drawing.Point(304, 0);
            TB11Hz.Maximum = 24;
            TB11Hz.Minimum = -24;
            TB11Hz.Name = "TB11Hz";
            TB11Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB11Hz.Size = new System.Drawing.Size(25, 323);
            TB11Hz.TabIndex = 11;
            // 
            // TB10Hz
            // 
            TB10Hz.AutoSize = false;
            TB10Hz.Dock = DockStyle.Left;
            TB10Hz.Location = new System.Drawing.Point(279, 0);
            TB10Hz.Maximum = 24;
            TB10Hz.Minimum = -24;
            TB10Hz.Name = "TB10Hz";
            TB10Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB10Hz.Size = new System.Drawing.Size(25, 323);
            TB10Hz.TabIndex = 10;
            // 
            // TB09Hz
            // 
            TB09Hz.AutoSize = false;
            TB09Hz.Dock = DockStyle.Left;
            TB09Hz.Location = new System.Drawing.Point(254, 0);
            TB09Hz.Maximum = 24;
            TB09Hz.Minimum = -24;
            TB09Hz.Name = "TB09Hz";
            TB09Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB09Hz.Size = new System.Drawing.Size(25, 323);
            TB09Hz.TabIndex = 9;
            // 
            // TB08Hz
            // 
            TB08Hz.AutoSize = false;
            TB08Hz.Dock = DockStyle.Left;
            TB08Hz.Location = new System.Drawing.Point(229, 0);
            TB08Hz.Maximum = 24;
            TB08Hz.Minimum = -24;
            TB08Hz.Name = "TB08Hz";
            TB08Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB08Hz.Size = new System.Drawing.Size(25, 323);
            TB08Hz.TabIndex = 8;
            // 
            // TB07Hz
            // 
            TB07Hz.AutoSize = false;
            TB07Hz.Dock = DockStyle.Left;
            TB07Hz.Location = new System.Drawing.Point(204, 0);
            TB07Hz.Maximum = 24;
            TB07Hz.Minimum = -24;
            TB07Hz.Name = "TB07Hz";
            TB07Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB07Hz.Size = new System.Drawing.Size(25, 323);
            TB07Hz.TabIndex = 7;
            // 
            // TB06Hz
            // 
            TB06Hz.AutoSize = false;
            TB06Hz.Dock = DockStyle.Left;
            TB06Hz.Location = new System.Drawing.Point(179, 0);
            TB06Hz.Maximum = 24;
            TB06Hz.Minimum = -24;
            TB06Hz.Name = "TB06Hz";
            TB06Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB06Hz.Size = new System.Drawing.Size(25, 323);
            TB06Hz.TabIndex = 6;
            // 
            // TB05Hz
            // 
            TB05Hz.AutoSize = false;
            TB05Hz.Dock = DockStyle.Left;
            TB05Hz.Location = new System.Drawing.Point(154, 0);
            TB05Hz.Maximum = 24;
            TB05Hz.Minimum = -24;
            TB05Hz.Name = "TB05Hz";
            TB05Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB05Hz.Size = new System.Drawing.Size(25, 323);
            TB05Hz.TabIndex = 5;
            // 
            // TB04Hz
            // 
            TB04Hz.AutoSize = false;
            TB04Hz.Dock = DockStyle.Left;
            TB04Hz.Location = new System.Drawing.Point(129, 0);
            TB04Hz.Maximum = 24;
            TB04Hz.Minimum = -24;
            TB04Hz.Name = "TB04Hz";
            TB04Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB04Hz.Size = new System.Drawing.Size(25, 323);
            TB04Hz.TabIndex = 4;
            // 
            // TB03Hz
            // 
            TB03Hz.AutoSize = false;
            TB03Hz.Dock = DockStyle.Left;
            TB03Hz.Location = new System.Drawing.Point(104, 0);
            TB03Hz.Maximum = 24;
            TB03Hz.Minimum = -24;
            TB03Hz.Name = "TB03Hz";
            TB03Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB03Hz.Size = new System.Drawing.Size(25, 323);
            TB03Hz.TabIndex = 3;
            // 
            // TB02Hz
            // 
            TB02Hz.AutoSize = false;
            TB02Hz.Dock = DockStyle.Left;
            TB02Hz.Location = new System.Drawing.Point(79, 0);
            TB02Hz.Maximum = 24;
            TB02Hz.Minimum = -24;
            TB02Hz.Name = "TB02Hz";
            TB02Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB02Hz.Size = new System.Drawing.Size(25, 323);
            TB02Hz.TabIndex = 2;
            // 
            // TB01Hz
            // 
            TB01Hz.AutoSize = false;
            TB01Hz.Dock = DockStyle.Left;
            TB01Hz.Location = new System.Drawing.Point(54, 0);
            TB01Hz.Maximum = 24;
            TB01Hz.Minimum = -24;
            TB01Hz.Name = "TB01Hz";
            TB01Hz.Orientation = System.Windows.Forms.Orientation.Vertical;
            TB01Hz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TB01Hz.Size = new System.Drawing.Size(25, 323);
            TB01Hz.TabIndex = 1;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 1;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            TableLayoutPanel1.Controls.Add(LblRatio0, 0, 0);
            TableLayoutPanel1.Controls.Add(LblRatio1, 0, 1);
            TableLayoutPanel1.Controls.Add(LblRatio2, 0, 2);
            TableLayoutPanel1.Controls.Add(LblRatio3, 0, 3);
            TableLayoutPanel1.Controls.Add(LblRatio4, 0, 4);
            TableLayoutPanel1.Controls.Add(LblRatio5, 0, 5);
            TableLayoutPanel1.Controls.Add(LblRatio7, 0, 6);
            TableLayoutPanel1.Dock = DockStyle.Left;
            TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 7;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0f));
            TableLayoutPanel1.Size = new System.Drawing.Size(54, 323);
            TableLayoutPanel1.TabIndex = 41;
            // 
            // LblRatio0
            // 
            LblRatio0.AutoSize = true;
            LblRatio0.Dock = DockStyle.Fill;
            LblRatio0.Location = new System.Drawing.Point(3, 0);
            LblRatio0.Name = "LblRatio0";
            LblRatio0.Size = new System.Drawing.Size(48, 32);
            LblRatio0.TabIndex = 0;
            LblRatio0.Text = "x64";
            LblRatio0.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LblRatio1
            // 
            LblRatio1.AutoSize = true;
            LblRatio1.Dock = DockStyle.Fill;
            LblRatio1.Location = new System.Drawing.Point(3, 32);
            LblRatio1.Name = "LblRatio1";
            LblRatio1.Size = new System.Drawing.Size(48, 51);
            LblRatio1.TabIndex = 1;
            LblRatio1.Text = "x16";
            LblRatio1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblRatio2
            // 
            LblRatio2.AutoSize = true;
            LblRatio2.Dock = DockStyle.Fill;
            LblRatio2.Location = new System.Drawing.Point(3, 83);
            LblRatio2.Name = "LblRatio2";
            LblRatio2.Size = new System.Drawing.Size(48, 51);
            LblRatio2.TabIndex = 2;
            LblRatio2.Text = "x4";
            LblRatio2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblRatio3
            // 
            LblRatio3.AutoSize = true;
            LblRatio3.Dock = DockStyle.Fill;
            LblRatio3.Location = new System.Drawing.Point(3, 134);
            LblRatio3.Name = "LblRatio3";
            LblRatio3.Size = new System.Drawing.Size(48, 51);
            LblRatio3.TabIndex = 3;
            LblRatio3.Text = "x1";
            LblRatio3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblRatio4
            // 
            LblRatio4.AutoSize = true;
            LblRatio4.Dock = DockStyle.Fill;
            LblRatio4.Location = new System.Drawing.Point(3, 185);
            LblRatio4.Name = "LblRatio4";
            LblRatio4.Size = new System.Drawing.Size(48, 51);
            LblRatio4.TabIndex = 4;
            LblRatio4.Text = "1/4";
            LblRatio4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblRatio5
            // 
            LblRatio5.AutoSize = true;
            LblRatio5.Dock = DockStyle.Fill;
            LblRatio5.Location = new System.Drawing.Point(3, 236);
            LblRatio5.Name = "LblRatio5";
            LblRatio5.Size = new System.Drawing.Size(48, 51);
            LblRatio5.TabIndex = 5;
            LblRatio5.Text = "1/16";
            LblRatio5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblRatio7
            // 
            LblRatio7.AutoSize = true;
            LblRatio7.Dock = DockStyle.Fill;
            LblRatio7.Location = new System.Drawing.Point(3, 287);
            LblRatio7.Name = "LblRatio7";
            LblRatio7.Size = new System.Drawing.Size(48, 36);
            LblRatio7.TabIndex = 6;
            LblRatio7.Text = "1/64";
            LblRatio7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(LblVal26);
            pnlBottom.Controls.Add(LblVal25);
            pnlBottom.Controls.Add(LblVal24);
            pnlBottom.Controls.Add(LblVal23);
            pnlBottom.Controls.Add(LblVal22);
            pnlBottom.Controls.Add(LblVal21);
            pnlBottom.Controls.Add(LblVal20);
            pnlBottom.Controls.Add(LblVal19);
            pnlBottom.Controls.Add(LblVal18);
            pnlBottom.Controls.Add(LblVal17);
            pnlBottom.Controls.Add(LblVal16);
            pnlBottom.Controls.Add(LblVal15);
            pnlBottom.Controls.Add(LblVal14);
            pnlBottom.Controls.Add(LblVal13);
            pnlBottom.Controls.Add(LblVal12);
            pnlBottom.Controls.Add(LblVal11);
            pnlBottom.Controls.Add(LblVal10);
            pnlBottom.Controls.Add(LblVal09);
            pnlBottom.Controls.Add(LblVal08);
            pnlBottom.Controls.Add(LblVal07);
            pnlBottom.Controls.Add(LblVal06);
            pnlBottom.Controls.Add(LblVal05);
            pnlBottom.Controls.Add(LblVal04);
            pnlBottom.Controls.Add(LblVal03);
            pnlBottom.Controls.Add(LblVal02);
            pnlBottom.Controls.Add(LblVal01);
            pnlBottom.Controls.Add(Panel7);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Font = new System.Drawing.Font("ＭＳ ゴシック", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            pnlBottom.Location = new System.Drawing.Point(0, 347);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new System.Drawing.Size(726, 22);
            pnlBottom.TabIndex = 3;
            // 
            // LblVal26
            // 
            LblVal26.Dock = DockStyle.Left;
            LblVal26.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal26.Location = new System.Drawing.Point(679, 0);
            LblVal26.Name = "LblVal26";
            LblVal26.Size = new System.Drawing.Size(25, 22);
            LblVal26.TabIndex = 66;
            LblVal26.Text = "x1";
            LblVal26.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal25
            // 
            LblVal25.Dock = DockStyle.Left;
            LblVal25.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal25.Location = new System.Drawing.Point(654, 0);
            LblVal25.Name = "LblVal25";
            LblVal25.Size = new System.Drawing.Size(25, 22);
            LblVal25.TabIndex = 65;
            LblVal25.Text = "x1";
            LblVal25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal24
            // 
            LblVal24.Dock = DockStyle.Left;
            LblVal24.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal24.Location = new System.Drawing.Point(629, 0);
            LblVal24.Name = "LblVal24";
            LblVal24.Size = new System.Drawing.Size(25, 22);
            LblVal24.TabIndex = 64;
            LblVal24.Text = "x1";
            LblVal24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal23
            // 
            LblVal23.Dock = DockStyle.Left;
            LblVal23.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal23.Location = new System.Drawing.Point(604, 0);
            LblVal23.Name = "LblVal23";
            LblVal23.Size = new System.Drawing.Size(25, 22);
            LblVal23.TabIndex = 63;
            LblVal23.Text = "x1";
            LblVal23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal22
            // 
            LblVal22.Dock = DockStyle.Left;
            LblVal22.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal22.Location = new System.Drawing.Point(579, 0);
            LblVal22.Name = "LblVal22";
            LblVal22.Size = new System.Drawing.Size(25, 22);
            LblVal22.TabIndex = 62;
            LblVal22.Text = "x1";
            LblVal22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal21
            // 
            LblVal21.Dock = DockStyle.Left;
            LblVal21.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal21.Location = new System.Drawing.Point(554, 0);
            LblVal21.Name = "LblVal21";
            LblVal21.Size = new System.Drawing.Size(25, 22);
            LblVal21.TabIndex = 61;
            LblVal21.Text = "x1";
            LblVal21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal20
            // 
            LblVal20.Dock = DockStyle.Left;
            LblVal20.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal20.Location = new System.Drawing.Point(529, 0);
            LblVal20.Name = "LblVal20";
            LblVal20.Size = new System.Drawing.Size(25, 22);
            LblVal20.TabIndex = 60;
            LblVal20.Text = "x1";
            LblVal20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal19
            // 
            LblVal19.Dock = DockStyle.Left;
            LblVal19.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal19.Location = new System.Drawing.Point(504, 0);
            LblVal19.Name = "LblVal19";
            LblVal19.Size = new System.Drawing.Size(25, 22);
            LblVal19.TabIndex = 59;
            LblVal19.Text = "x1";
            LblVal19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal18
            // 
            LblVal18.Dock = DockStyle.Left;
            LblVal18.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal18.Location = new System.Drawing.Point(479, 0);
            LblVal18.Name = "LblVal18";
            LblVal18.Size = new System.Drawing.Size(25, 22);
            LblVal18.TabIndex = 58;
            LblVal18.Text = "x1";
            LblVal18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal17
            // 
            LblVal17.Dock = DockStyle.Left;
            LblVal17.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal17.Location = new System.Drawing.Point(454, 0);
            LblVal17.Name = "LblVal17";
            LblVal17.Size = new System.Drawing.Size(25, 22);
            LblVal17.TabIndex = 57;
            LblVal17.Text = "x1";
            LblVal17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal16
            // 
            LblVal16.Dock = DockStyle.Left;
            LblVal16.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal16.Location = new System.Drawing.Point(429, 0);
            LblVal16.Name = "LblVal16";
            LblVal16.Size = new System.Drawing.Size(25, 22);
            LblVal16.TabIndex = 56;
            LblVal16.Text = "x1";
            LblVal16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal15
            // 
            LblVal15.Dock = DockStyle.Left;
            LblVal15.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal15.Location = new System.Drawing.Point(404, 0);
            LblVal15.Name = "LblVal15";
            LblVal15.Size = new System.Drawing.Size(25, 22);
            LblVal15.TabIndex = 55;
            LblVal15.Text = "x1";
            LblVal15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal14
            // 
            LblVal14.Dock = DockStyle.Left;
            LblVal14.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal14.Location = new System.Drawing.Point(379, 0);
            LblVal14.Name = "LblVal14";
            LblVal14.Size = new System.Drawing.Size(25, 22);
            LblVal14.TabIndex = 54;
            LblVal14.Text = "x1";
            LblVal14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal13
            // 
            LblVal13.Dock = DockStyle.Left;
            LblVal13.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal13.Location = new System.Drawing.Point(354, 0);
            LblVal13.Name = "LblVal13";
            LblVal13.Size = new System.Drawing.Size(25, 22);
            LblVal13.TabIndex = 53;
            LblVal13.Text = "x1";
            LblVal13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal12
            // 
            LblVal12.Dock = DockStyle.Left;
            LblVal12.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal12.Location = new System.Drawing.Point(329, 0);
            LblVal12.Name = "LblVal12";
            LblVal12.Size = new System.Drawing.Size(25, 22);
            LblVal12.TabIndex = 52;
            LblVal12.Text = "x1";
            LblVal12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal11
            // 
            LblVal11.Dock = DockStyle.Left;
            LblVal11.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal11.Location = new System.Drawing.Point(304, 0);
            LblVal11.Name = "LblVal11";
            LblVal11.Size = new System.Drawing.Size(25, 22);
            LblVal11.TabIndex = 51;
            LblVal11.Text = "x1";
            LblVal11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal10
            // 
            LblVal10.Dock = DockStyle.Left;
            LblVal10.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal10.Location = new System.Drawing.Point(279, 0);
            LblVal10.Name = "LblVal10";
            LblVal10.Size = new System.Drawing.Size(25, 22);
            LblVal10.TabIndex = 50;
            LblVal10.Text = "x1";
            LblVal10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal09
            // 
            LblVal09.Dock = DockStyle.Left;
            LblVal09.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal09.Location = new System.Drawing.Point(254, 0);
            LblVal09.Name = "LblVal09";
            LblVal09.Size = new System.Drawing.Size(25, 22);
            LblVal09.TabIndex = 49;
            LblVal09.Text = "x1";
            LblVal09.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal08
            // 
            LblVal08.Dock = DockStyle.Left;
            LblVal08.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal08.Location = new System.Drawing.Point(229, 0);
            LblVal08.Name = "LblVal08";
            LblVal08.Size = new System.Drawing.Size(25, 22);
            LblVal08.TabIndex = 48;
            LblVal08.Text = "x1";
            LblVal08.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal07
            // 
            LblVal07.Dock = DockStyle.Left;
            LblVal07.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal07.Location = new System.Drawing.Point(204, 0);
            LblVal07.Name = "LblVal07";
            LblVal07.Size = new System.Drawing.Size(25, 22);
            LblVal07.TabIndex = 47;
            LblVal07.Text = "x1";
            LblVal07.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal06
            // 
            LblVal06.Dock = DockStyle.Left;
            LblVal06.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal06.Location = new System.Drawing.Point(179, 0);
            LblVal06.Name = "LblVal06";
            LblVal06.Size = new System.Drawing.Size(25, 22);
            LblVal06.TabIndex = 46;
            LblVal06.Text = "x1";
            LblVal06.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal05
            // 
            LblVal05.Dock = DockStyle.Left;
            LblVal05.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal05.Location = new System.Drawing.Point(154, 0);
            LblVal05.Name = "LblVal05";
            LblVal05.Size = new System.Drawing.Size(25, 22);
            LblVal05.TabIndex = 45;
            LblVal05.Text = "x1";
            LblVal05.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal04
            // 
            LblVal04.Dock = DockStyle.Left;
            LblVal04.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal04.Location = new System.Drawing.Point(129, 0);
            LblVal04.Name = "LblVal04";
            LblVal04.Size = new System.Drawing.Size(25, 22);
            LblVal04.TabIndex = 44;
            LblVal04.Text = "x1";
            LblVal04.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal03
            // 
            LblVal03.Dock = DockStyle.Left;
            LblVal03.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal03.Location = new System.Drawing.Point(104, 0);
            LblVal03.Name = "LblVal03";
            LblVal03.Size = new System.Drawing.Size(25, 22);
            LblVal03.TabIndex = 43;
            LblVal03.Text = "x1";
            LblVal03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal02
            // 
            LblVal02.Dock = DockStyle.Left;
            LblVal02.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal02.Location = new System.Drawing.Point(79, 0);
            LblVal02.Name = "LblVal02";
            LblVal02.Size = new System.Drawing.Size(25, 22);
            LblVal02.TabIndex = 42;
            LblVal02.Text = "x1";
            LblVal02.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblVal01
            // 
            LblVal01.Dock = DockStyle.Left;
            LblVal01.Font = new System.Drawing.Font("MS UI Gothic", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LblVal01.Location = new System.Drawing.Point(54, 0);
            LblVal01.Name = "LblVal01";
            LblVal01.Size = new System.Drawing.Size(25, 22);
            LblVal01.TabIndex = 41;
            LblVal01.Text = "x1";
            LblVal01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Panel7
            // 
            Panel7.Controls.Add(Label82);
            Panel7.Dock = DockStyle.Left;
            Panel7.Location = new System.Drawing.Point(0, 0);
            Panel7.Name = "Panel7";
            Panel7.Size = new System.Drawing.Size(54, 22);
            Panel7.TabIndex = 5;
            // 
            // Label82
            // 
            Label82.Dock = DockStyle.Fill;
            Label82.Font = new System.Drawing.Font("MS UI Gothic", 9.0f);
            Label82.Location = new System.Drawing.Point(0, 0);
            Label82.Name = "Label82";
            Label82.Size = new System.Drawing.Size(54, 22);
            Label82.TabIndex = 3;
            Label82.Text = "設定倍率";
            Label82.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(Panel6);
            pnlButtons.Controls.Add(BtnAccept);
            pnlButtons.Controls.Add(BtnCancel);
            pnlButtons.Controls.Add(GroupBox1);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Location = new System.Drawing.Point(0, 369);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Padding = new System.Windows.Forms.Padding(3);
            pnlButtons.Size = new System.Drawing.Size(726, 92);
            pnlButtons.TabIndex = 4;
            // 
            // Panel6
            // 
            Panel6.Controls.Add(GroupBox2);
            Panel6.Dock = DockStyle.Left;
            Panel6.Location = new System.Drawing.Point(336, 3);
            Panel6.Name = "Panel6";
            Panel6.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            Panel6.Size = new System.Drawing.Size(110, 86);
            Panel6.TabIndex = 6;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(ComboAmpGain);
            GroupBox2.Dock = DockStyle.Top;
            GroupBox2.Location = new System.Drawing.Point(8, 0);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(102, 41);
            GroupBox2.TabIndex = 5;
            GroupBox2.TabStop = false;
            GroupBox2.Text = " アンプ倍率 ";
            // 
            // ComboAmpGain
            // 
            ComboAmpGain.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboAmpGain.FormattingEnabled = true;
            ComboAmpGain.Items.AddRange(new object[] { "1/8", "1/4", "1/2", "×1", "×2（標準）", "×4", "×8" });
            ComboAmpGain.Location = new System.Drawing.Point(8, 18);
            ComboAmpGain.Name = "ComboAmpGain";
            ComboAmpGain.Size = new System.Drawing.Size(85, 20);
            ComboAmpGain.TabIndex = 0;
            // 
            // BtnAccept
            // 
            BtnAccept.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnAccept.DialogResult = DialogResult.OK;
            BtnAccept.Location = new System.Drawing.Point(567, 21);
            BtnAccept.Name = "BtnAccept";
            BtnAccept.Size = new System.Drawing.Size(147, 23);
            BtnAccept.TabIndex = 4;
            BtnAccept.Text = "設定を反映して閉じる";
            BtnAccept.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(471, 21);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(85, 23);
            BtnCancel.TabIndex = 3;
            BtnCancel.Text = "キャンセル";
            BtnCancel.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(BtnDefault);
            GroupBox1.Controls.Add(ButtonSaveCustom);
            GroupBox1.Controls.Add(ButtonCustom);
            GroupBox1.Controls.Add(ButtomPresetAlpha2);
            GroupBox1.Controls.Add(ButtomPresetAlpha1);
            GroupBox1.Controls.Add(ButtomPresetLC2);
            GroupBox1.Controls.Add(ButtomPresetLC1);
            GroupBox1.Controls.Add(ButtomPresetFlat);
            GroupBox1.Dock = DockStyle.Left;
            GroupBox1.Location = new System.Drawing.Point(3, 3);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(333, 86);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            GroupBox1.Text = " プリセット ";
            // 
            // BtnDefault
            // 
            BtnDefault.Location = new System.Drawing.Point(249, 18);
            BtnDefault.Name = "BtnDefault";
            BtnDefault.Size = new System.Drawing.Size(75, 23);
            BtnDefault.TabIndex = 7;
            BtnDefault.Text = "標 準";
            BtnDefault.UseVisualStyleBackColor = true;
            BtnDefault.Click += new System.EventHandler(BtnDefault_Click);
            // 
            // ButtonSaveCustom
            // 
            ButtonSaveCustom.BackColor = System.Drawing.SystemColors.ControlLight;
            ButtonSaveCustom.FlatStyle = FlatStyle.Popup;
            ButtonSaveCustom.Location = new System.Drawing.Point(249, 53);
            ButtonSaveCustom.Name = "ButtonSaveCustom";
            ButtonSaveCustom.Size = new System.Drawing.Size(75, 23);
            ButtonSaveCustom.TabIndex = 6;
            ButtonSaveCustom.Text = "ｶｽﾀﾑに保存";
            ButtonSaveCustom.UseVisualStyleBackColor = false;
            ButtonSaveCustom.Click += new System.EventHandler(ButtonSaveCustom_Click_1);
            // 
            // ButtonCustom
            // 
            ButtonCustom.Location = new System.Drawing.Point(168, 53);
            ButtonCustom.Name = "ButtonCustom";
            ButtonCustom.Size = new System.Drawing.Size(75, 23);
            ButtonCustom.TabIndex = 5;
            ButtonCustom.Text = "カスタム";
            ButtonCustom.UseVisualStyleBackColor = true;
            ButtonCustom.Click += new System.EventHandler(ButtonCustom_Click);
            // 
            // ButtomPresetAlpha2
            // 
            ButtomPresetAlpha2.Location = new System.Drawing.Point(87, 53);
            ButtomPresetAlpha2.Name = "ButtomPresetAlpha2";
            ButtomPresetAlpha2.Size = new System.Drawing.Size(75, 23);
            ButtomPresetAlpha2.TabIndex = 4;
            ButtomPresetAlpha2.Text = "α２";
            ButtomPresetAlpha2.UseVisualStyleBackColor = true;
            ButtomPresetAlpha2.Click += new System.EventHandler(ButtomPresetAlpha2_Click);
            // 
            // ButtomPresetAlpha1
            // 
            ButtomPresetAlpha1.Location = new System.Drawing.Point(6, 53);
            ButtomPresetAlpha1.Name = "ButtomPresetAlpha1";
            ButtomPresetAlpha1.Size = new System.Drawing.Size(75, 23);
            ButtomPresetAlpha1.TabIndex = 3;
            ButtomPresetAlpha1.Text = "α１";
            ButtomPresetAlpha1.UseVisualStyleBackColor = true;
            ButtomPresetAlpha1.Click += new System.EventHandler(ButtomPresetAlpha1_Click);
            // 
            // ButtomPresetLC2
            // 
            ButtomPresetLC2.Location = new System.Drawing.Point(168, 18);
            ButtomPresetLC2.Name = "ButtomPresetLC2";
            ButtomPresetLC2.Size = new System.Drawing.Size(75, 23);
            ButtomPresetLC2.TabIndex = 2;
            ButtomPresetLC2.Text = "ローカット２";
            ButtomPresetLC2.UseVisualStyleBackColor = true;
            ButtomPresetLC2.Click += new System.EventHandler(ButtomPresetLC2_Click);
            // 
            // ButtomPresetLC1
            // 
            ButtomPresetLC1.Location = new System.Drawing.Point(87, 18);
            ButtomPresetLC1.Name = "ButtomPresetLC1";
            ButtomPresetLC1.Size = new System.Drawing.Size(75, 23);
            ButtomPresetLC1.TabIndex = 1;
            ButtomPresetLC1.Text = "ローカット１";
            ButtomPresetLC1.UseVisualStyleBackColor = true;
            ButtomPresetLC1.Click += new System.EventHandler(ButtomPresetLC1_Click);
            // 
            // ButtomPresetFlat
            // 
            ButtomPresetFlat.Location = new System.Drawing.Point(6, 18);
            ButtomPresetFlat.Name = "ButtomPresetFlat";
            ButtomPresetFlat.Size = new System.Drawing.Size(75, 23);
            ButtomPresetFlat.TabIndex = 0;
            ButtomPresetFlat.Text = "フラット";
            ButtomPresetFlat.UseVisualStyleBackColor = true;
            ButtomPresetFlat.Click += new System.EventHandler(ButtomPresetFlat_Click);
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(Label26Hz);
            pnlHeader.Controls.Add(Label25Hz);
            pnlHeader.Controls.Add(Label24Hz);
            pnlHeader.Controls.Add(Label23Hz);
            pnlHeader.Controls.Add(Label22Hz);
            pnlHeader.Controls.Add(Label21Hz);
            pnlHeader.Controls.Add(Label20Hz);
            pnlHeader.Controls.Add(Label19Hz);
            pnlHeader.Controls.Add(Label18Hz);
            pnlHeader.Controls.Add(Label17Hz);
            pnlHeader.Controls.Add(Label16Hz);
            pnlHeader.Controls.Add(Label15Hz);
            pnlHeader.Controls.Add(Label14Hz);
            pnlHeader.Controls.Add(Label13Hz);
            pnlHeader.Controls.Add(Label12Hz);
            pnlHeader.Controls.Add(Label11Hz);
            pnlHeader.Controls.Add(Label10Hz);
            pnlHeader.Controls.Add(Label09Hz);
            pnlHeader.Controls.Add(Label08Hz);
            pnlHeader.Controls.Add(Label07Hz);
            pnlHeader.Controls.Add(Label06Hz);
            pnlHeader.Controls.Add(Label05Hz);
            pnlHeader.Controls.Add(Label04Hz);
            pnlHeader.Controls.Add(Label03Hz);
            pnlHeader.Controls.Add(Label02Hz);
            pnlHeader.Controls.Add(Label01Hz);
            pnlHeader.Controls.Add(Panel5);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(726, 24);
            pnlHeader.TabIndex = 5;
            // 
            // Label26Hz
            // 
            Label26Hz.Dock = DockStyle.Left;
            Label26Hz.Location = new System.Drawing.Point(679, 0);
            Label26Hz.Name = "Label26Hz";
            Label26Hz.Size = new System.Drawing.Size(25, 24);
            Label26Hz.TabIndex = 26;
            Label26Hz.Text = "26";
            Label26Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label25Hz
            // 
            Label25Hz.Dock = DockStyle.Left;
            Label25Hz.Location = new System.Drawing.Point(654, 0);
            Label25Hz.Name = "Label25Hz";
            Label25Hz.Size = new System.Drawing.Size(25, 24);
            Label25Hz.TabIndex = 25;
            Label25Hz.Text = "25";
            Label25Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label24Hz
            // 
            Label24Hz.Dock = DockStyle.Left;
            Label24Hz.Location = new System.Drawing.Point(629, 0);
            Label24Hz.Name = "Label24Hz";
            Label24Hz.Size = new System.Drawing.Size(25, 24);
            Label24Hz.TabIndex = 24;
            Label24Hz.Text = "24";
            Label24Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label23Hz
            // 
            Label23Hz.Dock = DockStyle.Left;
            Label23Hz.Location = new System.Drawing.Point(604, 0);
            Label23Hz.Name = "Label23Hz";
            Label23Hz.Size = new System.Drawing.Size(25, 24);
            Label23Hz.TabIndex = 23;
            Label23Hz.Text = "23";
            Label23Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label22Hz
            // 
            Label22Hz.Dock = DockStyle.Left;
            Label22Hz.Location = new System.Drawing.Point(579, 0);
            Label22Hz.Name = "Label22Hz";
            Label22Hz.Size = new System.Drawing.Size(25, 24);
            Label22Hz.TabIndex = 22;
            Label22Hz.Text = "22";
            Label22Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label21Hz
            // 
            Label21Hz.Dock = DockStyle.Left;
            Label21Hz.Location = new System.Drawing.Point(554, 0);
            Label21Hz.Name = "Label21Hz";
            Label21Hz.Size = new System.Drawing.Size(25, 24);
            Label21Hz.TabIndex = 21;
            Label21Hz.Text = "21";
            Label21Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label20Hz
            // 
            Label20Hz.Dock = DockStyle.Left;
            Label20Hz.Location = new System.Drawing.Point(529, 0);
            Label20Hz.Name = "Label20Hz";
            Label20Hz.Size = new System.Drawing.Size(25, 24);
            Label20Hz.TabIndex = 20;
            Label20Hz.Text = "20";
            Label20Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label19Hz
            // 
            Label19Hz.Dock = DockStyle.Left;
            Label19Hz.Location = new System.Drawing.Point(504, 0);
            Label19Hz.Name = "Label19Hz";
            Label19Hz.Size = new System.Drawing.Size(25, 24);
            Label19Hz.TabIndex = 19;
            Label19Hz.Text = "19";
            Label19Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label18Hz
            // 
            Label18Hz.Dock = DockStyle.Left;
            Label18Hz.Location = new System.Drawing.Point(479, 0);
            Label18Hz.Name = "Label18Hz";
            Label18Hz.Size = new System.Drawing.Size(25, 24);
            Label18Hz.TabIndex = 18;
            Label18Hz.Text = "18";
            Label18Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label17Hz
            // 
            Label17Hz.Dock = DockStyle.Left;
            Label17Hz.Location = new System.Drawing.Point(454, 0);
            Label17Hz.Name = "Label17Hz";
            Label17Hz.Size = new System.Drawing.Size(25, 24);
            Label17Hz.TabIndex = 17;
            Label17Hz.Text = "17";
            Label17Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label16Hz
            // 
            Label16Hz.Dock = DockStyle.Left;
            Label16Hz.Location = new System.Drawing.Point(429, 0);
            Label16Hz.Name = "Label16Hz";
            Label16Hz.Size = new System.Drawing.Size(25, 24);
            Label16Hz.TabIndex = 16;
            Label16Hz.Text = "16";
            Label16Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label15Hz
            // 
            Label15Hz.Dock = DockStyle.Left;
            Label15Hz.Location = new System.Drawing.Point(404, 0);
            Label15Hz.Name = "Label15Hz";
            Label15Hz.Size = new System.Drawing.Size(25, 24);
            Label15Hz.TabIndex = 15;
            Label15Hz.Text = "15";
            Label15Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label14Hz
            // 
            Label14Hz.Dock = DockStyle.Left;
            Label14Hz.Location = new System.Drawing.Point(379, 0);
            Label14Hz.Name = "Label14Hz";
            Label14Hz.Size = new System.Drawing.Size(25, 24);
            Label14Hz.TabIndex = 14;
            Label14Hz.Text = "14";
            Label14Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label13Hz
            // 
            Label13Hz.Dock = DockStyle.Left;
            Label13Hz.Location = new System.Drawing.Point(354, 0);
            Label13Hz.Name = "Label13Hz";
            Label13Hz.Size = new System.Drawing.Size(25, 24);
            Label13Hz.TabIndex = 13;
            Label13Hz.Text = "13";
            Label13Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label12Hz
            // 
            Label12Hz.Dock = DockStyle.Left;
            Label12Hz.Location = new System.Drawing.Point(329, 0);
            Label12Hz.Name = "Label12Hz";
            Label12Hz.Size = new System.Drawing.Size(25, 24);
            Label12Hz.TabIndex = 12;
            Label12Hz.Text = "12";
            Label12Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label11Hz
            // 
            Label11Hz.Dock = DockStyle.Left;
            Label11Hz.Location = new System.Drawing.Point(304, 0);
            Label11Hz.Name = "Label11Hz";
            Label11Hz.Size = new System.Drawing.Size(25, 24);
            Label11Hz.TabIndex = 11;
            Label11Hz.Text = "11";
            Label11Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label10Hz
            // 
            Label10Hz.Dock = DockStyle.Left;
            Label10Hz.Location = new System.Drawing.Point(279, 0);
            Label10Hz.Name = "Label10Hz";
            Label10Hz.Size = new System.Drawing.Size(25, 24);
            Label10Hz.TabIndex = 10;
            Label10Hz.Text = "10";
            Label10Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label09Hz
            // 
            Label09Hz.Dock = DockStyle.Left;
            Label09Hz.Location = new System.Drawing.Point(254, 0);
            Label09Hz.Name = "Label09Hz";
            Label09Hz.Size = new System.Drawing.Size(25, 24);
            Label09Hz.TabIndex = 9;
            Label09Hz.Text = "9";
            Label09Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label08Hz
            // 
            Label08Hz.Dock = DockStyle.Left;
            Label08Hz.Location = new System.Drawing.Point(229, 0);
            Label08Hz.Name = "Label08Hz";
            Label08Hz.Size = new System.Drawing.Size(25, 24);
            Label08Hz.TabIndex = 8;
            Label08Hz.Text = "8";
            Label08Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label07Hz
            // 
            Label07Hz.Dock = DockStyle.Left;
            Label07Hz.Location = new System.Drawing.Point(204, 0);
            Label07Hz.Name = "Label07Hz";
            Label07Hz.Size = new System.Drawing.Size(25, 24);
            Label07Hz.TabIndex = 7;
            Label07Hz.Text = "7";
            Label07Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label06Hz
            // 
            Label06Hz.Dock = DockStyle.Left;
            Label06Hz.Location = new System.Drawing.Point(179, 0);
            Label06Hz.Name = "Label06Hz";
            Label06Hz.Size = new System.Drawing.Size(25, 24);
            Label06Hz.TabIndex = 6;
            Label06Hz.Text = "6";
            Label06Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label05Hz
            // 
            Label05Hz.Dock = DockStyle.Left;
            Label05Hz.Location = new System.Drawing.Point(154, 0);
            Label05Hz.Name = "Label05Hz";
            Label05Hz.Size = new System.Drawing.Size(25, 24);
            Label05Hz.TabIndex = 5;
            Label05Hz.Text = "5";
            Label05Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label04Hz
            // 
            Label04Hz.Dock = DockStyle.Left;
            Label04Hz.Location = new System.Drawing.Point(129, 0);
            Label04Hz.Name = "Label04Hz";
            Label04Hz.Size = new System.Drawing.Size(25, 24);
            Label04Hz.TabIndex = 4;
            Label04Hz.Text = "4";
            Label04Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label03Hz
            // 
            Label03Hz.Dock = DockStyle.Left;
            Label03Hz.Location = new System.Drawing.Point(104, 0);
            Label03Hz.Name = "Label03Hz";
            Label03Hz.Size = new System.Drawing.Size(25, 24);
            Label03Hz.TabIndex = 3;
            Label03Hz.Text = "3";
            Label03Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label02Hz
            // 
            Label02Hz.Dock = DockStyle.Left;
            Label02Hz.Location = new System.Drawing.Point(79, 0);
            Label02Hz.Name = "Label02Hz";
            Label02Hz.Size = new System.Drawing.Size(25, 24);
            Label02Hz.TabIndex = 2;
            Label02Hz.Text = "2";
            Label02Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Label01Hz
            // 
            Label01Hz.Dock = DockStyle.Left;
            Label01Hz.Location = new System.Drawing.Point(54, 0);
            Label01Hz.Name = "Label01Hz";
            Label01Hz.Size = new System.Drawing.Size(25, 24);
            Label01Hz.TabIndex = 1;
            Label01Hz.Text = "1";
            Label01Hz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Panel5
            // 
            Panel5.Controls.Add(Label81);
            Panel5.Dock = DockStyle.Left;
            Panel5.Location = new System.Drawing.Point(0, 0);
            Panel5.Name = "Panel5";
            Panel5.Size = new System.Drawing.Size(54, 24);
            Panel5.TabIndex = 41;
            // 
            // Label81
            // 
            Label81.Dock = DockStyle.Fill;
            Label81.Location = new System.Drawing.Point(0, 0);
            Label81.Name = "Label81";
            Label81.Size = new System.Drawing.Size(54, 24);
            Label81.TabIndex = 2;
            Label81.Text = "周波数";
            Label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DialogCfgMDSFreq
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(726, 461);
            Controls.Add(pnlMain);
            Controls.Add(pnlHeader);
            Controls.Add(pnlBottom);
            Controls.Add(pnlButtons);
            Name = "DialogCfgMDSFreq";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "周波数特性の設定";
            Shown += new System.EventHandler(DialogCfgMDSFreq_Shown);
            pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)TB26Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB25Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB24Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB23Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB22Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB21Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB20Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB19Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB18Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB17Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB16Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB15Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB14Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB13Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB12Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB11Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB10Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB09Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB08Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB07Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB06Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB05Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB04Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB03Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB02Hz).EndInit();
            ((System.ComponentModel.ISupportInitialize)TB01Hz).EndInit();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel1.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.Panel7.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.Panel6.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.Panel5.ResumeLayout(false);
            ResumeLayout(false);

        }

        internal System.Windows.Forms.Panel pnlMain;
        internal System.Windows.Forms.TrackBar TB26Hz;
        internal System.Windows.Forms.TrackBar TB25Hz;
        internal System.Windows.Forms.TrackBar TB24Hz;
        internal System.Windows.Forms.TrackBar TB23Hz;
        internal System.Windows.Forms.TrackBar TB22Hz;
        internal System.Windows.Forms.TrackBar TB21Hz;
        internal System.Windows.Forms.TrackBar TB20Hz;
        internal System.Windows.Forms.TrackBar TB19Hz;
        internal System.Windows.Forms.TrackBar TB18Hz;
        internal System.Windows.Forms.TrackBar TB17Hz;
        internal System.Windows.Forms.TrackBar TB16Hz;
        internal System.Windows.Forms.TrackBar TB15Hz;
        internal System.Windows.Forms.TrackBar TB14Hz;
        internal System.Windows.Forms.TrackBar TB13Hz;
        internal System.Windows.Forms.TrackBar TB12Hz;
        internal System.Windows.Forms.TrackBar TB11Hz;
        internal System.Windows.Forms.TrackBar TB10Hz;
        internal System.Windows.Forms.TrackBar TB09Hz;
        internal System.Windows.Forms.TrackBar TB08Hz;
        internal System.Windows.Forms.TrackBar TB07Hz;
        internal System.Windows.Forms.TrackBar TB06Hz;
        internal System.Windows.Forms.TrackBar TB05Hz;
        internal System.Windows.Forms.TrackBar TB04Hz;
        internal System.Windows.Forms.TrackBar TB03Hz;
        internal System.Windows.Forms.TrackBar TB02Hz;
        internal System.Windows.Forms.TrackBar TB01Hz;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Label LblRatio0;
        internal System.Windows.Forms.Label LblRatio1;
        internal System.Windows.Forms.Label LblRatio2;
        internal System.Windows.Forms.Label LblRatio3;
        internal System.Windows.Forms.Label LblRatio4;
        internal System.Windows.Forms.Label LblRatio5;
        internal System.Windows.Forms.Label LblRatio7;
        internal System.Windows.Forms.Panel pnlBottom;
        internal System.Windows.Forms.Label LblVal26;
        internal System.Windows.Forms.Label LblVal25;
        internal System.Windows.Forms.Label LblVal24;
        internal System.Windows.Forms.Label LblVal23;
        internal System.Windows.Forms.Label LblVal22;
        internal System.Windows.Forms.Label LblVal21;
        internal System.Windows.Forms.Label LblVal20;
        internal System.Windows.Forms.Label LblVal19;
        internal System.Windows.Forms.Label LblVal18;
        internal System.Windows.Forms.Label LblVal17;
        internal System.Windows.Forms.Label LblVal16;
        internal System.Windows.Forms.Label LblVal15;
        internal System.Windows.Forms.Label LblVal14;
        internal System.Windows.Forms.Label LblVal13;
        internal System.Windows.Forms.Label LblVal12;
        internal System.Windows.Forms.Label LblVal11;
        internal System.Windows.Forms.Label LblVal10;
        internal System.Windows.Forms.Label LblVal09;
        internal System.Windows.Forms.Label LblVal08;
        internal System.Windows.Forms.Label LblVal07;
        internal System.Windows.Forms.Label LblVal06;
        internal System.Windows.Forms.Label LblVal05;
        internal System.Windows.Forms.Label LblVal04;
        internal System.Windows.Forms.Label LblVal03;
        internal System.Windows.Forms.Label LblVal02;
        internal System.Windows.Forms.Label LblVal01;
        internal System.Windows.Forms.Panel Panel7;
        internal System.Windows.Forms.Label Label82;
        internal System.Windows.Forms.Panel pnlButtons;
        internal System.Windows.Forms.Panel Panel6;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.ComboBox ComboAmpGain;
        internal System.Windows.Forms.Button BtnAccept;
        internal System.Windows.Forms.Button BtnCancel;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Button BtnDefault;
        internal System.Windows.Forms.Button ButtonSaveCustom;
        internal System.Windows.Forms.Button ButtonCustom;
        internal System.Windows.Forms.Button ButtomPresetAlpha2;
        internal System.Windows.Forms.Button ButtomPresetAlpha1;
        internal System.Windows.Forms.Button ButtomPresetLC2;
        internal System.Windows.Forms.Button ButtomPresetLC1;
        internal System.Windows.Forms.Button ButtomPresetFlat;
        internal System.Windows.Forms.Panel pnlHeader;
        internal System.Windows.Forms.Label Label26Hz;
        internal System.Windows.Forms.Label Label25Hz;
        internal System.Windows.Forms.Label Label24Hz;
        internal System.Windows.Forms.Label Label23Hz;
        internal System.Windows.Forms.Label Label22Hz;
        internal System.Windows.Forms.Label Label21Hz;
        internal System.Windows.Forms.Label Label20Hz;
        internal System.Windows.Forms.Label Label19Hz;
        internal System.Windows.Forms.Label Label18Hz;
        internal System.Windows.Forms.Label Label17Hz;
        internal System.Windows.Forms.Label Label16Hz;
        internal System.Windows.Forms.Label Label15Hz;
        internal System.Windows.Forms.Label Label14Hz;
        internal System.Windows.Forms.Label Label13Hz;
        internal System.Windows.Forms.Label Label12Hz;
        internal System.Windows.Forms.Label Label11Hz;
        internal System.Windows.Forms.Label Label10Hz;
        internal System.Windows.Forms.Label Label09Hz;
        internal System.Windows.Forms.Label Label08Hz;
        internal System.Windows.Forms.Label Label07Hz;
        internal System.Windows.Forms.Label Label06Hz;
        internal System.Windows.Forms.Label Label05Hz;
        internal System.Windows.Forms.Label Label04Hz;
        internal System.Windows.Forms.Label Label03Hz;
        internal System.Windows.Forms.Label Label02Hz;
        internal System.Windows.Forms.Label Label01Hz;
        internal System.Windows.Forms.Panel Panel5;
        internal System.Windows.Forms.Label Label81;
        internal System.Windows.Forms.ToolTip ToolTip1;

        private const int HzMax = 26;
    }
}
