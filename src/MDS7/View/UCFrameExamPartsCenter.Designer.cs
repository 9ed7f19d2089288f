namespace MDS7.View
{
	partial class UCFrameExamPartsCenter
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.scBase = new System.Windows.Forms.SplitContainer();
			this.scMain = new System.Windows.Forms.SplitContainer();
			this.pbMainD = new System.Windows.Forms.PictureBox();
			this.pbSubD = new System.Windows.Forms.PictureBox();
			this.btnPaint = new System.Windows.Forms.Button();
			this.btnFFTTicks = new System.Windows.Forms.Button();
			this.btnPerspective = new System.Windows.Forms.Button();
			this.btnSpeAna2GraphMode = new System.Windows.Forms.Button();
			this.pnlSpacer2 = new System.Windows.Forms.Panel();
			this.CBVisibleDGV = new System.Windows.Forms.CheckBox();
			this.pnlSpacer1 = new System.Windows.Forms.Panel();
			this.btnSpeAna1GraphMode = new System.Windows.Forms.Button();
			this.timerResize = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.scBase)).BeginInit();
			this.scBase.Panel1.SuspendLayout();
			this.scBase.Panel2.SuspendLayout();
			this.scBase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
			this.scMain.Panel1.SuspendLayout();
			this.scMain.Panel2.SuspendLayout();
			this.scMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbMainD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSubD)).BeginInit();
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
			this.scBase.Panel2.Controls.Add(this.btnPaint);
			this.scBase.Panel2.Controls.Add(this.btnFFTTicks);
			this.scBase.Panel2.Controls.Add(this.btnPerspective);
			this.scBase.Panel2.Controls.Add(this.btnSpeAna2GraphMode);
			this.scBase.Panel2.Controls.Add(this.pnlSpacer2);
			this.scBase.Panel2.Controls.Add(this.CBVisibleDGV);
			this.scBase.Panel2.Controls.Add(this.pnlSpacer1);
			this.scBase.Panel2.Controls.Add(this.btnSpeAna1GraphMode);
			this.scBase.Panel2.Padding = new System.Windows.Forms.Padding(5);
			this.scBase.Size = new System.Drawing.Size(1280, 44);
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
			this.scMain.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.scMain.Panel1.Controls.Add(this.pbMainD);
			// 
			// scMain.Panel2
			// 
			this.scMain.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.scMain.Panel2.Controls.Add(this.pbSubD);
			this.scMain.Size = new System.Drawing.Size(800, 44);
			this.scMain.SplitterDistance = 228;
			this.scMain.TabIndex = 26;
			this.scMain.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.scMain_SplitterMoving);
			// 
			// pbMainD
			// 
			this.pbMainD.BackColor = System.Drawing.SystemColors.Window;
			this.pbMainD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbMainD.Location = new System.Drawing.Point(0, 0);
			this.pbMainD.Name = "pbMainD";
			this.pbMainD.Size = new System.Drawing.Size(228, 44);
			this.pbMainD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbMainD.TabIndex = 22;
			this.pbMainD.TabStop = false;
			// 
			// pbSubD
			// 
			this.pbSubD.BackColor = System.Drawing.SystemColors.Window;
			this.pbSubD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbSubD.Location = new System.Drawing.Point(0, 0);
			this.pbSubD.Name = "pbSubD";
			this.pbSubD.Size = new System.Drawing.Size(568, 44);
			this.pbSubD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbSubD.TabIndex = 17;
			this.pbSubD.TabStop = false;
			this.pbSubD.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSubD_MouseMove);
			// 
			// btnPaint
			// 
			this.btnPaint.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnPaint.Location = new System.Drawing.Point(109, 5);
			this.btnPaint.Name = "btnPaint";
			this.btnPaint.Size = new System.Drawing.Size(47, 34);
			this.btnPaint.TabIndex = 2;
			this.btnPaint.Text = "線";
			this.btnPaint.UseVisualStyleBackColor = true;
			this.btnPaint.Click += new System.EventHandler(this.btnPaint_Click);
			// 
			// btnFFTTicks
			// 
			this.btnFFTTicks.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnFFTTicks.Location = new System.Drawing.Point(57, 5);
			this.btnFFTTicks.Name = "btnFFTTicks";
			this.btnFFTTicks.Size = new System.Drawing.Size(52, 34);
			this.btnFFTTicks.TabIndex = 1;
			this.btnFFTTicks.Text = "帯域別";
			this.btnFFTTicks.UseVisualStyleBackColor = true;
			this.btnFFTTicks.Click += new System.EventHandler(this.btnFFTTicks_Click);
			// 
			// btnPerspective
			// 
			this.btnPerspective.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnPerspective.Location = new System.Drawing.Point(5, 5);
			this.btnPerspective.Name = "btnPerspective";
			this.btnPerspective.Size = new System.Drawing.Size(52, 34);
			this.btnPerspective.TabIndex = 0;
			this.btnPerspective.Text = "傾き 0";
			this.btnPerspective.UseVisualStyleBackColor = true;
			this.btnPerspective.Click += new System.EventHandler(this.btnPerspective_Click);
			// 
			// btnSpeAna2GraphMode
			// 
			this.btnSpeAna2GraphMode.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSpeAna2GraphMode.Location = new System.Drawing.Point(203, 5);
			this.btnSpeAna2GraphMode.Name = "btnSpeAna2GraphMode";
			this.btnSpeAna2GraphMode.Size = new System.Drawing.Size(90, 34);
			this.btnSpeAna2GraphMode.TabIndex = 6;
			this.btnSpeAna2GraphMode.Text = "spana2表示";
			this.btnSpeAna2GraphMode.UseVisualStyleBackColor = true;
			this.btnSpeAna2GraphMode.Click += new System.EventHandler(this.btnSpeAna2GraphMode_Click);
			// 
			// pnlSpacer2
			// 
			this.pnlSpacer2.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlSpacer2.Location = new System.Drawing.Point(293, 5);
			this.pnlSpacer2.Name = "pnlSpacer2";
			this.pnlSpacer2.Size = new System.Drawing.Size(8, 34);
			this.pnlSpacer2.TabIndex = 5;
			// 
			// CBVisibleDGV
			// 
			this.CBVisibleDGV.Appearance = System.Windows.Forms.Appearance.Button;
			this.CBVisibleDGV.Checked = true;
			this.CBVisibleDGV.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CBVisibleDGV.Dock = System.Windows.Forms.DockStyle.Right;
			this.CBVisibleDGV.Location = new System.Drawing.Point(301, 5);
			this.CBVisibleDGV.MaximumSize = new System.Drawing.Size(96, 60);
			this.CBVisibleDGV.Name = "CBVisibleDGV";
			this.CBVisibleDGV.Size = new System.Drawing.Size(72, 34);
			this.CBVisibleDGV.TabIndex = 8;
			this.CBVisibleDGV.Text = "表の表示";
			this.CBVisibleDGV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CBVisibleDGV.UseVisualStyleBackColor = true;
			this.CBVisibleDGV.CheckedChanged += new System.EventHandler(this.CBVisibleDGV_CheckedChanged);
			// 
			// pnlSpacer1
			// 
			this.pnlSpacer1.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlSpacer1.Location = new System.Drawing.Point(373, 5);
			this.pnlSpacer1.Name = "pnlSpacer1";
			this.pnlSpacer1.Size = new System.Drawing.Size(8, 34);
			this.pnlSpacer1.TabIndex = 3;
			// 
			// btnSpeAna1GraphMode
			// 
			this.btnSpeAna1GraphMode.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSpeAna1GraphMode.Location = new System.Drawing.Point(381, 5);
			this.btnSpeAna1GraphMode.Name = "btnSpeAna1GraphMode";
			this.btnSpeAna1GraphMode.Size = new System.Drawing.Size(90, 34);
			this.btnSpeAna1GraphMode.TabIndex = 4;
			this.btnSpeAna1GraphMode.Text = "spana1表示";
			this.btnSpeAna1GraphMode.UseVisualStyleBackColor = true;
			this.btnSpeAna1GraphMode.Click += new System.EventHandler(this.btnSpeAna1GraphMode_Click);
			// 
			// timerResize
			// 
			this.timerResize.Tick += new System.EventHandler(this.timerResize_Tick);
			// 
			// UCFrameExamPartsCenter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.scBase);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "UCFrameExamPartsCenter";
			this.Size = new System.Drawing.Size(1280, 44);
			this.Resize += new System.EventHandler(this.UCFrameExamPartsCenter_Resize);
			this.scBase.Panel1.ResumeLayout(false);
			this.scBase.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scBase)).EndInit();
			this.scBase.ResumeLayout(false);
			this.scMain.Panel1.ResumeLayout(false);
			this.scMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
			this.scMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbMainD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSubD)).EndInit();
			this.ResumeLayout(false);
		}

		internal System.Windows.Forms.SplitContainer scBase;
		internal System.Windows.Forms.SplitContainer scMain;
		internal System.Windows.Forms.PictureBox pbMainD;
		internal System.Windows.Forms.PictureBox pbSubD;
		private System.Windows.Forms.Timer timerResize;
		internal System.Windows.Forms.CheckBox CBVisibleDGV;
		private System.Windows.Forms.Panel pnlSpacer2;
		private System.Windows.Forms.Button btnFFTTicks;
		private System.Windows.Forms.Button btnPerspective;
		private System.Windows.Forms.Button btnPaint;
		private System.Windows.Forms.Button btnSpeAna1GraphMode;
		private System.Windows.Forms.Panel pnlSpacer1;
		private System.Windows.Forms.Button btnSpeAna2GraphMode;
	}
}
