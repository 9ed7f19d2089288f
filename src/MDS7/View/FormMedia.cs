/*
 * Form filled by one UCFrameExamPartsMedia, without control box or taskbar entry; GetUCFMedia
 * hands that control to callers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MDS7.View
{
    /// <summary>
    /// 再生用フォーム：メディア再生部品をひとつ持つ
    /// </summary>
    public class FormMedia : Form
    {
        private UCFrameExamPartsMedia ucfMedia;

        public FormMedia()
        {
            InitializeComponent();
        }

        public UCFrameExamPartsMedia GetUCFMedia()
        {
            return ucfMedia;
        }

        private void InitializeComponent()
        {
            this.ucfMedia = new UCFrameExamPartsMedia();
            this.SuspendLayout();
            // 
            // ucfMedia
            // 
            this.ucfMedia.Dock = DockStyle.Fill;
            this.ucfMedia.Location = new Point(0, 0);
            this.ucfMedia.Name = "ucfMedia";
            this.ucfMedia.Size = new Size(716, 352);
            this.ucfMedia.TabIndex = 0;
            // 
            // FormMedia
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(716, 352);
            this.ControlBox = false;
            this.Controls.Add(this.ucfMedia);
            this.Name = "FormMedia";
            this.ShowInTaskbar = false;
            this.Text = "再生";
            this.ResumeLayout(false);
        }
    }
}
