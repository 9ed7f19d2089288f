/*
 * Tests view controls against model data: legend check boxes that show and hide series, the stage
 * table of top-band shares, the equalizer dialog with its presets, and the media panel. Models
 * come from ClassTickStocker or MeasureTests.NewMeasure. Each control is driven through its init
 * and timer methods with explicit millisecond times. The dialog tests hook Shown so their actions
 * run while ExecDialog is showing the dialog.
 */
using System.Linq;
using System.Windows.Forms;
using AxWMPLib;
using MDS7.Model;
using MDS7.View;
using Xunit;

namespace MDS7.Tests
{
    public class ViewTests
    {
        [Fact]
        public void LegendHidesABandWithItsSubSeriesAndDeltaStartsHidden()
        {
            var stocker = new ClassTickStocker();
            stocker.InitMDS7TEST(false);
            Assert.False(stocker.GetStack("MDS_FFT_DELTA_CH1").Visible);
            // δ and its 1–3 Hz series start hidden, while 4 Hz is shown.
            Assert.Equal(new[] { false, false, false, true }, new[] { 1, 2, 3, 4 }.Select(hz => stocker.GetStack($"MDS_FFT_{hz:D2}HZ_CH1").Visible));

            using (var delta = new UCLegendCheckBox())
            using (var theta = new UCLegendCheckBox())
            {
                delta.Init(stocker, "MDS_FFT_DELTA_CH1");
                // The check box takes its initial state from the stack's Visible.
                Assert.False(Ui.Find<CheckBox>(delta, "cbVisible").Checked);
                theta.Init(stocker, "MDS_FFT_THETA_CH1");
                Assert.Equal("θ", Ui.Find<Button>(theta, "btnColor").Text);
                // Unchecking θ hides its stack and the 4–6 Hz series, leaving 7 Hz shown.
                Ui.Find<CheckBox>(theta, "cbVisible").Checked = false;
                Assert.False(stocker.GetStack("MDS_FFT_THETA_CH1").Visible);
                Assert.Equal(new[] { false, false, false, true }, new[] { 4, 5, 6, 7 }.Select(hz => stocker.GetStack($"MDS_FFT_{hz:D2}HZ_CH1").Visible));
            }
        }

        [Fact]
        public void BaromTableShowsTheTopBandRatesOfEachStage()
        {
            using (var dir = new TempDir())
            using (var barom = new UCBarom())
            {
                var m = MeasureTests.NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Normal1, 1000, 2000, 1000);
                var top = m.Stocker.GetStack("MDS_TOPFQ_BAND_CH1");
                // Top band: 9 Hz for 0–250, 15 Hz for 250–1000, 4 Hz for 1000–3000, and nothing in
                // the last stage.
                foreach (var (msec, hz) in new[] { (0L, 9.0), (250L, 9.0), (250L, 15.0), (1000L, 15.0), (1000L, 4.0), (3000L, 4.0) })
                    top.Data.Add(new ClassTickStack.Tick(msec, hz, true));
                m.Stocker.Add("MDS_FFT_BETA_CH1", 0, 3, true);
                m.Stocker.Add("MDS_FFT_BETA_CH1", 1000, 5, true);
                barom.InitUI(1, m);
                // The timer step at 4000 ms, the end of the last stage, fills the table for all
                // three stages.
                barom.TimerFreq(4000);
                var grid = Ui.Find<DataGridView>(barom, "DGridView");
                string Cell(int row, int col) => (string)grid.Rows[row].Cells[col].Value;
                // The table has ten columns, and the stage values are read at columns 1, 4 and 7.
                Assert.Equal(10, grid.ColumnCount);
                // In Before, 750 of 1000 ms at 15 Hz gives β 75 and 250 ms at 9 Hz gives Mid α 25.
                // During is all 4 Hz, so θ is 100.
                Assert.Equal("75", Cell(0, 1));     // β in Before
                Assert.Equal("25", Cell(2, 1));     // Mid α in Before
                Assert.Equal("100", Cell(4, 4));    // θ in During
                Assert.Equal("0", Cell(0, 7));      // nothing in After

                // four spans: the three named stages are shown
                barom.InitUI(1, MeasureTests.NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Normal1, 1000, 1000, 1000, 1000));
                barom.TimerFreq(4000);
                Assert.Equal(10, grid.ColumnCount);
            }
        }

        /// <summary>
        /// Returns the slider values for 1 to 26 Hz, which match FFTEq entries 1 to 26 (entry 0 is
        /// skipped).
        /// </summary>
        static int[] Sliders(Form dlg) => Enumerable.Range(1, 26).Select(hz => Ui.Find<TrackBar>(dlg, $"TB{hz:D2}Hz").Value).ToArray();

        static bool RunDialog(ClassConfig config, System.Action<DialogCfgMDSFreq> act)
        {
            using (var dlg = new DialogCfgMDSFreq())
            {
                // The actions run once the dialog is shown, while ExecDialog is still blocking.
                dlg.Shown += (s, e) => act(dlg);
                // ExecDialog gives true after BtnAccept and false after BtnCancel, as the two runs
                // below check.
                return dlg.ExecDialog(config);
            }
        }

        [Fact]
        public void SettingsDialogPresetsDefaultCustomAndOkOrCancel()
        {
            using (var dir = new TempDir())
            {
                // SaveCustom writes into the global Program.config, so it is pointed at a temp
                // file first.
                Program.config.Init(dir.File("MDS7.ini"));
                var config = new ClassConfig();
                config.SetDefault();
                var defaults = config.MDS7.FFTEq.Skip(1).ToArray();
                int[] seen = null;

                Assert.True(RunDialog(config, dlg =>
                {
                    Assert.Equal(defaults, Sliders(dlg));
                    Ui.Find<Button>(dlg, "ButtomPresetAlpha1").PerformClick();
                    seen = Sliders(dlg);
                    // Sets the OK reply for the dialog that SaveCustom raises.
                    Ui.Answer(DialogResult.OK);
                    Ui.Find<Button>(dlg, "ButtonSaveCustom").PerformClick();
                    Ui.Find<Button>(dlg, "ButtomPresetLC2").PerformClick();
                    Ui.Find<ComboBox>(dlg, "ComboAmpGain").SelectedValue = 7;
                    Ui.Find<Button>(dlg, "BtnAccept").PerformClick();
                }));
                // The α1 preset sets 8 for 8–12 Hz and 0 elsewhere, and that set became the saved
                // custom equalizer.
                Assert.Equal(Enumerable.Range(1, 26).Select(hz => 8 <= hz && hz <= 12 ? 8 : 0), seen);
                Assert.Equal(seen, Program.config.MDS7_CustomEq.Skip(1));
                // Only the last preset (LC2, -16 up to 6 Hz) and the gain reach config on accept.
                Assert.Equal(Enumerable.Range(1, 26).Select(hz => hz <= 6 ? -16 : 0), config.MDS7.FFTEq.Skip(1));
                Assert.Equal(7, config.MDS7.AmpGain);

                // Cancel returns false and leaves config as the accepted run set it, although the
                // sliders were changed.
                Assert.False(RunDialog(config, dlg =>
                {
                    Ui.Find<Button>(dlg, "ButtonCustom").PerformClick();
                    Assert.Equal(seen, Sliders(dlg));
                    Ui.Find<Button>(dlg, "BtnDefault").PerformClick();
                    Assert.Equal(defaults, Sliders(dlg));
                    Ui.Find<Button>(dlg, "BtnCancel").PerformClick();
                }));
                Assert.Equal(-16, config.MDS7.FFTEq[1]);
                Assert.Equal(7, config.MDS7.AmpGain);
            }
        }

        [Fact]
        public void CustomEqualizerIsSavedApartFromTheEqualizer()
        {
            using (var dir = new TempDir())
            {
                var config = new ClassConfig();
                config.Init(dir.File("MDS7.ini"));
                config.MDS7_CustomEq[4] = 9;
                // Changing the custom copy leaves the 4 Hz equalizer entry at -2.
                Assert.Equal(-2, config.MDS7.FFTEq[4]);
                config.Save();
                var back = new ClassConfig();
                back.Init(dir.File("MDS7.ini"));
                // Both arrays are written and read back independently.
                Assert.Equal(9, back.MDS7_CustomEq[4]);
                Assert.Equal(-2, back.MDS7.FFTEq[4]);
            }
        }

        [Fact]
        public void MediaPlaysWhileTheWatchedBandBeatsTheAverageAndPausesAfterTheHoldTime()
        {
            using (var dir = new TempDir())
            using (var form = new FormMedia())
            {
                var m = MeasureTests.NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Media, 60000);
                // The watched band beats the average above 150 % of it: 31 > 30 does, and 25 does
                // not.
                m.Config.MDS7.WatchFFTRatio = 150;
                // Once the band stops beating the average, playback continues for 2 s before
                // pausing.
                m.Config.MDS7.WatchFFTSec = 2;
                m.MediaPath = "/media/song.mp3";
                // average 20 throughout; Mid α 31 (beats 150 %) until 5 s, then 25; a peak all along
                foreach (var (msec, avg, watch) in new[] { (0L, 20.0, 31.0), (5000L, 20.0, 25.0), (20000L, 20.0, 25.0) })
                {
                    m.Stocker.Add("MDS_AVG_BAND_CH1", msec, avg, true);
                    m.Stocker.Add("MDS_FFT_ALPHA_M_CH1", msec, watch, true);
                    m.Stocker.Add("MDS_TOPFQ_HZ_CH1", msec, 10, true);
                }
                var media = form.GetUCFMedia();
                var player = Ui.Find<AxWindowsMediaPlayer>(media, "AxWMP");
                media.Init();
                media.InitUI(m);
                Assert.Equal("/media/song.mp3", player.URL);
                Assert.True(player.settings.Loop);
                Assert.True(m.PlayStart());
                media.CaptureStart();
                // At 3000 ms the band is still 31, so the player is playing.
                media.TimerFreq(3000);
                Assert.Equal("playing", player.State);
                media.TimerFreq(5100);     // the tick 200 ms back still beats the average
                media.TimerFreq(6000);
                // 6000 ms is about 1000 ms after the band fell at 5000, within the 2 s hold.
                Assert.Equal("playing", player.State);
                media.TimerFreq(7200);
                // 7200 ms is 2200 ms past 5000, beyond the hold, so playback pauses.
                Assert.Equal("paused", player.State);
                media.CaptureStop();
                // CaptureStop takes the player from paused to stopped.
                Assert.Equal("stopped", player.State);
            }
        }
    }
}
