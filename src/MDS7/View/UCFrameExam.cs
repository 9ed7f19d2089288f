/*
 * Base control for exam frames, whose CaptureStart and CaptureStop are empty virtual hooks that
 * derived controls override to start sampling and show recorded data.
 */
using System.Windows.Forms;

namespace MDS7.View
{
    public partial class UCFrameExam : UserControl
    {
        public UCFrameExam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 設定などの環境を整えて、サンプリングを開始します
        /// </summary>
        public virtual void CaptureStart() { }

        /// <summary>
        /// 記録されたデータを表示可能な状態にします
        /// </summary>
        public virtual void CaptureStop() { }

    }
}
