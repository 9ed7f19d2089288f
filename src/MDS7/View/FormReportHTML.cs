/*
 * Shows a measurement's HTML report in an embedded browser, with radio buttons to switch between
 * channel 1, channel 2 or both. ExecDialog stores the measurement, checks the button matching the
 * requested channel, asks the measurement for the report file and opens the dialog modally only if
 * that file exists. Each radio button's Tag holds the channel code that is passed to GetReport
 * when the button is clicked. Window bounds are restored on load and saved on closing through the
 * program's ini storage.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MDS7.Model;

namespace MDS7.View
{
    public class FormReportHTML : Form
    {
        /// <summary>
        /// Set by ExecDialog and read by the radio click handler, so ExecDialog must run first.
        /// </summary>
        ClassMeasure _measure;

        private System.ComponentModel.IContainer components;
        internal WebBrowser WebBrowser;
        internal Panel Panel1;
        internal Button BtnClose;
        internal Button BtnPrint;
        private RadioButton rbDoubleCh;
        private Panel panel4;
        private RadioButton rbSingle2ch;
        private Panel panel3;
        private RadioButton rbSingle1ch;
        private Panel panel2;

        public FormReportHTML()
        {
            InitializeComponent();
            // The Tags are the channel codes passed to GetReport. The codes match the switch in
            // ExecDialog, where the default case covers 0, meaning both channels.
            rbSingle1ch.Tag = 1;
            rbSingle2ch.Tag = 2;
            rbDoubleCh.Tag = 0;
        }

        private void FormReportHTML_Load(object sender, EventArgs e)
        {
            ClassBoundsSaver boundsSaver = new ClassBoundsSaver();
            boundsSaver.LoadIni(Program.config.GetIniStorage(), Name, this);
        }

        private void FormReportHTML_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClassBoundsSaver boundsSaver = new ClassBoundsSaver();
            boundsSaver.SaveIni(Program.config.GetIniStorage(), Name, this);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            WebBrowser.ShowPrintDialog();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void ExecDialog(ClassMeasure measure, int ch)
        {
            _measure = measure;
            // With a single channel, only the first-channel button stays usable. For example, a
            // ChannelCount of 1 gives false and disables the other two buttons.
            bool bDouble = 1 < _measure.ChannelCount;
            rbSingle2ch.Enabled = bDouble;
            rbDoubleCh.Enabled = bDouble;

            switch(ch)
            {
                case 1: rbSingle1ch.Checked = true; break;
                case 2: rbSingle2ch.Checked = true; break;
                default: rbDoubleCh.Checked = true; break;
            }

            var fname = _measure.GetReport(ch);
            // If the file is missing, the dialog is never shown and the method simply returns.
            if (File.Exists(fname))
            {
                WebBrowser.Url = new Uri(fname);
                ShowDialog();
            }
        }

        /// <summary>
        /// Handles Click for all three radio buttons, reading the channel from the sender's Tag. A
        /// missing file leaves the current page displayed.
        /// </summary>
        private void rbDoubleCh_Click(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                var fname = _measure.GetReport((int)rb.Tag);
                if (File.Exists(fname))
                {
                    WebBrowser.Url = new Uri(fname);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null here, since InitializeComponent never assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.WebBrowser = new WebBrowser();
            this.Panel1 = new Panel();
            this.rbDoubleCh = new RadioButton();
            this.panel4 = new Panel();
            this.rbSingle2ch = new RadioButton();
            this.panel3 = new Panel();
            this.rbSingle1ch = new RadioButton();
            this.panel2 = new Panel();
            this.BtnClose = new Button();
            this.BtnPrint = new Button();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // WebBrowser
            // 
            this.WebBrowser.Dock = DockStyle.Fill;
            this.WebBrowser.Location = new Point(0, 33);
            this.WebBrowser.MinimumSize = new Size(20, 20);
            this.WebBrowser.Name = "WebBrowser";
            this.WebBrowser.Size = new Size(624, 528);
            this.WebBrowser.TabIndex = 2;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.rbDoubleCh);
            this.Panel1.Controls.Add(this.panel4);
            this.Panel1.Controls.Add(this.rbSingle2ch);
            this.Panel1.Controls.Add(this.panel3);
            this.Panel1.Controls.Add(this.rbSingle1ch);
            this.Panel1.Controls.Add(this.panel2);
            this.Panel1.Controls.Add(this.BtnClose);
            this.Panel1.Controls.Add(this.BtnPrint);
            this.Panel1.Dock = DockStyle.Top;
            this.Panel1.Location = new Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Padding = new Padding(3);
            this.Panel1.Size = new Size(624, 33);
            this.Panel1.TabIndex = 3;
            // 
            // rbDoubleCh
            // 
            this.rbDoubleCh.AutoSize = true;
            this.rbDoubleCh.Dock = DockStyle.Left;
            this.rbDoubleCh.Location = new Point(295, 3);
            this.rbDoubleCh.Name = "rbDoubleCh";
            this.rbDoubleCh.Size = new Size(51, 27);
            this.rbDoubleCh.TabIndex = 6;
            this.rbDoubleCh.TabStop = true;
            this.rbDoubleCh.Text = "両Ｃｈ";
            this.rbDoubleCh.UseVisualStyleBackColor = true;
            this.rbDoubleCh.Click += new EventHandler(this.rbDoubleCh_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(279, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(16, 27);
            this.panel4.TabIndex = 9;
            // 
            // rbSingle2ch
            // 
            this.rbSingle2ch.AutoSize = true;
            this.rbSingle2ch.Dock = DockStyle.Left;
            this.rbSingle2ch.Location = new Point(232, 3);
            this.rbSingle2ch.Name = "rbSingle2ch";
            this.rbSingle2ch.Size = new Size(47, 27);
            this.rbSingle2ch.TabIndex = 5;
            this.rbSingle2ch.TabStop = true;
            this.rbSingle2ch.Text = "２Ｃｈ";
            this.rbSingle2ch.UseVisualStyleBackColor = true;
            this.rbSingle2ch.Click += new EventHandler(this.rbDoubleCh_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Location = new Point(216, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(16, 27);
            this.panel3.TabIndex = 8;
            // 
            // rbSingle1ch
            // 
            this.rbSingle1ch.AutoSize = true;
            this.rbSingle1ch.Dock = DockStyle.Left;
            this.rbSingle1ch.Location = new Point(169, 3);
            this.rbSingle1ch.Name = "rbSingle1ch";
            this.rbSingle1ch.Size = new Size(47, 27);
            this.rbSingle1ch.TabIndex = 4;
            this.rbSingle1ch.TabStop = true;
            this.rbSingle1ch.Text = "１Ｃｈ";
            this.rbSingle1ch.UseVisualStyleBackColor = true;
            this.rbSingle1ch.Click += new EventHandler(this.rbDoubleCh_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(153, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(16, 27);
            this.panel2.TabIndex = 7;
            // 
            // BtnClose
            // 
            this.BtnClose.DialogResult = DialogResult.Cancel;
            this.BtnClose.Dock = DockStyle.Left;
            this.BtnClose.Location = new Point(78, 3);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(75, 27);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Dock = DockStyle.Left;
            this.BtnPrint.Location = new Point(3, 3);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new Size(75, 27);
            this.BtnPrint.TabIndex = 0;
            this.BtnPrint.Text = "印刷";
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            // 
            // FormReportHTML
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(624, 561);
            this.Controls.Add(this.WebBrowser);
            this.Controls.Add(this.Panel1);
            this.Name = "FormReportHTML";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "評価シート作成・印刷";
            this.FormClosing += new FormClosingEventHandler(this.FormReportHTML_FormClosing);
            this.Load += new EventHandler(this.FormReportHTML_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
