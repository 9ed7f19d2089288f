namespace MDS7.View
{
    partial class UCFrameExamPartsMedia
    {
        private System.ComponentModel.IContainer components;

        private AxWMPLib.AxWindowsMediaPlayer AxWMP;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFrameExamPartsMedia));
            this.AxWMP = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.AxWMP)).BeginInit();
            this.SuspendLayout();
            // 
            // AxWMP
            // 
            this.AxWMP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AxWMP.Enabled = true;
            this.AxWMP.Location = new System.Drawing.Point(0, 0);
            this.AxWMP.Name = "AxWMP";
            this.AxWMP.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxWMP.OcxState")));
            this.AxWMP.Size = new System.Drawing.Size(716, 352);
            this.AxWMP.TabIndex = 0;
            // 
            // UCFrameExamPartsMedia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AxWMP);
            this.Name = "UCFrameExamPartsMedia";
            this.Size = new System.Drawing.Size(716, 352);
            ((System.ComponentModel.ISupportInitialize)(this.AxWMP)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
