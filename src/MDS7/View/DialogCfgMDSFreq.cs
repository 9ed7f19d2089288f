/*
 * Lets the user edit 26 equalizer bands and an amplifier gain for the MDS7 section of a
 * ClassConfig. ExecDialog deep-clones the caller's config into _cfg and shows the form modally.
 * The Shown handler then loads the sliders and gain combo from that clone. On OK the slider values
 * and the selected gain are written back into the caller's object; on any other result it is left
 * unchanged. Each slider step is a quarter power of two, so the factor shown is 2^(value/4).
 * Preset buttons only move sliders, while the custom-save button writes straight into
 * Program.config.
 */
using Extensions;
using MDS7.Model;
using System.Linq;

namespace MDS7.View
{


    public partial class DialogCfgMDSFreq
    {

        /// <summary>
        /// Builds three lists in which index i belongs to band i. This has to follow
        /// InitializeComponent, because the designer fields are still null before that call.
        /// </summary>
        public DialogCfgMDSFreq()
        {

            // この呼び出しはデザイナーで必要です。
            InitializeComponent();

            // InitializeComponent() 呼び出しの後で初期化を追加します。

            this._tbs.Clear();
            // Slot 0 is a null placeholder so that _tbs[i] lines up with band i and with FFTEq[i].
            // Every loop therefore starts at 1, and IndexOf gives a positive index only for a real
            // slider.
            this._tbs.Add(null);
            this._tbs.Add(this.TB01Hz);
            this._tbs.Add(this.TB02Hz);
            this._tbs.Add(this.TB03Hz);
            this._tbs.Add(this.TB04Hz);
            this._tbs.Add(this.TB05Hz);
            this._tbs.Add(this.TB06Hz);
            this._tbs.Add(this.TB07Hz);
            this._tbs.Add(this.TB08Hz);
            this._tbs.Add(this.TB09Hz);
            this._tbs.Add(this.TB10Hz);
            this._tbs.Add(this.TB11Hz);
            this._tbs.Add(this.TB12Hz);
            this._tbs.Add(this.TB13Hz);
            this._tbs.Add(this.TB14Hz);
            this._tbs.Add(this.TB15Hz);
            this._tbs.Add(this.TB16Hz);
            this._tbs.Add(this.TB17Hz);
            this._tbs.Add(this.TB18Hz);
            this._tbs.Add(this.TB19Hz);
            this._tbs.Add(this.TB20Hz);
            this._tbs.Add(this.TB21Hz);
            this._tbs.Add(this.TB22Hz);
            this._tbs.Add(this.TB23Hz);
            this._tbs.Add(this.TB24Hz);
            this._tbs.Add(this.TB25Hz);
            this._tbs.Add(this.TB26Hz);

            this._lbv.Clear();
            this._lbv.Add(null);
            this._lbv.Add(this.LblVal01);
            this._lbv.Add(this.LblVal02);
            this._lbv.Add(this.LblVal03);
            this._lbv.Add(this.LblVal04);
            this._lbv.Add(this.LblVal05);
            this._lbv.Add(this.LblVal06);
            this._lbv.Add(this.LblVal07);
            this._lbv.Add(this.LblVal08);
            this._lbv.Add(this.LblVal09);
            this._lbv.Add(this.LblVal10);
            this._lbv.Add(this.LblVal11);
            this._lbv.Add(this.LblVal12);
            this._lbv.Add(this.LblVal13);
            this._lbv.Add(this.LblVal14);
            this._lbv.Add(this.LblVal15);
            this._lbv.Add(this.LblVal16);
            this._lbv.Add(this.LblVal17);
            this._lbv.Add(this.LblVal18);
            this._lbv.Add(this.LblVal19);
            this._lbv.Add(this.LblVal20);
            this._lbv.Add(this.LblVal21);
            this._lbv.Add(this.LblVal22);
            this._lbv.Add(this.LblVal23);
            this._lbv.Add(this.LblVal24);
            this._lbv.Add(this.LblVal25);
            this._lbv.Add(this.LblVal26);

            this._lbl.Clear();
            this._lbl.Add(null);
            this._lbl.Add(this.Label01Hz);
            this._lbl.Add(this.Label02Hz);
            this._lbl.Add(this.Label03Hz);
            this._lbl.Add(this.Label04Hz);
            this._lbl.Add(this.Label05Hz);
            this._lbl.Add(this.Label06Hz);
            this._lbl.Add(this.Label07Hz);
            this._lbl.Add(this.Label08Hz);
            this._lbl.Add(this.Label09Hz);
            this._lbl.Add(this.Label10Hz);
            this._lbl.Add(this.Label11Hz);
            this._lbl.Add(this.Label12Hz);
            this._lbl.Add(this.Label13Hz);
            this._lbl.Add(this.Label14Hz);
            this._lbl.Add(this.Label15Hz);
            this._lbl.Add(this.Label16Hz);
            this._lbl.Add(this.Label17Hz);
            this._lbl.Add(this.Label18Hz);
            this._lbl.Add(this.Label19Hz);
            this._lbl.Add(this.Label20Hz);
            this._lbl.Add(this.Label21Hz);
            this._lbl.Add(this.Label22Hz);
            this._lbl.Add(this.Label23Hz);
            this._lbl.Add(this.Label24Hz);
            this._lbl.Add(this.Label25Hz);
            this._lbl.Add(this.Label26Hz);

            // The value and tooltip handlers are wired here rather than in the designer; the null
            // check skips the placeholder in slot 0.
            foreach (var tb in _tbs)
            {
                if (tb != null) {
                    tb.ValueChanged += new System.EventHandler(this.TB_ValueChanged);
                    tb.MouseEnter += new System.EventHandler(this.TB_MouseEnter);
                }
            }
            for (int i = 1; i <= HzMax; i++)
            {
                // ORing in 0xff000000 sets the alpha byte, so each header color is fully opaque
                // whatever Get returns in that byte.
                _lbl[i].BackColor = System.Drawing.Color.FromArgb(ColorEEGHz.Get(i) | unchecked((int)0xff000000));
            }
            // With these bindings SelectedValue is the item's Key. LoadFromData and SaveToData
            // exchange that Key with MDS7.AmpGain.
            this.ComboAmpGain.ValueMember = "Key";
            this.ComboAmpGain.DisplayMember = "Value";
            this.ComboAmpGain.DataSource = TDeviceMDS7.ComboGainSource();
        }

        private void DialogCfgMDSFreq_Shown(object sender, System.EventArgs e)
        {
            // Loads from _cfg, so ExecDialog must assign _cfg before ShowDialog raises Shown.
            LoadFromData(_cfg);
        }


        /// <summary>
        /// Returns true only when the dialog closes with OK, and the passed config is modified only
        /// in that case.
        /// </summary>
        public bool ExecDialog(ClassConfig config)
        {
            _cfg = config.CloneDeep();
            if (ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return false;
            SaveToData(config);
            return true;
        }

        private void LoadFromData(ClassConfig config)
        {
            for (int i = 1; i != _tbs.Count; i++)
            {
                // Clamps each stored gain into the slider's -24..24 range before assigning it, so
                // an out-of-range value such as 30 shows as 24. The loop reads FFTEq[1] through
                // FFTEq[26].
                _tbs[i].Value = System.Math.Min(_tbs[i].Maximum, System.Math.Max(_tbs[i].Minimum, config.MDS7.FFTEq[i]));
            }
            this.ComboAmpGain.SelectedValue = config.MDS7.AmpGain;
        }

        private void SaveToData(ClassConfig config)
        {
            for (var i = 1; i != _tbs.Count; i++)
            {
                config.MDS7.FFTEq[i] = _tbs[i].Value;
            }
            // Stores the Key of the selected combo item as an int.
            config.MDS7.AmpGain = (int)this.ComboAmpGain.SelectedValue;

        }

        /// <summary>
        /// Turns the slider value into the label text under that slider: "x" means gain and "/"
        /// means attenuation.
        /// </summary>
        private void TB_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateToolTip(sender as System.Windows.Forms.TrackBar);
            var TB = sender as System.Windows.Forms.TrackBar;
            var n = _tbs.IndexOf(TB);
            // n is -1 for a sender that is not in the list and 0 for the placeholder, so both
            // cases are skipped.
            if (0 < n && n < _tbs.Count())
            {
                double v = TB.Value;
                var text = "x";
                if (TB.Value < 0)
                {
                    v = -v;
                    text = "/";
                }
                // Examples: value 8 gives 2^2 = 4, so the label reads "x4.0". Value -6 becomes 6,
                // and 2^1.5 ≈ 2.83 reads "/2.8". Value 0 reads "x1.0".
                v = System.Math.Pow(2, v / 4.0d);
                // Factors above 9 are truncated to an integer with no decimal. Value 14 gives
                // 2^3.5 ≈ 11.3, which reads "x11", and value 24 reads "x64".
                if (9.0d < v)
                {
                    v = (int)v;
                    text = text + v.ToString();
                }
                else
                {
                    text = text + v.ToString("F1");
                }
                _lbv[n].Text = text;
            }
        }

        private void TB_MouseEnter(object sender, System.EventArgs e)
        {
            UpdateToolTip(sender as System.Windows.Forms.TrackBar);
        }

        private void ButtonCustom_Click(object sender, System.EventArgs e)
        {
            for (int i = 1; i != _tbs.Count; i++)
            {
                // Restores the slider values kept in Program.config.MDS7_CustomEq, clamped into
                // each slider's range in the same way as LoadFromData.
                _tbs[i].Value = System.Math.Min(_tbs[i].Maximum, System.Math.Max(_tbs[i].Minimum, Program.config.MDS7_CustomEq[i]));
            }
        }

        /// <summary>
        /// Sets every band to 0, which is a factor of x1.0.
        /// </summary>
        private void ButtomPresetFlat_Click(object sender, System.EventArgs e)
        {
            foreach (var Track in _tbs)
            {
                if (Track != null)
                {
                    Track.Value = 0;
                }
            }
        }

        /// <summary>
        /// Sets all bands to 0, then sets bands 1–6 to -8, which is 2^(-8/4) = 1/4.
        /// </summary>
        private void ButtomPresetLC1_Click(object sender, System.EventArgs e)
        {
            this.BeginUpdate();
            foreach (var Track in _tbs)
            {
                if (Track != null)
                {
                    Track.Value = 0;
                }
            }
            foreach (var Track in new[] { TB01Hz, TB02Hz, TB03Hz, TB04Hz, TB05Hz, TB06Hz })
            {
                Track.Value = (-2) * 4;
            }
            this.EndUpdate();
        }

        /// <summary>
        /// Sets all bands to 0, then sets bands 1–6 to -16, which is 2^-4 = 1/16.
        /// </summary>
        private void ButtomPresetLC2_Click(object sender, System.EventArgs e)
        {
            this.BeginUpdate();
            foreach (var Track in _tbs)
            {
                if (Track != null)
                {
                    Track.Value = 0;
                }
            }
            foreach (var Track in new[] { TB01Hz, TB02Hz, TB03Hz, TB04Hz, TB05Hz, TB06Hz })
            {
                Track.Value = (-4) * 4;
            }
            this.EndUpdate();
        }

        /// <summary>
        /// Sets all bands to 0, then sets bands 8–12 to +8, which is a factor of 4.
        /// </summary>
        private void ButtomPresetAlpha1_Click(object sender, System.EventArgs e)
        {
            this.BeginUpdate();
            foreach (var Track in _tbs)
            {
                if (Track != null)
                {
                    Track.Value = 0;
                }
            }
            foreach (var Track in new[] { TB08Hz, TB09Hz, TB10Hz, TB11Hz, TB12Hz })
            {
                Track.Value = 2 * 4;
            }
            this.EndUpdate();
        }

        /// <summary>
        /// Sets all bands to 0, then sets bands 8–12 to +16, which is a factor of 16.
        /// </summary>
        private void ButtomPresetAlpha2_Click(object sender, System.EventArgs e)
        {
            this.BeginUpdate();
            foreach (var Track in _tbs)
            {
                if (Track != null)
                {
                    Track.Value = 0;
                }
            }
            foreach (var Track in new[] { TB08Hz, TB09Hz, TB10Hz, TB11Hz, TB12Hz })
            {
                Track.Value = 4 * 4;
            }
            this.EndUpdate();
        }

        private void BtnDefault_Click(object sender, System.EventArgs e)
        {
            // Builds a fresh config and applies its defaults, so the standard values come from
            // SetDefault rather than from the loaded config.
            var defaults = new ClassConfig();
            defaults.SetDefault();

            this.BeginUpdate();
            for (int i = 1; i != _tbs.Count; i++)
            {
                _tbs[i].Value = System.Math.Min(_tbs[i].Maximum, System.Math.Max(_tbs[i].Minimum, defaults.MDS7.FFTEq[i]));
            }
            this.EndUpdate();
        }

        /// <summary>
        /// Shows the exact factor to two decimals. For example, -4 gives 2^-1 and shows "0.50", and
        /// 3 gives about 1.68.
        /// </summary>
        private void UpdateToolTip(System.Windows.Forms.TrackBar tb)
        {
            if (tb is null)
                return;
            double value;
            value = tb.Value;
            value = System.Math.Pow(2.0d, (value / 4.0d));
            this.ToolTip1.SetToolTip(tb, value.ToString("F2"));
        }

        /// <summary>
        /// After the user confirms, copies the current slider values into
        /// Program.config.MDS7_CustomEq right away. This write does not wait for OK, so it stays
        /// even if the dialog is later cancelled.
        /// </summary>
        private void ButtonSaveCustom_Click_1(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show("現在の設定値をカスタムに保存します。", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question))
            {
                for (int i = 1; i != _tbs.Count(); i++)
                {
                    Program.config.MDS7_CustomEq[i] = _tbs[i].Value;
                }
            }
        }

        /// <summary>
        /// Sliders indexed by band number 1..26, with null at index 0.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Forms.TrackBar> _tbs = new System.Collections.Generic.List<System.Windows.Forms.TrackBar>();

        /// <summary>
        /// Value labels under the sliders, indexed the same way as _tbs.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Forms.Label> _lbv = new System.Collections.Generic.List<System.Windows.Forms.Label>();

        /// <summary>
        /// Band-number header labels, indexed the same way; the constructor colors them.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Forms.Label> _lbl = new System.Collections.Generic.List<System.Windows.Forms.Label>();

    }
}
