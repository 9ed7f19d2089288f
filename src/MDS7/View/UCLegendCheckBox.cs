/*
 * Shows one legend entry whose caption, color and checkbox come from the tick stack that Init
 * looks up by code. The checkbox does nothing until Init finds a stack. Toggling it sets Visible
 * on that stack and on each of its sub-code stacks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MDS7.Lib;
using MDS7.Model;

namespace MDS7.View
{
    public partial class UCLegendCheckBox : UserControl
    {
        #region 変数定義
        private ClassTickStocker stocker;
        private ClassTickStack stack;
        private string code; 
        #endregion

        #region 初期化処理
        public UCLegendCheckBox()
        {
            InitializeComponent();
        }        
        
        public void Init(ClassTickStocker stocker, string code)
        {
            this.stocker = stocker;
            this.code = code;

            //メインとなる情報を取得。
            stack = stocker.GetStack(code); 

            if (stack != null)
            {
                btnColor.Text = stack.Caption;
                // Forcing the top byte to FF makes the color opaque whatever alpha GetColor
                // returns, so 0x00FF0000 becomes opaque red 0xFFFF0000.
                btnColor.BackColor = System.Drawing.Color.FromArgb((int)(0xFF000000L | stack.GetColor(0d)));
                //前景色の作成
                btnColor.ForeColor = ClassCommon.MakeForeColor(btnColor.BackColor);                  
                // If this changes the box, CheckedChanged fires with stack already set and pushes
                // the value to the sub stacks.
                cbVisible.Checked = stack.Visible;
            }
            this.Dock = DockStyle.Bottom;
            this.Visible = true;
        } 
        #endregion

        private void cbVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (stack == null) return;
            stack.Visible = cbVisible.Checked;
            foreach (string subCode in stack.SubCodes)
            {
                ClassTickStack subStack = stocker.GetStack(subCode);
                subStack.Visible = cbVisible.Checked;
            }
        }
    }
}
