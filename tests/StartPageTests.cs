/*
 * Exercises the start page end to end: user folders are created and renamed, a saved measurement
 * shows in the list, and starting a measurement opens the main window and blocks. Both tests point
 * Program's global paths and config at a temp dir and set the start page as MainForm first. Checks
 * inside the blocking window are queued with Ui.Steps, whose callback returns false until the
 * window is ready and true once done. Each callback closes the window so the blocking call returns
 * and the assertions after it run.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MDS7.Model;
using MDS7.View;
using Xunit;

namespace MDS7.Tests
{
    public class StartPageTests
    {
        /// <summary>
        /// Returns the first open form of type T, or null when none is open.
        /// </summary>
        static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault();

        [Fact]
        public void StartPageMakesRenamesListsAndStartsAMeasurement()
        {
            using (var dir = new TempDir())
            {
                Program.UserDataPath = dir.File("userdata");
                Directory.CreateDirectory(Program.UserDataPath);
                Program.config.Init(dir.File("MDS7.ini"));
                using (var page = new FormStartPage())
                {
                    Program.MainForm = page;
                    page.Show();
                    var name = Ui.Find<TextBox>(page, "tbUserName");
                    var users = Ui.Find<ListBox>(page, "lbUsers");

                    name.Text = "  ";
                    // Answer sets the reply for the next dialog and returns a check of whether one
                    // came; a blank name must raise a dialog and create no folder.
                    var refused = Ui.Answer(DialogResult.OK);
                    Ui.Find<Button>(page, "btnNewUser").PerformClick();
                    Assert.True(refused());
                    Assert.Empty(Directory.GetDirectories(Program.UserDataPath));

                    name.Text = "山田";
                    Ui.Find<Button>(page, "btnNewUser").PerformClick();
                    // A newly created user is selected in the list at once.
                    Assert.Equal("山田", users.SelectedItem);
                    name.Text = "佐藤";
                    Ui.Find<Button>(page, "btnRename").PerformClick();
                    // Rename replaces the entry rather than adding one, and the folder exists
                    // under the new name.
                    Assert.Equal(new[] { "佐藤" }, users.Items.Cast<string>());
                    Assert.True(Directory.Exists(Path.Combine(Program.UserDataPath, "佐藤")));

                    // Built in the same order as MeasureTests.NewMeasure and saved into the
                    // renamed user's folder.
                    var saved = new ClassMeasure { User = new ClassUserData { UserDataPath = Path.Combine(Program.UserDataPath, "佐藤") } };
                    saved.SetMode(ClassMeasure.MODES.Exam_MDS_Normal2);
                    saved.SetStage(new long[] { 60000 });
                    saved.SetConfig(Program.config);
                    saved.Init();
                    saved.Save();
                    // Clearing and reselecting the user makes the page's measurement list pick up
                    // the measurement saved above.
                    users.SelectedIndex = -1;
                    users.SelectedIndex = 0;
                    var listed = Assert.Single(Ui.Find<ListBox>(page, "lbMeasures").Items.Cast<string>());
                    // The entry joins the date, the mode label and the loop label with two spaces
                    // each.
                    Assert.Equal(saved.DateStr + "  ２ｃｈ計測  連続計測", listed);

                    Ui.Find<ComboBox>(page, "cbMode").SelectedValue = ClassMeasure.MODES.Exam_MDS_Normal2;
                    Ui.Find<RadioButton>(page, "rbTimed").Checked = true;
                    Ui.Find<NumericUpDown>(page, "nudBefore").Value = 2;
                    // The numeric box writes into the global config at once, before any start.
                    Assert.Equal(2, Program.config.measure.MinBefore);
                    string title = null;
                    Ui.Steps(() =>
                    {
                        var window = Open<FormMainMeasure>();
                        // The step keeps returning false while no window is open or its time label
                        // still begins with "--".
                        if (window == null || Ui.Find<Label>(window, "lblInfoPassTime2").Text.StartsWith("--")) return false;
                        title = window.Text;
                        Assert.False(page.Visible);
                        Assert.Equal("4 分  00 秒", Ui.Find<Label>(window, "lblInfoPassTime2").Text);   // 2 + 1 + 1 min
                        Assert.Equal(3, window.Controls.Find("tlpMain", true)[0].Controls.Count);    // ch1, centre and ch2
                        Ui.Find<Button>(window, "btnBackColor1").PerformClick();
                        var mainB = Ui.Field<System.Collections.Generic.Dictionary<string, MDS7.Lib.ClassDXGraphBase>>(Ui.Field<UCFrameExamPartsMDS>(window, "ucfCh2"), "_dxg")["MainB"];
                        int Waves() => Ui.Field<System.Collections.Generic.List<ClassTickStack>>(mainB, "_waves").Count;
                        Assert.Equal(26, Waves());
                        // btnSpeAna2GraphMode is clicked twice; after the window closes, the
                        // config shows speAna2 at 2.
                        foreach (var button in new[] { "btnPerspective", "btnPaint", "btnFFTTicks", "btnSpeAna1GraphMode", "btnSpeAna2GraphMode", "btnSpeAna2GraphMode" })
                            Ui.Find<Button>(window, button).PerformClick();
                        Assert.Equal(MDS7.Lib.ClassDXGraphBase.eDrawType.eLine3D, mainB.DrawType);    // 3D by band
                        Assert.Equal(6, Waves());
                        window.Close();
                        return true;
                    });
                    // This click blocks until the step above closes the measurement window.
                    Ui.Find<Button>(page, "btnStart").PerformClick();
                    Assert.EndsWith("ユーザ : 佐藤", title);
                    // Once the window closes, the page is visible again and the global config
                    // holds the clicked settings plus a section for the window's bounds.
                    Assert.True(page.Visible);
                    Assert.Equal(Color.Black.ToArgb(), Program.config.backColor1.ToArgb());
                    Assert.Equal((2, true, true, 1, 2), (Program.config.perspective, Program.config.wavePaint, Program.config.fftTicks, Program.config.speAna1, Program.config.speAna2));
                    Assert.True(Program.config.GetIniStorage().SectionExists("FormMainMeasure"));
                    page.Close();
                }
            }
        }

        [Fact]
        public void LoadedMeasurementPlaysBackToItsEnd()
        {
            using (var dir = new TempDir())
            using (var page = new FormStartPage())
            {
                Program.config.Init(dir.File("MDS7.ini"));
                Program.MainForm = page;
                var m = MeasureTests.NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Normal1, 1500);
                for (long msec = 0; msec <= 1500; msec += 100)
                    m.Stocker.Add("MDS_RAWEEG_CH1", msec, msec % 300 - 150, true);
                m.Save();
                var loaded = new ClassMeasure { User = m.User };
                Assert.True(loaded.LoadInfo(m.GetDataPath()) && loaded.Load());

                var messages = new System.Collections.Generic.List<string>();
                Ui.Steps(() =>
                {
                    var window = Open<FormMainMeasure>();
                    if (window == null || !window.Visible) return false;
                    var message = Ui.Find<Label>(window, "lblMessage");
                    // Play is pressed only on the first pass with the window visible, before any
                    // message is recorded.
                    if (messages.Count == 0) Ui.Find<Button>(window, "btnPlay").PerformClick();
                    // A text is added only when it differs from the last one, so the list holds
                    // the sequence of distinct messages.
                    if (messages.LastOrDefault() != message.Text) messages.Add(message.Text);
                    if (message.Text != "再生終了") return false;
                    window.Close();
                    return true;
                });
                // ShowMeasure returns only after the step closes the window.
                using (var window = new FormMainMeasure()) window.ShowMeasure(loaded);
                // Exactly two messages are seen, the playing text and then the end text.
                Assert.Equal(new[] { "再生中…", "再生終了" }, messages);
            }
        }
    }
}
