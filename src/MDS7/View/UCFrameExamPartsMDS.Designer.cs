namespace MDS7.View
{
    partial class UCFrameExamPartsMDS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scBase = new System.Windows.Forms.SplitContainer();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scMainTop = new System.Windows.Forms.SplitContainer();
            this.pbMainA = new System.Windows.Forms.PictureBox();
            this.scGraphMain = new System.Windows.Forms.SplitContainer();
            this.pbMainC = new System.Windows.Forms.PictureBox();
            this.pbMainB = new System.Windows.Forms.PictureBox();
            this.hsbMain = new System.Windows.Forms.HScrollBar();
            this.scSubTop = new System.Windows.Forms.SplitContainer();
            this.pbSubA = new System.Windows.Forms.PictureBox();
            this.scGraphSub = new System.Windows.Forms.SplitContainer();
            this.pbSubC = new System.Windows.Forms.PictureBox();
            this.pbSubB = new System.Windows.Forms.PictureBox();
            this.PnlStages = new System.Windows.Forms.Panel();
            this.LblDuring = new System.Windows.Forms.Label();
            this.LblAfter = new System.Windows.Forms.Label();
            this.LblBefore = new System.Windows.Forms.Label();
            this.scSpeAnaMDSDetail = new System.Windows.Forms.SplitContainer();
            this.pbSpAna1 = new System.Windows.Forms.PictureBox();
            this.ucBarom = new UCBarom();
            this.tlpBarom = new System.Windows.Forms.TableLayoutPanel();
            this.pbBarom2 = new System.Windows.Forms.PictureBox();
            this.pbBarom1 = new System.Windows.Forms.PictureBox();
            this.pbBarom0 = new System.Windows.Forms.PictureBox();
            this.pbSpAna2 = new System.Windows.Forms.PictureBox();
            this.pnlSimpleLeft = new System.Windows.Forms.Panel();
            this.CBVisibleDGV = new System.Windows.Forms.CheckBox();
            this.btnVisibleBarom = new System.Windows.Forms.Button();
            this.lblFFTThr = new System.Windows.Forms.Label();
            this.pnlLegendSimple = new System.Windows.Forms.Panel();
            this.btnReportHTML = new System.Windows.Forms.Button();
            this.pnlLS2 = new System.Windows.Forms.Panel();
            this.pnlLS1 = new System.Windows.Forms.Panel();
            this.timerResize = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scBase)).BeginInit();
            this.scBase.Panel1.SuspendLayout();
            this.scBase.Panel2.SuspendLayout();
            this.scBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMainTop)).BeginInit();
            this.scMainTop.Panel1.SuspendLayout();
            this.scMainTop.Panel2.SuspendLayout();
            this.scMainTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGraphMain)).BeginInit();
            this.scGraphMain.Panel1.SuspendLayout();
            this.scGraphMain.Panel2.SuspendLayout();
            this.scGraphMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSubTop)).BeginInit();
            this.scSubTop.Panel1.SuspendLayout();
            this.scSubTop.Panel2.SuspendLayout();
            this.scSubTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSubA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGraphSub)).BeginInit();
            this.scGraphSub.Panel1.SuspendLayout();
            this.scGraphSub.Panel2.SuspendLayout();
            this.scGraphSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSubC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSubB)).BeginInit();
            this.PnlStages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSpeAnaMDSDetail)).BeginInit();
            this.scSpeAnaMDSDetail.Panel1.SuspendLayout();
            this.scSpeAnaMDSDetail.Panel2.SuspendLayout();
            this.scSpeAnaMDSDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpAna1)).BeginInit();
            this.tlpBarom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpAna2)).BeginInit();
            this.pnlSimpleLeft.SuspendLayout();
            this.pnlLegendSimple.SuspendLayout();
            this.SuspendLayout();
            // 
            // scBase
            // 
            this.scBase.BackColor = System.Drawing.Color.Gray;
            this.scBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scBase.Location = new System.Drawing.Point(0, 0);
            this.scBase.Name = "scBase";
            // 
            // scBase.Panel1
            // 
            this.scBase.Panel1.Controls.Add(this.scMain);
            // 
            // scBase.Panel2
            // 
            this.scBase.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.scBase.Panel2.Controls.Add(this.scSpeAnaMDSDetail);
            this.scBase.Panel2.Controls.Add(this.pnlSimpleLeft);
            this.scBase.Size = new System.Drawing.Size(1280, 800);
            this.scBase.SplitterDistance = 800;
            this.scBase.TabIndex = 29;
            this.scBase.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.scBase_SplitterMoving);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.scMainTop);
            this.scMain.Panel1.Controls.Add(this.hsbMain);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.scSubTop);
            this.scMain.Panel2.Controls.Add(this.PnlStages);
            this.scMain.Size = new System.Drawing.Size(800, 800);
            this.scMain.SplitterDistance = 228;
            this.scMain.TabIndex = 26;
            this.scMain.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.scMain_SplitterMoving);
            // 
            // scMainTop
            // 
            this.scMainTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMainTop.Location = new System.Drawing.Point(0, 0);
            this.scMainTop.Name = "scMainTop";
            this.scMainTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMainTop.Panel1
            // 
            this.scMainTop.Panel1.BackColor = System.Drawing.Color.White;
            this.scMainTop.Panel1.Controls.Add(this.pbMainA);
            this.scMainTop.Panel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            // 
            // scMainTop.Panel2
            // 
            this.scMainTop.Panel2.Controls.Add(this.scGraphMain);
            this.scMainTop.Size = new System.Drawing.Size(228, 783);
            this.scMainTop.SplitterDistance = 369;
            this.scMainTop.SplitterWidth = 2;
            this.scMainTop.TabIndex = 20;
            this.scMainTop.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.scMainTop_SplitterMoving);
            // 
            // pbMainA
            // 
            this.pbMainA.BackColor = System.Drawing.SystemColors.Window;
            this.pbMainA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMainA.Location = new System.Drawing.Point(0, 2);
            this.pbMainA.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbMainA.Name = "pbMainA";
            this.pbMainA.Size = new System.Drawing.Size(228, 367);
            this.pbMainA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMainA.TabIndex = 0;
            this.pbMainA.TabStop = false;
            // 
            // scGraphMain
            // 
            this.scGraphMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGraphMain.Location = new System.Drawing.Point(0, 0);
            this.scGraphMain.Name = "scGraphMain";
            this.scGraphMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scGraphMain.Panel1
            // 
            this.scGraphMain.Panel1.Controls.Add(this.pbMainC);
            this.scGraphMain.Panel1MinSize = 32;
            // 
            // scGraphMain.Panel2
            // 
            this.scGraphMain.Panel2.BackColor = System.Drawing.Color.White;
            this.scGraphMain.Panel2.Controls.Add(this.pbMainB);
            this.scGraphMain.Panel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.scGraphMain.Panel2MinSize = 24;
            this.scGraphMain.Size = new System.Drawing.Size(228, 412);
            this.scGraphMain.SplitterDistance = 32;
            this.scGraphMain.SplitterWidth = 2;
            this.scGraphMain.TabIndex = 12;
            this.scGraphMain.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.scGraphMain_SplitterMoving);
            // 
            // pbMainC
            // 
            this.pbMainC.BackColor = System.Drawing.SystemColors.Window;
            this.pbMainC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMainC.Location = new System.Drawing.Point(0, 0);
            this.pbMainC.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbMainC.Name = "pbMainC";
            this.pbMainC.Size = new System.Drawing.Size(228, 32);
            this.pbMainC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMainC.TabIndex = 4;
            this.pbMainC.TabStop = false;
            // 
            // pbMainB
            // 
            this.pbMainB.BackColor = System.Drawing.SystemColors.Window;
            this.pbMainB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMainB.Location = new System.Drawing.Point(0, 2);
            this.pbMainB.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbMainB.Name = "pbMainB";
            this.pbMainB.Size = new System.Drawing.Size(228, 376);
            this.pbMainB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMainB.TabIndex = 1;
            this.pbMainB.TabStop = false;
            // 
            // hsbMain
            // 
            this.hsbMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsbMain.LargeChange = 20000;
            this.hsbMain.Location = new System.Drawing.Point(0, 783);
            this.hsbMain.Maximum = 0;
            this.hsbMain.Minimum = -20000;
            this.hsbMain.Name = "hsbMain";
            this.hsbMain.Size = new System.Drawing.Size(228, 17);
            this.hsbMain.SmallChange = 1000;
            this.hsbMain.TabIndex = 21;
            this.hsbMain.ValueChanged += new System.EventHandler(this.hsbMain_ValueChanged);
            // 
            // scSubTop
            // 
            this.scSubTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSubTop.Location = new System.Drawing.Point(0, 0);
            this.scSubTop.Name = "scSubTop";
            this.scSubTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scSubTop.Panel1
            // 
            this.scSubTop.Panel1.BackColor = System.Drawing.Color.White;
            this.scSubTop.Panel1.Controls.Add(this.pbSubA);
            this.scSubTop.Panel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            // 
            // scSubTop.Panel2
            // 
            this.scSubTop.Panel2.Controls.Add(this.scGraphSub);
            this.scSubTop.Size = new System.Drawing.Size(568, 783);
            this.scSubTop.SplitterDistance = 369;
            this.scSubTop.SplitterWidth = 2;
            this.scSubTop.TabIndex = 15;
            this.scSubTop.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.scSubTop_SplitterMoving);
            // 
            // pbSubA
            // 
            this.pbSubA.BackColor = System.Drawing.SystemColors.Window;
            this.pbSubA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbSubA.Location = new System.Drawing.Point(0, 2);
            this.pbSubA.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbSubA.Name = "pbSubA";
            this.pbSubA.Size = new System.Drawing.Size(568, 367);
            this.pbSubA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSubA.TabIndex = 1;
            this.pbSubA.TabStop = false;
            this.pbSubA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSubB_MouseMove);
            // 
            // scGraphSub
            // 
            this.scGraphSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGraphSub.Location = new System.Drawing.Point(0, 0);
            this.scGraphSub.Name = "scGraphSub";
            this.scGraphSub.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scGraphSub.Panel1
            // 
            this.scGraphSub.Panel1.Controls.Add(this.pbSubC);
            this.scGraphSub.Panel1MinSize = 32;
            // 
            // scGraphSub.Panel2
            // 
            this.scGraphSub.Panel2.BackColor = System.Drawing.Color.White;
            this.scGraphSub.Panel2.Controls.Add(this.pbSubB);
            this.scGraphSub.Panel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.scGraphSub.Panel2MinSize = 24;
            this.scGraphSub.Size = new System.Drawing.Size(568, 412);
            this.scGraphSub.SplitterDistance = 32;
            this.scGraphSub.SplitterWidth = 2;
            this.scGraphSub.TabIndex = 14;
            this.scGraphSub.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.scGraphSub_SplitterMoving);
            // 
            // pbSubC
            // 
            this.pbSubC.BackColor = System.Drawing.SystemColors.Window;
            this.pbSubC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbSubC.Location = new System.Drawing.Point(0, 0);
            this.pbSubC.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbSubC.Name = "pbSubC";
            this.pbSubC.Size = new System.Drawing.Size(568, 32);
            this.pbSubC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSubC.TabIndex = 2;
            this.pbSubC.TabStop = false;
            this.pbSubC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSubB_MouseMove);
            // 
            // pbSubB
            // 
            this.pbSubB.BackColor = System.Drawing.SystemColors.Window;
            this.pbSubB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbSubB.Location = new System.Drawing.Point(0, 2);
            this.pbSubB.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbSubB.Name = "pbSubB";
            this.pbSubB.Size = new System.Drawing.Size(568, 376);
            this.pbSubB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSubB.TabIndex = 2;
            this.pbSubB.TabStop = false;
            this.pbSubB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSubB_MouseMove);
            // 
            // PnlStages
            // 
            this.PnlStages.Controls.Add(this.LblDuring);
            this.PnlStages.Controls.Add(this.LblAfter);
            this.PnlStages.Controls.Add(this.LblBefore);
            this.PnlStages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlStages.Location = new System.Drawing.Point(0, 783);
            this.PnlStages.Name = "PnlStages";
            this.PnlStages.Size = new System.Drawing.Size(568, 17);
            this.PnlStages.TabIndex = 16;
            this.PnlStages.Resize += new System.EventHandler(this.PnlStages_Resize);
            // 
            // LblDuring
            // 
            this.LblDuring.BackColor = System.Drawing.Color.FromArgb(215, 228, 189);
            this.LblDuring.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblDuring.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblDuring.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.LblDuring.Location = new System.Drawing.Point(103, 0);
            this.LblDuring.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.LblDuring.Name = "LblDuring";
            this.LblDuring.Size = new System.Drawing.Size(362, 17);
            this.LblDuring.TabIndex = 5;
            this.LblDuring.Text = "During";
            this.LblDuring.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAfter
            // 
            this.LblAfter.BackColor = System.Drawing.Color.FromArgb(198, 217, 241);
            this.LblAfter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblAfter.Dock = System.Windows.Forms.DockStyle.Right;
            this.LblAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.LblAfter.Location = new System.Drawing.Point(465, 0);
            this.LblAfter.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.LblAfter.Name = "LblAfter";
            this.LblAfter.Size = new System.Drawing.Size(103, 17);
            this.LblAfter.TabIndex = 6;
            this.LblAfter.Text = "After";
            this.LblAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblBefore
            // 
            this.LblBefore.BackColor = System.Drawing.Color.FromArgb(253, 234, 218);
            this.LblBefore.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblBefore.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.LblBefore.Location = new System.Drawing.Point(0, 0);
            this.LblBefore.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.LblBefore.Name = "LblBefore";
            this.LblBefore.Size = new System.Drawing.Size(103, 17);
            this.LblBefore.TabIndex = 4;
            this.LblBefore.Text = "Before";
            this.LblBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // scSpeAnaMDSDetail
            // 
            this.scSpeAnaMDSDetail.BackColor = System.Drawing.Color.Gray;
            this.scSpeAnaMDSDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSpeAnaMDSDetail.Location = new System.Drawing.Point(0, 0);
            this.scSpeAnaMDSDetail.Name = "scSpeAnaMDSDetail";
            this.scSpeAnaMDSDetail.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scSpeAnaMDSDetail.Panel1
            // 
            this.scSpeAnaMDSDetail.Panel1.BackColor = System.Drawing.Color.White;
            this.scSpeAnaMDSDetail.Panel1.Controls.Add(this.pbSpAna1);
            this.scSpeAnaMDSDetail.Panel1.Controls.Add(this.ucBarom);
            this.scSpeAnaMDSDetail.Panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            // 
            // scSpeAnaMDSDetail.Panel2
            // 
            this.scSpeAnaMDSDetail.Panel2.Controls.Add(this.tlpBarom);
            this.scSpeAnaMDSDetail.Panel2.Controls.Add(this.pbSpAna2);
            this.scSpeAnaMDSDetail.Size = new System.Drawing.Size(361, 800);
            this.scSpeAnaMDSDetail.SplitterDistance = 586;
            this.scSpeAnaMDSDetail.TabIndex = 20;
            // 
            // pbSpAna1
            // 
            this.pbSpAna1.BackColor = System.Drawing.SystemColors.Window;
            this.pbSpAna1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbSpAna1.Location = new System.Drawing.Point(0, 3);
            this.pbSpAna1.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbSpAna1.Name = "pbSpAna1";
            this.pbSpAna1.Size = new System.Drawing.Size(361, 481);
            this.pbSpAna1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSpAna1.TabIndex = 27;
            this.pbSpAna1.TabStop = false;
            // 
            // ucBarom
            // 
            this.ucBarom.BackColor = System.Drawing.Color.Gray;
            this.ucBarom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucBarom.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucBarom.Location = new System.Drawing.Point(0, 484);
            this.ucBarom.Margin = new System.Windows.Forms.Padding(2);
            this.ucBarom.MinimumSize = new System.Drawing.Size(100, 102);
            this.ucBarom.Name = "ucBarom";
            this.ucBarom.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.ucBarom.Size = new System.Drawing.Size(361, 102);
            this.ucBarom.TabIndex = 26;
            // 
            // tlpBarom
            // 
            this.tlpBarom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBarom.BackColor = System.Drawing.Color.White;
            this.tlpBarom.ColumnCount = 3;
            this.tlpBarom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tlpBarom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpBarom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpBarom.Controls.Add(this.pbBarom2, 2, 0);
            this.tlpBarom.Controls.Add(this.pbBarom1, 1, 0);
            this.tlpBarom.Controls.Add(this.pbBarom0, 0, 0);
            this.tlpBarom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpBarom.Location = new System.Drawing.Point(0, 10);
            this.tlpBarom.MinimumSize = new System.Drawing.Size(10, 10);
            this.tlpBarom.Name = "tlpBarom";
            this.tlpBarom.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tlpBarom.RowCount = 2;
            this.tlpBarom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBarom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBarom.Size = new System.Drawing.Size(361, 100);
            this.tlpBarom.TabIndex = 29;
            // 
            // pbBarom2
            // 
            this.pbBarom2.BackColor = System.Drawing.SystemColors.Info;
            this.pbBarom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBarom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBarom2.Location = new System.Drawing.Point(243, 3);
            this.pbBarom2.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbBarom2.Name = "pbBarom2";
            this.pbBarom2.Size = new System.Drawing.Size(115, 94);
            this.pbBarom2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBarom2.TabIndex = 25;
            this.pbBarom2.TabStop = false;
            // 
            // pbBarom1
            // 
            this.pbBarom1.BackColor = System.Drawing.SystemColors.Info;
            this.pbBarom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBarom1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBarom1.Location = new System.Drawing.Point(123, 3);
            this.pbBarom1.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbBarom1.Name = "pbBarom1";
            this.pbBarom1.Size = new System.Drawing.Size(114, 94);
            this.pbBarom1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBarom1.TabIndex = 24;
            this.pbBarom1.TabStop = false;
            // 
            // pbBarom0
            // 
            this.pbBarom0.BackColor = System.Drawing.SystemColors.Info;
            this.pbBarom0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBarom0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBarom0.Location = new System.Drawing.Point(4, 3);
            this.pbBarom0.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbBarom0.Name = "pbBarom0";
            this.pbBarom0.Size = new System.Drawing.Size(113, 94);
            this.pbBarom0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBarom0.TabIndex = 23;
            this.pbBarom0.TabStop = false;
            // 
            // pbSpAna2
            // 
            this.pbSpAna2.BackColor = System.Drawing.SystemColors.Window;
            this.pbSpAna2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbSpAna2.Location = new System.Drawing.Point(0, 110);
            this.pbSpAna2.MinimumSize = new System.Drawing.Size(10, 10);
            this.pbSpAna2.Name = "pbSpAna2";
            this.pbSpAna2.Size = new System.Drawing.Size(361, 100);
            this.pbSpAna2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSpAna2.TabIndex = 27;
            this.pbSpAna2.TabStop = false;
            this.pbSpAna2.Visible = false;
            // 
            // pnlSimpleLeft
            // 
            this.pnlSimpleLeft.BackColor = System.Drawing.Color.Gray;
            this.pnlSimpleLeft.Controls.Add(this.CBVisibleDGV);
            this.pnlSimpleLeft.Controls.Add(this.btnVisibleBarom);
            this.pnlSimpleLeft.Controls.Add(this.lblFFTThr);
            this.pnlSimpleLeft.Controls.Add(this.pnlLegendSimple);
            this.pnlSimpleLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSimpleLeft.Location = new System.Drawing.Point(361, 0);
            this.pnlSimpleLeft.Name = "pnlSimpleLeft";
            this.pnlSimpleLeft.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlSimpleLeft.Size = new System.Drawing.Size(115, 800);
            this.pnlSimpleLeft.TabIndex = 31;
            // 
            // CBVisibleDGV
            // 
            this.CBVisibleDGV.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBVisibleDGV.AutoSize = true;
            this.CBVisibleDGV.Checked = true;
            this.CBVisibleDGV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBVisibleDGV.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CBVisibleDGV.Location = new System.Drawing.Point(3, 711);
            this.CBVisibleDGV.Name = "CBVisibleDGV";
            this.CBVisibleDGV.Size = new System.Drawing.Size(112, 22);
            this.CBVisibleDGV.TabIndex = 11;
            this.CBVisibleDGV.Text = "表の表示";
            this.CBVisibleDGV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CBVisibleDGV.UseVisualStyleBackColor = true;
            this.CBVisibleDGV.Visible = false;
            this.CBVisibleDGV.CheckedChanged += new System.EventHandler(this.CBVisibleDGV_CheckedChanged);
            // 
            // btnVisibleBarom
            // 
            this.btnVisibleBarom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnVisibleBarom.Location = new System.Drawing.Point(3, 733);
            this.btnVisibleBarom.Name = "btnVisibleBarom";
            this.btnVisibleBarom.Size = new System.Drawing.Size(112, 23);
            this.btnVisibleBarom.TabIndex = 10;
            this.btnVisibleBarom.Text = "表示切替";
            this.btnVisibleBarom.UseVisualStyleBackColor = true;
            this.btnVisibleBarom.Visible = false;
            this.btnVisibleBarom.Click += new System.EventHandler(this.btnVisibleBarom_Click);
            // 
            // lblFFTThr
            // 
            this.lblFFTThr.BackColor = System.Drawing.Color.Red;
            this.lblFFTThr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFFTThr.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFFTThr.ForeColor = System.Drawing.Color.White;
            this.lblFFTThr.Location = new System.Drawing.Point(3, 756);
            this.lblFFTThr.Name = "lblFFTThr";
            this.lblFFTThr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblFFTThr.Size = new System.Drawing.Size(112, 44);
            this.lblFFTThr.TabIndex = 29;
            this.lblFFTThr.Text = "  信号が微弱です  装着状態を確認";
            this.lblFFTThr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFFTThr.Visible = false;
            // 
            // pnlLegendSimple
            // 
            this.pnlLegendSimple.AutoScroll = true;
            this.pnlLegendSimple.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLegendSimple.Controls.Add(this.btnReportHTML);
            this.pnlLegendSimple.Controls.Add(this.pnlLS2);
            this.pnlLegendSimple.Controls.Add(this.pnlLS1);
            this.pnlLegendSimple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLegendSimple.Location = new System.Drawing.Point(3, 0);
            this.pnlLegendSimple.Name = "pnlLegendSimple";
            this.pnlLegendSimple.Size = new System.Drawing.Size(112, 800);
            this.pnlLegendSimple.TabIndex = 28;
            // 
            // btnReportHTML
            // 
            this.btnReportHTML.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnReportHTML.Location = new System.Drawing.Point(0, 8);
            this.btnReportHTML.Name = "btnReportHTML";
            this.btnReportHTML.Size = new System.Drawing.Size(112, 23);
            this.btnReportHTML.TabIndex = 30;
            this.btnReportHTML.Text = "評価シート";
            this.btnReportHTML.UseVisualStyleBackColor = true;
            this.btnReportHTML.Click += new System.EventHandler(this.btnReportHTML_Click);
            // 
            // pnlLS2
            // 
            this.pnlLS2.AutoSize = true;
            this.pnlLS2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLS2.Location = new System.Drawing.Point(0, 4);
            this.pnlLS2.Name = "pnlLS2";
            this.pnlLS2.Padding = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.pnlLS2.Size = new System.Drawing.Size(112, 4);
            this.pnlLS2.TabIndex = 9;
            // 
            // pnlLS1
            // 
            this.pnlLS1.AutoSize = true;
            this.pnlLS1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLS1.Location = new System.Drawing.Point(0, 0);
            this.pnlLS1.Name = "pnlLS1";
            this.pnlLS1.Padding = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.pnlLS1.Size = new System.Drawing.Size(112, 4);
            this.pnlLS1.TabIndex = 9;
            // 
            // timerResize
            // 
            this.timerResize.Tick += new System.EventHandler(this.timerResize_Tick);
            // 
            // UCFrameExamPartsMDS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.scBase);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCFrameExamPartsMDS";
            this.Size = new System.Drawing.Size(1280, 800);
            this.Resize += new System.EventHandler(this.UCFrameExamPartsMDS_Resize);
            this.scBase.Panel1.ResumeLayout(false);
            this.scBase.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scBase)).EndInit();
            this.scBase.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.scMainTop.Panel1.ResumeLayout(false);
            this.scMainTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMainTop)).EndInit();
            this.scMainTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMainA)).EndInit();
            this.scGraphMain.Panel1.ResumeLayout(false);
            this.scGraphMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGraphMain)).EndInit();
            this.scGraphMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMainC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainB)).EndInit();
            this.scSubTop.Panel1.ResumeLayout(false);
            this.scSubTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSubTop)).EndInit();
            this.scSubTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSubA)).EndInit();
            this.scGraphSub.Panel1.ResumeLayout(false);
            this.scGraphSub.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGraphSub)).EndInit();
            this.scGraphSub.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSubC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSubB)).EndInit();
            this.PnlStages.ResumeLayout(false);
            this.scSpeAnaMDSDetail.Panel1.ResumeLayout(false);
            this.scSpeAnaMDSDetail.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSpeAnaMDSDetail)).EndInit();
            this.scSpeAnaMDSDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSpAna1)).EndInit();
            this.tlpBarom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBarom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpAna2)).EndInit();
            this.pnlSimpleLeft.ResumeLayout(false);
            this.pnlSimpleLeft.PerformLayout();
            this.pnlLegendSimple.ResumeLayout(false);
            this.pnlLegendSimple.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.SplitContainer scBase;
        internal System.Windows.Forms.SplitContainer scMain;
        internal System.Windows.Forms.SplitContainer scMainTop;
        internal System.Windows.Forms.PictureBox pbMainC;
        internal System.Windows.Forms.SplitContainer scGraphMain;
        internal System.Windows.Forms.PictureBox pbMainA;
        internal System.Windows.Forms.PictureBox pbMainB;
        internal System.Windows.Forms.HScrollBar hsbMain;
        internal System.Windows.Forms.SplitContainer scSubTop;
        internal System.Windows.Forms.PictureBox pbSubC;
        internal System.Windows.Forms.SplitContainer scGraphSub;
        internal System.Windows.Forms.PictureBox pbSubA;
        internal System.Windows.Forms.PictureBox pbSubB;
        internal System.Windows.Forms.Panel PnlStages;
        internal System.Windows.Forms.Label LblDuring;
        internal System.Windows.Forms.Label LblAfter;
        internal System.Windows.Forms.Label LblBefore;
        internal System.Windows.Forms.SplitContainer scSpeAnaMDSDetail;
        internal System.Windows.Forms.PictureBox pbSpAna1;
        internal System.Windows.Forms.TableLayoutPanel tlpBarom;
        internal System.Windows.Forms.PictureBox pbBarom2;
        internal System.Windows.Forms.PictureBox pbBarom1;
        internal System.Windows.Forms.PictureBox pbBarom0;
        internal System.Windows.Forms.PictureBox pbSpAna2;
        internal System.Windows.Forms.Panel pnlSimpleLeft;
        internal System.Windows.Forms.Panel pnlLegendSimple;
        internal System.Windows.Forms.Panel pnlLS2;
        internal System.Windows.Forms.Panel pnlLS1;
        internal System.Windows.Forms.CheckBox CBVisibleDGV;
        internal System.Windows.Forms.Button btnVisibleBarom;
        private UCBarom ucBarom;
        private System.Windows.Forms.Timer timerResize;
        private System.Windows.Forms.Label lblFFTThr;
        internal System.Windows.Forms.Button btnReportHTML;
    }
}
