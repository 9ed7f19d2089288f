/*
 * Tests measurement persistence, stage timing and the HTML report. NewMeasure builds a measurement
 * that other test files reuse: default config and a user folder under the temp dir. It then calls
 * SetMode, SetStage, SetConfig and Init in that order. Saved data is read back through a second
 * ClassMeasure that shares the user: LoadInfo with the data path, then Load, and only Load
 * rebuilds the tick series. Put writes ticks straight into a stack's Data so the report test
 * controls every point.
 */
using System.IO;
using System.Linq;
using MDS7.Model;
using Xunit;

namespace MDS7.Tests
{
    public class MeasureTests
    {
        /// <summary>
        /// spans are stage lengths in milliseconds: one span gives a single During stage, three
        /// give Before, During and After.
        /// </summary>
        internal static ClassMeasure NewMeasure(TempDir dir, ClassMeasure.MODES mode, params long[] spans)
        {
            var config = new ClassConfig();
            config.SetDefault();
            // GetReport writes report.html into this folder, so it is created before use.
            var user = new ClassUserData { UserDataPath = Path.Combine(dir.Path, "山田") };
            Directory.CreateDirectory(user.UserDataPath);
            var m = new ClassMeasure { User = user };
            m.SetMode(mode);
            m.SetStage(spans);
            m.SetConfig(config);
            m.Init();
            return m;
        }

        static void Put(ClassMeasure m, string code, params (long msec, double value)[] ticks)
        {
            // Add would move a tick at an already used time 1 ms forward, so writing Data directly
            // keeps step edges such as two ticks at 500 ms exact.
            foreach (var t in ticks) m.Stocker.GetStack(code).Data.Add(new ClassTickStack.Tick(t.msec, t.value, true));
        }

        [Fact]
        public void SavedMeasurementLoadsBackWithItsSeriesAndSettings()
        {
            using (var dir = new TempDir())
            {
                var m = NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Media2, 60000, 120000, 60000);
                m.MediaPath = "/media/song.mp3";
                m.SongName = "song";
                m.FFTScale = 80;
                m.Config.MDS7.AmpGain = 6;
                m.Stocker.Add("MDS_RAWEEG_CH2", 10, 1.5, true);
                m.Stocker.Add("MDS_RAWEEG_CH2", 20, -2.5, true);
                // This tick is stored disabled; the reload must keep its flag.
                m.Stocker.Add("MDS_SYNC_BAND", 30, 9, false);
                Assert.True(m.Save());

                var back = new ClassMeasure { User = m.User };
                // LoadInfo reads the saved settings from the data path and Load the series; both
                // must report success.
                Assert.True(back.LoadInfo(m.GetDataPath()));
                Assert.True(back.Load());
                Assert.Equal(m.DateStr, back.DateStr);
                Assert.Equal(ClassMeasure.MODES.Exam_MDS_Media2, back.Mode);
                // Stage spans 60000, 120000 and 60000 become the cumulative boundaries 0, 60000,
                // 180000 and 240000.
                Assert.Equal(new long[] { 0, 60000, 180000, 240000 }, back.StageMsecs);
                Assert.Equal("/media/song.mp3", back.MediaPath);
                Assert.Equal("song", back.SongName);
                Assert.Equal(80, back.FFTScale);
                Assert.Equal(6, back.Config.MDS7.AmpGain);
                // Ticks compare as whole values, so time, value and enabled flag must all match.
                Assert.Equal(m.Stocker.GetStack("MDS_RAWEEG_CH2").Data, back.Stocker.GetStack("MDS_RAWEEG_CH2").Data);
                Assert.Equal(m.Stocker.GetStack("MDS_SYNC_BAND").Data, back.Stocker.GetStack("MDS_SYNC_BAND").Data);
            }
        }

        [Fact]
        public void NonMediaMeasurementSavesNoMediaKeys()
        {
            using (var dir = new TempDir())
            {
                var m = NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Normal1, 60000);
                m.MediaPath = "/media/x.mp3";
                m.Save();
                var back = new ClassMeasure { User = m.User };
                back.LoadInfo(m.GetDataPath());
                Assert.Equal("", back.MediaPath);
                // This mode gives a single channel.
                Assert.Equal(1, back.ChannelCount);
                Assert.Null(back.Stocker.GetStack("MDS_RAWEEG_CH1"));   // LoadInfo alone does not build the series
            }
        }

        [Fact]
        public void StageRulesForOneAndThreeSpans()
        {
            using (var dir = new TempDir())
            {
                var m = NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Normal1, 60000);
                // With one span the only stage is During, the run loops, and LastMsec equals that
                // span.
                Assert.Equal(new[] { "During" }, m.StageNames);
                Assert.True(m.AutoLoop);
                Assert.Equal("連続計測", m.MeasureStr);
                Assert.Equal(60000, m.LastMsec);

                m.SetStage(new long[] { 60000, 120000, 90000 });
                Assert.Equal(new[] { "Before", "During", "After" }, m.StageNames);
                Assert.False(m.AutoLoop);
                Assert.Equal("時間指定計測", m.MeasureStr);
                // 60000 + 120000 + 90000 = 270000.
                Assert.Equal(270000, m.LastMsec);
                // A boundary time belongs to the stage that ends there: 60000 ms is still stage 0,
                // 60001 is stage 1, and any time past the end gives 3.
                Assert.Equal(0, m.GetStageByMsec(60000));
                Assert.Equal(1, m.GetStageByMsec(60001));
                Assert.Equal(3, m.GetStageByMsec(999999));
                // Stage lengths in whole minutes: 120000 ms gives "2", 90000 ms gives "1" with the
                // half minute dropped, and the stage after the last gives "--".
                Assert.Equal("2", m.GetStageMinSec(1));
                Assert.Equal("1", m.GetStageMinSec(2));
                Assert.Equal("--", m.GetStageMinSec(3));
            }
        }

        [Fact]
        public void ReportGivesTheTopBandShareOfEachStageForOneChannelAndForBoth()
        {
            using (var dir = new TempDir())
            {
                // The stages run 0–1000, 1000–3000 and 3000–4000 ms.
                var m = NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Normal2, 1000, 2000, 1000);
                // Channel 1 holds 4 Hz for 0–500, 12 Hz for 500–1000 and 9 Hz for 1000–3000.
                // Channel 2 has only 15 Hz, in the last stage.
                Put(m, "MDS_TOPFQ_BAND_CH1", (0, 4), (500, 4), (500, 12), (1000, 12), (1000, 9), (3000, 9));
                Put(m, "MDS_TOPFQ_BAND_CH2", (3000, 15), (4000, 15));

                var path = m.GetReport(1);
                Assert.Equal(Path.Combine(m.User.UserDataPath, "report.html"), path);
                var html = File.ReadAllText(path);
                Assert.Contains("山田", html);
                Assert.Contains(m.DateStr, html);
                // Before splits 1000 ms into 500 ms of θ (4 Hz) and 500 ms of Fast α (12 Hz), 50 %
                // each; During is all Mid α (9 Hz).
                Assert.Contains("<th>θ</th><td>50 %</td><td>0 %</td><td>0 %</td>", html);
                Assert.Contains("<th>Mid α</th><td>0 %</td><td>100 %</td><td>0 %</td>", html);
                Assert.Contains("<th>Fast α</th><td>50 %</td><td>0 %</td><td>0 %</td>", html);
                // The channel-1 report embeds three PNG images; the report for both channels below
                // has six.
                Assert.Equal(3, html.Split(new[] { "src=\"data:image/png;base64,iVBOR" }, System.StringSplitOptions.None).Length - 1);
                // No "<$" sequence may remain anywhere in the output.
                Assert.DoesNotContain("<$", html);

                // Channel 0 reports both channels, so channel 2's 15 Hz fills After as β while
                // Before and During keep channel 1's shares.
                html = File.ReadAllText(m.GetReport(0));
                Assert.Contains("<th>Mid α</th><td>0 %</td><td>100 %</td><td>0 %</td>", html);
                Assert.Contains("<th>β</th><td>0 %</td><td>0 %</td><td>100 %</td>", html);
                Assert.Equal(6, html.Split(new[] { "data:image/png;base64,iVBOR" }, System.StringSplitOptions.None).Length - 1);
            }
        }
    }
}
