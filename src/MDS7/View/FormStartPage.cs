/*
 * Lists user folders under Program.UserDataPath and, for the selected user, the measurement
 * folders whose info loads. Users can be created or renamed here. A measurement can be opened from
 * the list, or a new one started with the chosen mode, device, stage minutes and media file. Both
 * paths pass a ClassMeasure to ShowMeasure, which hides this form, shows FormMainMeasure and
 * reloads the measurement list afterwards. The minute boxes write back to Program.config on each
 * change, and TDeviceFinder watches devices from Load until FormClosed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MDS7.Model;

namespace MDS7.View {
    /// <summary>
    /// スタートページ：ユーザ、計測データ、新規計測
    /// </summary>
    public partial class FormStartPage : Form {
        // 一覧に並べた計測データのフォルダ
        private List<string> _measurePaths = new List<string>();
        // -------------------------------------------------------------------------------
        // コンストラクタ
        public FormStartPage() {
            InitializeComponent();
            // Binding to a KeyValuePair list makes SelectedValue the MODES key, which
            // btnStart_Click casts back; the text comes from GetModeStr.
            cbMode.ValueMember = "Key";
            cbMode.DisplayMember = "Value";
            cbMode.DataSource = new[] { ClassMeasure.MODES.Exam_MDS_Normal1, ClassMeasure.MODES.Exam_MDS_Normal2,
                ClassMeasure.MODES.Exam_MDS_Media, ClassMeasure.MODES.Exam_MDS_Media2 }
                .Select(mode => new KeyValuePair<ClassMeasure.MODES, string>(mode, ClassMeasure.GetModeStr(mode))).ToList();
            cbDevice.ValueMember = "Key";
            cbDevice.DisplayMember = "Value";
            // Same binding as cbMode; btnStart_Click casts SelectedValue to EDeviceTypes.
            cbDevice.DataSource = new List<KeyValuePair<TDeviceFinder.EDeviceTypes, string>>() {
                new KeyValuePair<TDeviceFinder.EDeviceTypes, string>(TDeviceFinder.EDeviceTypes.MDS7COM, "シリアル通信 (USB)"),
                new KeyValuePair<TDeviceFinder.EDeviceTypes, string>(TDeviceFinder.EDeviceTypes.MDS7BLE, "Bluetooth LE"),
            };
        }
        // -------------------------------------------------------------------------------
        // 起動時
        private void FormStartPage_Load(object sender, EventArgs e) {
            // The configured minutes must lie within 1 to 120, the boxes' range, or setting Value
            // throws ArgumentOutOfRangeException.
            nudBefore.Value = Program.config.measure.MinBefore;
            nudDuring.Value = Program.config.measure.MinDuring;
            nudAfter.Value = Program.config.measure.MinAfter;
            ReloadUsers(null);
            TDeviceFinder.StartDeviceWatch();
        }
        // -------------------------------------------------------------------------------
        // 終了時
        private void FormStartPage_FormClosed(object sender, FormClosedEventArgs e) {
            TDeviceFinder.StopDeviceWatch();
        }
        // -------------------------------------------------------------------------------
        // 計測時間はそのまま設定に残す
        private void nudMinutes_ValueChanged(object sender, EventArgs e) {
            // All three values are written whichever box changed; the boxes hold whole numbers, so
            // the int cast loses nothing.
            Program.config.measure.MinBefore = (int)nudBefore.Value;
            Program.config.measure.MinDuring = (int)nudDuring.Value;
            Program.config.measure.MinAfter = (int)nudAfter.Value;
        }
        // -------------------------------------------------------------------------------
        // ユーザ一覧の更新
        private void ReloadUsers(string select) {
            lbUsers.Items.Clear();
            // Every path shares the same parent, so sorting paths sorts by folder name; only that
            // name is shown.
            foreach (var dir in Directory.GetDirectories(Program.UserDataPath).OrderBy(d => d)) {
                lbUsers.Items.Add(Path.GetFileName(dir));
            }
            // When select is null or not among the names nothing is selected, and ReloadMeasures
            // then leaves the measurement list empty.
            lbUsers.SelectedItem = select;
            ReloadMeasures();
        }
        // -------------------------------------------------------------------------------
        // 選択ユーザの計測データ一覧の更新
        private void ReloadMeasures() {
            lbMeasures.Items.Clear();
            _measurePaths.Clear();
            // Returning here keeps GetUser from showing its warning when no user is selected.
            if (lbUsers.SelectedItem == null) return;
            foreach (var dir in Directory.GetDirectories(GetUser().UserDataPath).OrderByDescending(d => d)) {
                var measure = new ClassMeasure();
                // Folders whose LoadInfo fails are skipped in both lists, so _measurePaths stays
                // index-aligned with lbMeasures; btnOpen_Click relies on this.
                if (measure.LoadInfo(dir)) {
                    _measurePaths.Add(dir);
                    lbMeasures.Items.Add(measure.DateStr + "  " + measure.ModeStr + "  " + measure.MeasureStr);
                }
            }
        }

        private void lbUsers_SelectedIndexChanged(object sender, EventArgs e) {
            ReloadMeasures();
        }
        // -------------------------------------------------------------------------------
        // 選択中のユーザ：未選択ならメッセージを出してnull
        private ClassUserData GetUser() {
            if (lbUsers.SelectedItem == null) {
                MessageBox.Show("ユーザを選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // A new ClassUserData is built from the selected folder name on each call; nothing is
            // cached.
            return new ClassUserData { UserDataPath = Path.Combine(Program.UserDataPath, (string)lbUsers.SelectedItem) };
        }
        // -------------------------------------------------------------------------------
        // ユーザ新規作成
        private void btnNewUser_Click(object sender, EventArgs e) {
            string name = tbUserName.Text.Trim();
            // A blank or whitespace-only name is rejected after trimming.
            if (name.Length == 0) {
                MessageBox.Show("ユーザ名を入力してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // CreateDirectory does nothing on an existing folder, so an existing name is simply
            // reselected.
            Directory.CreateDirectory(Path.Combine(Program.UserDataPath, name));
            ReloadUsers(name);
        }
        // -------------------------------------------------------------------------------
        // ユーザ名変更
        private void btnRename_Click(object sender, EventArgs e) {
            ClassUserData user = GetUser();
            // On success the list is rebuilt and the entry named by user.UserName is selected.
            if (user != null && user.Rename(tbUserName.Text.Trim())) {
                ReloadUsers(user.UserName);
            }
        }
        // -------------------------------------------------------------------------------
        // 計測データを開く
        private void btnOpen_Click(object sender, EventArgs e) {
            ClassUserData user = GetUser();
            // A missing user shows GetUser's warning; a missing measurement selection returns
            // silently.
            if (user == null || lbMeasures.SelectedIndex < 0) return;
            var measure = new ClassMeasure { User = user };
            // LoadInfo runs first, and Load only when it succeeds; the measurement opens only if
            // both return true.
            if (measure.LoadInfo(_measurePaths[lbMeasures.SelectedIndex]) && measure.Load()) {
                ShowMeasure(measure);
            }
        }
        // -------------------------------------------------------------------------------
        // 音源の選択
        private void btnMedia_Click(object sender, EventArgs e) {
            // The dialog is disposed by using; the text changes only on OK.
            using (var dlg = new OpenFileDialog { InitialDirectory = Program.PresetMediaPath }) {
                if (dlg.ShowDialog(this) == DialogResult.OK) tbMedia.Text = dlg.FileName;
            }
        }
        // -------------------------------------------------------------------------------
        // 新規計測
        private void btnStart_Click(object sender, EventArgs e) {
            ClassUserData user = GetUser();
            if (user == null) return;
            var measure = new ClassMeasure { User = user };
            measure.SetMode((ClassMeasure.MODES)cbMode.SelectedValue);
            // Stage lengths become milliseconds: timed with 1, 5 and 2 minutes gives 60000, 300000
            // and 120000; continuous with 5 gives only 300000.
            ClassConfig.MeasureCfg minutes = Program.config.measure;
            // 連続計測は計測中の時間だけ、時間指定計測は前・中・後の３区間
            measure.SetStage((rbTimed.Checked ? new long[] { minutes.MinBefore, minutes.MinDuring, minutes.MinAfter }
                : new long[] { minutes.MinDuring }).Select(min => min * 60 * 1000));
            measure.SetConfig(Program.config);
            measure.Init();
            measure.DeviceType = (TDeviceFinder.EDeviceTypes)cbDevice.SelectedValue;
            measure.MediaPath = tbMedia.Text;
            ShowMeasure(measure);
        }
        // -------------------------------------------------------------------------------
        // 計測ウインドウを開く：閉じるとこのページが再表示される
        private void ShowMeasure(ClassMeasure measure) {
            // The measurement form is disposed once its ShowMeasure returns; the list is reloaded
            // after that.
            Hide();
            using (var frm = new FormMainMeasure()) {
                frm.ShowMeasure(measure);
            }
            ReloadMeasures();
        }
    }
}
