namespace MDS7.View {
    partial class FormMainMeasure {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainMeasure));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAmpGain = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnBackColor1 = new System.Windows.Forms.Button();
            this.btnBackColor2 = new System.Windows.Forms.Button();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTextMicroVolt = new System.Windows.Forms.Label();
            this.NUDMircoVolt = new System.Windows.Forms.NumericUpDown();
            this.chkAutoScaling = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblBatt = new System.Windows.Forms.Label();
            this.btnFormClose = new System.Windows.Forms.Button();
            this.gbOperation2 = new System.Windows.Forms.GroupBox();
            this.pnlOperation2 = new System.Windows.Forms.Panel();
            this.pnlSimpleTime1 = new System.Windows.Forms.Panel();
            this.lblInfoPassTime2 = new System.Windows.Forms.Label();
            this.lblTextPassTime2 = new System.Windows.Forms.Label();
            this.pnlSimpleTime2 = new System.Windows.Forms.Panel();
            this.lblRemainingTime2 = new System.Windows.Forms.Label();
            this.lblTextRemainingTime2 = new System.Windows.Forms.Label();
            this.gbOperation1 = new System.Windows.Forms.GroupBox();
            this.pnlOperation1 = new System.Windows.Forms.Panel();
            this.btnSpeed = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.timerFreq = new System.Windows.Forms.Timer(this.components);
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMircoVolt)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbOperation2.SuspendLayout();
            this.pnlOperation2.SuspendLayout();
            this.pnlSimpleTime1.SuspendLayout();
            this.pnlSimpleTime2.SuspendLayout();
            this.gbOperation1.SuspendLayout();
            this.pnlOperation1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.groupBox4);
            this.pnlTop.Controls.Add(this.groupBox1);
            this.pnlTop.Controls.Add(this.groupBox3);
            this.pnlTop.Controls.Add(this.GroupBox2);
            this.pnlTop.Controls.Add(this.groupBox5);
            this.pnlTop.Controls.Add(this.btnFormClose);
            this.pnlTop.Controls.Add(this.gbOperation2);
            this.pnlTop.Controls.Add(this.gbOperation1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 24);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(3);
            this.pnlTop.Size = new System.Drawing.Size(944, 71);
            this.pnlTop.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblMessage);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(746, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(116, 61);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " メッセージ ";
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(3, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMessage.Size = new System.Drawing.Size(110, 43);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.UseMnemonic = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAmpGain);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(669, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(77, 61);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " アンプ倍率 ";
            // 
            // lblAmpGain
            // 
            this.lblAmpGain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmpGain.Location = new System.Drawing.Point(3, 15);
            this.lblAmpGain.Name = "lblAmpGain";
            this.lblAmpGain.Size = new System.Drawing.Size(71, 43);
            this.lblAmpGain.TabIndex = 1;
            this.lblAmpGain.Text = "--";
            this.lblAmpGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnBackColor1);
            this.groupBox3.Controls.Add(this.btnBackColor2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox3.Location = new System.Drawing.Point(599, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(70, 61);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " 背景色 ";
            // 
            // btnBackColor1
            // 
            this.btnBackColor1.BackColor = System.Drawing.Color.White;
            this.btnBackColor1.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBackColor1.Location = new System.Drawing.Point(3, 15);
            this.btnBackColor1.Name = "btnBackColor1";
            this.btnBackColor1.Size = new System.Drawing.Size(32, 43);
            this.btnBackColor1.TabIndex = 24;
            this.btnBackColor1.Text = "左";
            this.btnBackColor1.UseVisualStyleBackColor = false;
            this.btnBackColor1.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnBackColor2
            // 
            this.btnBackColor2.BackColor = System.Drawing.Color.White;
            this.btnBackColor2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBackColor2.Location = new System.Drawing.Point(35, 15);
            this.btnBackColor2.Name = "btnBackColor2";
            this.btnBackColor2.Size = new System.Drawing.Size(32, 43);
            this.btnBackColor2.TabIndex = 29;
            this.btnBackColor2.Text = "右";
            this.btnBackColor2.UseVisualStyleBackColor = false;
            this.btnBackColor2.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.lblTextMicroVolt);
            this.GroupBox2.Controls.Add(this.NUDMircoVolt);
            this.GroupBox2.Controls.Add(this.chkAutoScaling);
            this.GroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.GroupBox2.Location = new System.Drawing.Point(500, 3);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(99, 61);
            this.GroupBox2.TabIndex = 23;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "描画スケーリング";
            // 
            // lblTextMicroVolt
            // 
            this.lblTextMicroVolt.AutoSize = true;
            this.lblTextMicroVolt.Location = new System.Drawing.Point(6, 23);
            this.lblTextMicroVolt.Name = "lblTextMicroVolt";
            this.lblTextMicroVolt.Size = new System.Drawing.Size(26, 12);
            this.lblTextMicroVolt.TabIndex = 2;
            this.lblTextMicroVolt.Text = "μＶ";
            // 
            // NUDMircoVolt
            // 
            this.NUDMircoVolt.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NUDMircoVolt.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.NUDMircoVolt.Location = new System.Drawing.Point(38, 16);
            this.NUDMircoVolt.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.NUDMircoVolt.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.NUDMircoVolt.Name = "NUDMircoVolt";
            this.NUDMircoVolt.Size = new System.Drawing.Size(49, 25);
            this.NUDMircoVolt.TabIndex = 1;
            this.NUDMircoVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUDMircoVolt.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.NUDMircoVolt.ValueChanged += new System.EventHandler(this.NUDMircoVolt_ValueChanged);
            // 
            // chkAutoScaling
            // 
            this.chkAutoScaling.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkAutoScaling.Location = new System.Drawing.Point(3, 42);
            this.chkAutoScaling.MaximumSize = new System.Drawing.Size(90, 25);
            this.chkAutoScaling.Name = "chkAutoScaling";
            this.chkAutoScaling.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.chkAutoScaling.Size = new System.Drawing.Size(90, 16);
            this.chkAutoScaling.TabIndex = 0;
            this.chkAutoScaling.Text = "自動調整";
            this.chkAutoScaling.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox5.Location = new System.Drawing.Point(418, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox5.Size = new System.Drawing.Size(82, 61);
            this.groupBox5.TabIndex = 32;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = " バッテリ残量 ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 12);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(76, 46);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblBatt);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(70, 40);
            this.panel3.TabIndex = 14;
            // 
            // lblBatt
            // 
            this.lblBatt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBatt.Location = new System.Drawing.Point(0, 0);
            this.lblBatt.Name = "lblBatt";
            this.lblBatt.Size = new System.Drawing.Size(70, 40);
            this.lblBatt.TabIndex = 2;
            this.lblBatt.Text = "不明";
            this.lblBatt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFormClose
            // 
            this.btnFormClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFormClose.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFormClose.Location = new System.Drawing.Point(862, 3);
            this.btnFormClose.Name = "btnFormClose";
            this.btnFormClose.Size = new System.Drawing.Size(75, 61);
            this.btnFormClose.TabIndex = 27;
            this.btnFormClose.Text = "戻る";
            this.btnFormClose.UseVisualStyleBackColor = true;
            this.btnFormClose.Click += new System.EventHandler(this.btnFormClose_Click);
            // 
            // gbOperation2
            // 
            this.gbOperation2.Controls.Add(this.pnlOperation2);
            this.gbOperation2.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbOperation2.Location = new System.Drawing.Point(295, 3);
            this.gbOperation2.Name = "gbOperation2";
            this.gbOperation2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbOperation2.Size = new System.Drawing.Size(123, 61);
            this.gbOperation2.TabIndex = 25;
            this.gbOperation2.TabStop = false;
            this.gbOperation2.Text = " 情報パネル ";
            // 
            // pnlOperation2
            // 
            this.pnlOperation2.Controls.Add(this.pnlSimpleTime1);
            this.pnlOperation2.Controls.Add(this.pnlSimpleTime2);
            this.pnlOperation2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOperation2.Location = new System.Drawing.Point(3, 12);
            this.pnlOperation2.Name = "pnlOperation2";
            this.pnlOperation2.Padding = new System.Windows.Forms.Padding(3);
            this.pnlOperation2.Size = new System.Drawing.Size(117, 46);
            this.pnlOperation2.TabIndex = 2;
            // 
            // pnlSimpleTime1
            // 
            this.pnlSimpleTime1.Controls.Add(this.lblInfoPassTime2);
            this.pnlSimpleTime1.Controls.Add(this.lblTextPassTime2);
            this.pnlSimpleTime1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSimpleTime1.Location = new System.Drawing.Point(3, 23);
            this.pnlSimpleTime1.Name = "pnlSimpleTime1";
            this.pnlSimpleTime1.Size = new System.Drawing.Size(111, 20);
            this.pnlSimpleTime1.TabIndex = 10;
            // 
            // lblInfoPassTime2
            // 
            this.lblInfoPassTime2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoPassTime2.Location = new System.Drawing.Point(32, 0);
            this.lblInfoPassTime2.Name = "lblInfoPassTime2";
            this.lblInfoPassTime2.Size = new System.Drawing.Size(79, 20);
            this.lblInfoPassTime2.TabIndex = 1;
            this.lblInfoPassTime2.Text = "-- 分  -- 秒";
            this.lblInfoPassTime2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInfoPassTime2.UseMnemonic = false;
            // 
            // lblTextPassTime2
            // 
            this.lblTextPassTime2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTextPassTime2.Location = new System.Drawing.Point(0, 0);
            this.lblTextPassTime2.Name = "lblTextPassTime2";
            this.lblTextPassTime2.Size = new System.Drawing.Size(32, 20);
            this.lblTextPassTime2.TabIndex = 9;
            this.lblTextPassTime2.Text = "経過";
            this.lblTextPassTime2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSimpleTime2
            // 
            this.pnlSimpleTime2.Controls.Add(this.lblRemainingTime2);
            this.pnlSimpleTime2.Controls.Add(this.lblTextRemainingTime2);
            this.pnlSimpleTime2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSimpleTime2.Location = new System.Drawing.Point(3, 3);
            this.pnlSimpleTime2.Name = "pnlSimpleTime2";
            this.pnlSimpleTime2.Size = new System.Drawing.Size(111, 20);
            this.pnlSimpleTime2.TabIndex = 14;
            // 
            // lblRemainingTime2
            // 
            this.lblRemainingTime2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemainingTime2.Location = new System.Drawing.Point(32, 0);
            this.lblRemainingTime2.Name = "lblRemainingTime2";
            this.lblRemainingTime2.Size = new System.Drawing.Size(79, 20);
            this.lblRemainingTime2.TabIndex = 2;
            this.lblRemainingTime2.Text = "-- 分  -- 秒";
            this.lblRemainingTime2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTextRemainingTime2
            // 
            this.lblTextRemainingTime2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTextRemainingTime2.Location = new System.Drawing.Point(0, 0);
            this.lblTextRemainingTime2.Name = "lblTextRemainingTime2";
            this.lblTextRemainingTime2.Size = new System.Drawing.Size(32, 20);
            this.lblTextRemainingTime2.TabIndex = 3;
            this.lblTextRemainingTime2.Text = "あと";
            this.lblTextRemainingTime2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbOperation1
            // 
            this.gbOperation1.AutoSize = true;
            this.gbOperation1.Controls.Add(this.pnlOperation1);
            this.gbOperation1.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbOperation1.Location = new System.Drawing.Point(3, 3);
            this.gbOperation1.Name = "gbOperation1";
            this.gbOperation1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbOperation1.Size = new System.Drawing.Size(292, 61);
            this.gbOperation1.TabIndex = 26;
            this.gbOperation1.TabStop = false;
            this.gbOperation1.Text = " 操作パネル ";
            // 
            // pnlOperation1
            // 
            this.pnlOperation1.AutoSize = true;
            this.pnlOperation1.Controls.Add(this.btnSpeed);
            this.pnlOperation1.Controls.Add(this.btnPlay);
            this.pnlOperation1.Controls.Add(this.btnPause);
            this.pnlOperation1.Controls.Add(this.btnStop);
            this.pnlOperation1.Controls.Add(this.btnStart);
            this.pnlOperation1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOperation1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlOperation1.Location = new System.Drawing.Point(3, 12);
            this.pnlOperation1.Name = "pnlOperation1";
            this.pnlOperation1.Padding = new System.Windows.Forms.Padding(8, 0, 8, 4);
            this.pnlOperation1.Size = new System.Drawing.Size(286, 46);
            this.pnlOperation1.TabIndex = 1;
            // 
            // btnSpeed
            // 
            this.btnSpeed.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSpeed.Enabled = false;
            this.btnSpeed.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSpeed.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeed.Image")));
            this.btnSpeed.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSpeed.Location = new System.Drawing.Point(224, 0);
            this.btnSpeed.Name = "btnSpeed";
            this.btnSpeed.Size = new System.Drawing.Size(54, 42);
            this.btnSpeed.TabIndex = 4;
            this.btnSpeed.Text = "早送り";
            this.btnSpeed.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSpeed.UseVisualStyleBackColor = true;
            this.btnSpeed.Click += new System.EventHandler(this.btnSpeed_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPlay.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Image")));
            this.btnPlay.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPlay.Location = new System.Drawing.Point(170, 0);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(54, 42);
            this.btnPlay.TabIndex = 2;
            this.btnPlay.Text = "再生開始";
            this.btnPlay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnPause
            // 
            this.btnPause.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPause.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
            this.btnPause.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPause.Location = new System.Drawing.Point(116, 0);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(54, 42);
            this.btnPause.TabIndex = 3;
            this.btnPause.Text = "一時停止";
            this.btnPause.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStop.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStop.Location = new System.Drawing.Point(62, 0);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(54, 42);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "中断";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStart.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStart.Location = new System.Drawing.Point(8, 0);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(54, 42);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "開始";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // timerFreq
            // 
            this.timerFreq.Interval = 30;
            this.timerFreq.Tick += new System.EventHandler(this.timerFreq_Tick);
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Gray;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(940, 462);
            this.tlpMain.TabIndex = 1;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMain.Controls.Add(this.tlpMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 95);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(944, 466);
            this.pnlMain.TabIndex = 2;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClose,
            this.tsmiSetting,
            this.tsmiAbout});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(944, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(110, 20);
            this.tsmiClose.Text = "前の画面に戻る(&X)";
            this.tsmiClose.Click += new System.EventHandler(this.btnFormClose_Click);
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.Size = new System.Drawing.Size(57, 20);
            this.tsmiSetting.Text = "設定(&S)";
            this.tsmiSetting.Click += new System.EventHandler(this.tsmiSetting_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(103, 20);
            this.tsmiAbout.Text = "バージョン情報(&A)";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // FormMainMeasure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 561);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMainMeasure";
            this.Text = "MinDSensor7 [計測ウインドウ]";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMainMeasure_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMainMeasure_FormClosed);
            this.Shown += new System.EventHandler(this.FormMainMeasure_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMircoVolt)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gbOperation2.ResumeLayout(false);
            this.pnlOperation2.ResumeLayout(false);
            this.pnlSimpleTime1.ResumeLayout(false);
            this.pnlSimpleTime2.ResumeLayout(false);
            this.gbOperation1.ResumeLayout(false);
            this.gbOperation1.PerformLayout();
            this.pnlOperation1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Timer timerFreq;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnSpeed;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Label lblTextMicroVolt;
        internal System.Windows.Forms.NumericUpDown NUDMircoVolt;
        internal System.Windows.Forms.CheckBox chkAutoScaling;
        private System.Windows.Forms.Button btnBackColor1;
        internal System.Windows.Forms.GroupBox gbOperation2;
        internal System.Windows.Forms.Panel pnlOperation2;
        internal System.Windows.Forms.Panel pnlSimpleTime1;
        internal System.Windows.Forms.Label lblInfoPassTime2;
        internal System.Windows.Forms.Label lblTextPassTime2;
        internal System.Windows.Forms.Panel pnlSimpleTime2;
        internal System.Windows.Forms.Label lblRemainingTime2;
        internal System.Windows.Forms.Label lblTextRemainingTime2;
        internal System.Windows.Forms.GroupBox gbOperation1;
        internal System.Windows.Forms.Panel pnlOperation1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Button btnFormClose;
        private System.Windows.Forms.Panel pnlMain;
        internal System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBackColor2;
        internal System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        internal System.Windows.Forms.GroupBox groupBox5;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblBatt;
        private System.Windows.Forms.Label lblAmpGain;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
    }
}
