namespace MDS7.View {
    partial class FormStartPage {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            this.gbUser = new System.Windows.Forms.GroupBox();
            this.lbUsers = new System.Windows.Forms.ListBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.btnNewUser = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.gbMeasures = new System.Windows.Forms.GroupBox();
            this.lbMeasures = new System.Windows.Forms.ListBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.gbNew = new System.Windows.Forms.GroupBox();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.cbDevice = new System.Windows.Forms.ComboBox();
            this.rbContinuous = new System.Windows.Forms.RadioButton();
            this.rbTimed = new System.Windows.Forms.RadioButton();
            this.lblBefore = new System.Windows.Forms.Label();
            this.nudBefore = new System.Windows.Forms.NumericUpDown();
            this.lblDuring = new System.Windows.Forms.Label();
            this.nudDuring = new System.Windows.Forms.NumericUpDown();
            this.lblAfter = new System.Windows.Forms.Label();
            this.nudAfter = new System.Windows.Forms.NumericUpDown();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.tbMedia = new System.Windows.Forms.TextBox();
            this.btnMedia = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAfter)).BeginInit();
            this.gbUser.SuspendLayout();
            this.gbMeasures.SuspendLayout();
            this.gbNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbUser
            // 
            this.gbUser.Controls.Add(this.lbUsers);
            this.gbUser.Controls.Add(this.tbUserName);
            this.gbUser.Controls.Add(this.btnNewUser);
            this.gbUser.Controls.Add(this.btnRename);
            this.gbUser.Location = new System.Drawing.Point(12, 12);
            this.gbUser.Size = new System.Drawing.Size(260, 300);
            this.gbUser.Text = " ユーザ ";
            this.gbUser.Name = "gbUser";
            this.gbUser.TabIndex = 0;
            // 
            // lbUsers
            // 
            this.lbUsers.IntegralHeight = false;
            this.lbUsers.Location = new System.Drawing.Point(10, 20);
            this.lbUsers.Size = new System.Drawing.Size(240, 200);
            this.lbUsers.SelectedIndexChanged += new System.EventHandler(this.lbUsers_SelectedIndexChanged);
            this.lbUsers.Name = "lbUsers";
            this.lbUsers.TabIndex = 1;
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(10, 230);
            this.tbUserName.Size = new System.Drawing.Size(240, 19);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.TabIndex = 2;
            // 
            // btnNewUser
            // 
            this.btnNewUser.Location = new System.Drawing.Point(10, 260);
            this.btnNewUser.Size = new System.Drawing.Size(115, 28);
            this.btnNewUser.Text = "新規作成";
            this.btnNewUser.Click += new System.EventHandler(this.btnNewUser_Click);
            this.btnNewUser.Name = "btnNewUser";
            this.btnNewUser.TabIndex = 3;
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(135, 260);
            this.btnRename.Size = new System.Drawing.Size(115, 28);
            this.btnRename.Text = "名前変更";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            this.btnRename.Name = "btnRename";
            this.btnRename.TabIndex = 4;
            // 
            // gbMeasures
            // 
            this.gbMeasures.Controls.Add(this.lbMeasures);
            this.gbMeasures.Controls.Add(this.btnOpen);
            this.gbMeasures.Location = new System.Drawing.Point(284, 12);
            this.gbMeasures.Size = new System.Drawing.Size(420, 300);
            this.gbMeasures.Text = " 計測データ ";
            this.gbMeasures.Name = "gbMeasures";
            this.gbMeasures.TabIndex = 5;
            // 
            // lbMeasures
            // 
            this.lbMeasures.IntegralHeight = false;
            this.lbMeasures.Location = new System.Drawing.Point(10, 20);
            this.lbMeasures.Size = new System.Drawing.Size(400, 230);
            this.lbMeasures.DoubleClick += new System.EventHandler(this.btnOpen_Click);
            this.lbMeasures.Name = "lbMeasures";
            this.lbMeasures.TabIndex = 6;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(295, 260);
            this.btnOpen.Size = new System.Drawing.Size(115, 28);
            this.btnOpen.Text = "開く";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.TabIndex = 7;
            // 
            // gbNew
            // 
            this.gbNew.Controls.Add(this.cbMode);
            this.gbNew.Controls.Add(this.cbDevice);
            this.gbNew.Controls.Add(this.rbContinuous);
            this.gbNew.Controls.Add(this.rbTimed);
            this.gbNew.Controls.Add(this.lblBefore);
            this.gbNew.Controls.Add(this.nudBefore);
            this.gbNew.Controls.Add(this.lblDuring);
            this.gbNew.Controls.Add(this.nudDuring);
            this.gbNew.Controls.Add(this.lblAfter);
            this.gbNew.Controls.Add(this.nudAfter);
            this.gbNew.Controls.Add(this.lblMinutes);
            this.gbNew.Controls.Add(this.tbMedia);
            this.gbNew.Controls.Add(this.btnMedia);
            this.gbNew.Controls.Add(this.btnStart);
            this.gbNew.Location = new System.Drawing.Point(12, 320);
            this.gbNew.Size = new System.Drawing.Size(692, 130);
            this.gbNew.Text = " 新規計測 ";
            this.gbNew.Name = "gbNew";
            this.gbNew.TabIndex = 8;
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Location = new System.Drawing.Point(10, 22);
            this.cbMode.Size = new System.Drawing.Size(200, 20);
            this.cbMode.Name = "cbMode";
            this.cbMode.TabIndex = 9;
            // 
            // cbDevice
            // 
            this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevice.Location = new System.Drawing.Point(220, 22);
            this.cbDevice.Size = new System.Drawing.Size(160, 20);
            this.cbDevice.Name = "cbDevice";
            this.cbDevice.TabIndex = 10;
            // 
            // rbContinuous
            // 
            this.rbContinuous.AutoSize = true;
            this.rbContinuous.Checked = true;
            this.rbContinuous.Location = new System.Drawing.Point(10, 56);
            this.rbContinuous.Text = "連続計測";
            this.rbContinuous.Name = "rbContinuous";
            this.rbContinuous.TabIndex = 11;
            // 
            // rbTimed
            // 
            this.rbTimed.AutoSize = true;
            this.rbTimed.Location = new System.Drawing.Point(110, 56);
            this.rbTimed.Text = "時間指定計測";
            this.rbTimed.Name = "rbTimed";
            this.rbTimed.TabIndex = 12;
            // 
            // lblBefore
            // 
            this.lblBefore.AutoSize = true;
            this.lblBefore.Location = new System.Drawing.Point(230, 58);
            this.lblBefore.Text = "前";
            this.lblBefore.Name = "lblBefore";
            this.lblBefore.TabIndex = 13;
            // 
            // nudBefore
            // 
            this.nudBefore.Location = new System.Drawing.Point(250, 55);
            this.nudBefore.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.nudBefore.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBefore.Size = new System.Drawing.Size(50, 19);
            this.nudBefore.ValueChanged += new System.EventHandler(this.nudMinutes_ValueChanged);
            this.nudBefore.Name = "nudBefore";
            this.nudBefore.TabIndex = 14;
            this.nudBefore.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblDuring
            // 
            this.lblDuring.AutoSize = true;
            this.lblDuring.Location = new System.Drawing.Point(310, 58);
            this.lblDuring.Text = "中";
            this.lblDuring.Name = "lblDuring";
            this.lblDuring.TabIndex = 15;
            // 
            // nudDuring
            // 
            this.nudDuring.Location = new System.Drawing.Point(330, 55);
            this.nudDuring.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.nudDuring.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDuring.Size = new System.Drawing.Size(50, 19);
            this.nudDuring.ValueChanged += new System.EventHandler(this.nudMinutes_ValueChanged);
            this.nudDuring.Name = "nudDuring";
            this.nudDuring.TabIndex = 16;
            this.nudDuring.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblAfter
            // 
            this.lblAfter.AutoSize = true;
            this.lblAfter.Location = new System.Drawing.Point(390, 58);
            this.lblAfter.Text = "後";
            this.lblAfter.Name = "lblAfter";
            this.lblAfter.TabIndex = 17;
            // 
            // nudAfter
            // 
            this.nudAfter.Location = new System.Drawing.Point(410, 55);
            this.nudAfter.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.nudAfter.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAfter.Size = new System.Drawing.Size(50, 19);
            this.nudAfter.ValueChanged += new System.EventHandler(this.nudMinutes_ValueChanged);
            this.nudAfter.Name = "nudAfter";
            this.nudAfter.TabIndex = 18;
            this.nudAfter.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(466, 58);
            this.lblMinutes.Text = "分";
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.TabIndex = 19;
            // 
            // tbMedia
            // 
            this.tbMedia.Location = new System.Drawing.Point(10, 92);
            this.tbMedia.Size = new System.Drawing.Size(370, 19);
            this.tbMedia.Name = "tbMedia";
            this.tbMedia.TabIndex = 20;
            // 
            // btnMedia
            // 
            this.btnMedia.Location = new System.Drawing.Point(390, 88);
            this.btnMedia.Size = new System.Drawing.Size(90, 26);
            this.btnMedia.Text = "音源選択...";
            this.btnMedia.Click += new System.EventHandler(this.btnMedia_Click);
            this.btnMedia.Name = "btnMedia";
            this.btnMedia.TabIndex = 21;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(560, 80);
            this.btnStart.Size = new System.Drawing.Size(120, 36);
            this.btnStart.Text = "計測開始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStart.Name = "btnStart";
            this.btnStart.TabIndex = 22;
            // 
            // FormStartPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 462);
            this.Controls.Add(this.gbUser);
            this.Controls.Add(this.gbMeasures);
            this.Controls.Add(this.gbNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormStartPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "スタートページ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormStartPage_FormClosed);
            this.Load += new System.EventHandler(this.FormStartPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAfter)).EndInit();
            this.gbUser.ResumeLayout(false);
            this.gbUser.PerformLayout();
            this.gbMeasures.ResumeLayout(false);
            this.gbMeasures.PerformLayout();
            this.gbNew.ResumeLayout(false);
            this.gbNew.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbUser;
        private System.Windows.Forms.ListBox lbUsers;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Button btnNewUser;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.GroupBox gbMeasures;
        private System.Windows.Forms.ListBox lbMeasures;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.GroupBox gbNew;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.ComboBox cbDevice;
        private System.Windows.Forms.RadioButton rbContinuous;
        private System.Windows.Forms.RadioButton rbTimed;
        private System.Windows.Forms.Label lblBefore;
        private System.Windows.Forms.NumericUpDown nudBefore;
        private System.Windows.Forms.Label lblDuring;
        private System.Windows.Forms.NumericUpDown nudDuring;
        private System.Windows.Forms.Label lblAfter;
        private System.Windows.Forms.NumericUpDown nudAfter;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.TextBox tbMedia;
        private System.Windows.Forms.Button btnMedia;
        private System.Windows.Forms.Button btnStart;
    }
}
