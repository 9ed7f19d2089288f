namespace MDS7.View
{
    partial class UCLegendCheckBox
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbVisible = new System.Windows.Forms.CheckBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbVisible
            // 
            this.cbVisible.Checked = true;
            this.cbVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVisible.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbVisible.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbVisible.Location = new System.Drawing.Point(0, 4);
            this.cbVisible.Name = "cbVisible";
            this.cbVisible.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.cbVisible.Size = new System.Drawing.Size(15, 19);
            this.cbVisible.TabIndex = 1;
            this.cbVisible.Text = " ";
            this.cbVisible.UseVisualStyleBackColor = true;
            this.cbVisible.CheckedChanged += new System.EventHandler(this.cbVisible_CheckedChanged);
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.Black;
            this.btnColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnColor.FlatAppearance.BorderSize = 10;
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnColor.ForeColor = System.Drawing.Color.White;
            this.btnColor.Location = new System.Drawing.Point(15, 4);
            this.btnColor.Margin = new System.Windows.Forms.Padding(0);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(246, 19);
            this.btnColor.TabIndex = 2;
            this.btnColor.Text = "----";
            this.btnColor.UseVisualStyleBackColor = false;
            // 
            // UCLegendCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.cbVisible);
            this.Name = "UCLegendCheckBox";
            this.Padding = new System.Windows.Forms.Padding(0, 4, 0, 3);
            this.Size = new System.Drawing.Size(261, 26);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.CheckBox cbVisible;
        internal System.Windows.Forms.Button btnColor;
    }
}
