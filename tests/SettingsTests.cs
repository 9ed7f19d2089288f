/*
 * Round-trips configuration through one INI file. A ClassConfig initialised from a path gets
 * display, measurement and device fields changed. ClassBoundsSaver stores a form's bounds in the
 * same INI storage under the form's name, and Save writes it all. A second ClassConfig initialised
 * from that path must return each value. Loading the bounds into a new form with the same name
 * must restore its rectangle.
 */
using System.Drawing;
using System.Windows.Forms;
using MDS7.Model;
using Xunit;

namespace MDS7.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ConfigAndWindowBoundsSurviveSaveAndInit()
        {
            using (var dir = new TempDir())
            {
                var path = dir.File("MDS7.ini");
                var config = new ClassConfig();
                config.Init(path);
                config.autoScaling = true;
                config.drawScaleMicroVolt = 250;
                config.perspective = 3;
                config.wavePaint = true;
                config.fftTicks = true;
                config.speAna1 = 2;
                config.backColor1 = Color.Black;
                config.measure.MinDuring = 7;
                config.MDS7.AmpGain = 6;
                config.MDS7.WatchFFT = TDeviceMDS7.SensNo.MDS_FFT_10HZ_CH1;
                // FFTEq is indexed by Hz, so this sets the 10 Hz entry.
                config.MDS7.FFTEq[10] = 12;
                using (var form = new Form { StartPosition = FormStartPosition.Manual, Name = "FormX" })
                {
                    form.Bounds = new Rectangle(20, 30, 400, 300);
                    // The bounds go into the config's own storage before Save, so the single Save
                    // below writes them too.
                    new ClassBoundsSaver().SaveIni(config.GetIniStorage(), form.Name, form);
                }
                config.Save();

                var back = new ClassConfig();
                back.Init(path);
                Assert.True(back.autoScaling);
                Assert.Equal(250, back.drawScaleMicroVolt);
                Assert.Equal(3, back.perspective);
                Assert.True(back.wavePaint);
                Assert.True(back.fftTicks);
                Assert.Equal(2, back.speAna1);
                Assert.Equal(Color.Black.ToArgb(), back.backColor1.ToArgb());
                Assert.Equal(7, back.measure.MinDuring);
                Assert.Equal(6, back.MDS7.AmpGain);
                Assert.Equal(TDeviceMDS7.SensNo.MDS_FFT_10HZ_CH1, back.MDS7.WatchFFT);
                Assert.Equal(12, back.MDS7.FFTEq[10]);
                using (var form = new Form { Name = "FormX" })
                {
                    // The form name passed to LoadIni selects the section written above.
                    new ClassBoundsSaver().LoadIni(back.GetIniStorage(), form.Name, form);
                    Assert.Equal(new Rectangle(20, 30, 400, 300), form.Bounds);
                }
            }
        }
    }
}
