/*
 * Covers ClassTickStack's core behaviour. MakeTickByMsec builds a tick at any time from the stored
 * ones, and MakeValueTimes totals the time spent at each value inside a window. Add compacts and
 * orders appended ticks and clamps their values, and the CSV save and load round-trip the ticks.
 * Stack fills Data directly so each test sees exactly the ticks it lists.
 */
using System.IO;
using System.Linq;
using MDS7.Model;
using Xunit;

namespace MDS7.Tests
{
    public class TickStackTests
    {
        static ClassTickStack Stack(params (long msec, double value, bool enabled)[] ticks)
        {
            var s = new ClassTickStack("S", "s", -1000, 1000);
            foreach (var t in ticks) s.Data.Add(new ClassTickStack.Tick(t.msec, t.value, t.enabled));
            return s;
        }

        [Fact]
        public void MakeTickByMsecInterpolatesBetweenAndHoldsBeforeAndDampsAfter()
        {
            var s = Stack((0, 0, true), (100, 10, true), (200, 20, false), (300, 40, true));
            // 50 ms is halfway from (0, 0) to (100, 10), giving 5.
            var mid = s.MakeTickByMsec(50);
            Assert.Equal(5, mid.value, 6);
            Assert.Equal(50, mid.msec);
            Assert.True(mid.enabled);
            Assert.Equal(10, s.MakeTickByMsec(100).value);
            Assert.False(s.MakeTickByMsec(250).enabled);    // the tick before is disabled

            // Before the first tick, the first value is held and the tick is stamped with the
            // asked time.
            var before = s.MakeTickByMsec(-30);
            Assert.Equal(0, before.value);
            Assert.Equal(-30, before.msec);

            // past the end: extrapolated at most 200 ms, then averaged with the last value, at the asked time
            var after = s.MakeTickByMsec(10000);
            Assert.Equal(10000, after.msec);
            // The last two ticks rise 20 per 100 ms; extrapolating 200 ms past 300 gives 80, and
            // the mean with the last value 40 is 60.
            Assert.Equal((40 + (20 + 20 * 300 / 100.0)) / 2, after.value, 6);

            // A stack with no ticks yields a disabled tick.
            Assert.False(new ClassTickStack("E", "e", 0, 1).MakeTickByMsec(5).enabled);
        }

        [Fact]
        public void MakeValueTimesSumsEnabledRunsOfOneValueInsideTheWindow()
        {
            var s = Stack((0, 4, true), (100, 4, true), (200, 7, true), (300, 7, true), (400, 7, false), (500, 7, false));
            // Only spans between two enabled ticks of the same value count. 0–100 at 4, clipped to
            // 50–100, gives 50, and 200–300 at 7 gives 100. The span 300–400 ends on a disabled
            // tick and adds nothing.
            var times = s.MakeValueTimes(50, 350);
            Assert.Equal(2, times.Count);
            Assert.Equal(50, times[4]);
            Assert.Equal(100, times[7]);
            Assert.Empty(s.MakeValueTimes(400, 500));
        }

        [Fact]
        public void AddCompactsFlatRunsKeepsMsecRisingAndClamps()
        {
            // With range 0 to 10, the value 99 added below is clamped to 10.
            var s = new ClassTickStack("S", "s", 0, 10);
            s.Add(0, 1, true);
            s.Add(10, 1, true);
            s.Add(20, 1, true);
            s.Add(30, 1, true);
            // The inner equal ticks at 10 and 20 are dropped, keeping only the two ends of the
            // flat run.
            Assert.Equal(new long[] { 0, 30 }, s.Data.Select(t => t.msec).ToArray());
            s.Add(30, 2, true);
            s.Add(5, 99, false);
            // A time not above the last one is moved to 1 ms after it: 30 becomes 31, then 5
            // becomes 32.
            Assert.Equal(new long[] { 0, 30, 31, 32 }, s.Data.Select(t => t.msec).ToArray());
            Assert.Equal(10, s.Data.Last().value);
            s.Add(40, 1, false);    // same value, other flag: no compaction
            Assert.Equal(5, s.Count());
        }

        [Fact]
        public void CsvRoundTripAndBadFieldsReadAsZero()
        {
            using (var dir = new TempDir())
            {
                var s = Stack((1, 1.5, true), (2, -3.25, false), (3, 100, true));
                s.SaveToCsvFile(dir.File("s.csv"));
                var back = new ClassTickStack("S", "s", 0, 1);
                back.LoadFromCsvFile(dir.File("s.csv"));
                Assert.Equal(s.Data, back.Data);

                File.WriteAllText(dir.File("bad.csv"), "10,2.5,1\r\nx,y\r\n");
                back.LoadFromCsvFile(dir.File("bad.csv"));
                // A line whose fields do not parse becomes a zero, disabled tick rather than being
                // skipped.
                Assert.Equal(new[] { new ClassTickStack.Tick(10, 2.5, true), new ClassTickStack.Tick(0, 0, false) }, back.Data);

                back.LoadFromCsvFile(dir.File("missing.csv"));
                // A missing file leaves the stack empty, replacing the ticks loaded before.
                Assert.Equal(0, back.Count());
            }
        }
    }
}
