/*
 * Drives the Direct3D graph through each draw type on a 400×200 picture box and inspects the
 * primitives and texts the device kept for the presented frame. GraphProbe exposes the base
 * class's device and turns one asynchronous draw into a call that returns its frame. The test can
 * then set data once, then switch DrawType and redraw in sequence on the same graph. Vertices are
 * matched by exact float equality at the data coordinates given to the series, so each checked
 * point is a tick time and value placed below.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MDS7.Lib;
using MDS7.Model;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace MDS7.Tests
{
    class GraphProbe : ClassDXGraph
    {
        public Device Device => _dxdev;

        /// <summary>Draws one frame as the views do and returns what the device kept.</summary>
        public Frame Draw()
        {
            // The present count is read before drawing so the wait below can tell a new frame from
            // one presented earlier.
            int count = Device.PresentCount;
            AsyncWork();
            // AsyncWork returns before the frame is presented; waiting for the count to rise makes
            // LastFrame the frame of this draw.
            Ui.WaitUntil(() => Device.PresentCount > count);
            return Device.LastFrame;
        }
    }

    public class GraphTests
    {
        /// <summary>
        /// The value range -1000 to 1000 is wide enough that no test value is clamped when passed
        /// through Add.
        /// </summary>
        static ClassTickStack Series(string code, int color, params (long, double)[] ticks)
        {
            var s = new ClassTickStackSingleColor(code, code, -1000, 1000, color);
            foreach (var (msec, value) in ticks) s.Add(msec, value, true);
            return s;
        }

        /// <summary>
        /// True when some primitive of the given type has a vertex exactly at (x, y), compared with
        /// exact float equality.
        /// </summary>
        static bool Has(Frame frame, PrimitiveType type, float x, float y) =>
            frame.Primitives.Any(p => p.Type == type && p.Vertices.Any(v => v.X == x && v.Y == y));

        [Fact]
        public void EachDrawTypeDrawsTheTicksOfItsSeries()
        {
            using (var pb = new PictureBox { Width = 400, Height = 200 })
            using (var g = new GraphProbe())
            {
                var a = Series("A", 0x00FF00, (0, 10), (500, 30), (1000, 20));
                var b = Series("B", 0x0000FF, (0, 5), (400, 15), (1000, 25));
                var top = new ClassTickStackEEGHzColor("T", "t", 0, 27);
                // Ticks are placed directly in Data: 9 Hz from 0 to 300 ms, then 12 Hz from 301 to
                // 1000 ms.
                foreach (var (msec, hz) in new[] { (0L, 9.0), (300L, 9.0), (301L, 12.0), (1000L, 12.0) }) top.Data.Add(new ClassTickStack.Tick(msec, hz, true));

                g.SetTarget(pb);
                g.SetMsecLine(new List<long> { 0, 600 });
                g.ClearData();
                g.SetWaveList(new List<ClassTickStack> { a, b });
                g.AddBlock(top);
                g.SetValueRange(40, -5);
                g.SetGaugeList(new List<KeyValuePair<double, string>> { new KeyValuePair<double, string>(20, "20") });
                g.AddFixedCaption("Ch1 : RealTime");
                // The time window 0 to 1000 ms matches the series, so every tick lands inside it.
                g.SetMSecRange(0, 1000);
                g.SetMSecLimit(1000);

                var frame = g.Draw();      // eLines
                Assert.True(Has(frame, PrimitiveType.LineStrip, 500, 30));
                Assert.True(Has(frame, PrimitiveType.LineStrip, 400, 15));
                Assert.True(Has(frame, PrimitiveType.TriangleStrip, 300, 0));    // the top band block
                Assert.Contains("20", frame.Texts);
                Assert.Contains("Ch1 : RealTime", frame.Texts);

                // Hiding series B removes its line from the next frame while A stays; B is shown
                // again so the later draw types see both series.
                b.Visible = false;
                frame = g.Draw();
                Assert.False(Has(frame, PrimitiveType.LineStrip, 400, 15));
                b.Visible = true;

                g.DrawType = ClassDXGraphBase.eDrawType.eLine3D;
                frame = g.Draw();
                // In 3D the same point (500, 30) of series A is drawn with a negative depth.
                Assert.Contains(frame.Primitives, p => p.Type == PrimitiveType.LineStrip && p.Vertices.Any(v => v.X == 500 && v.Y == 30 && v.Z < 0));

                g.DrawType = ClassDXGraphBase.eDrawType.ePieChart;
                frame = g.Draw();
                // the last values 20 and 25 as legend, and the block's times 300 and 699 as slices
                Assert.Contains("20.00", frame.Texts);
                Assert.Contains("25.00", frame.Texts);
                // The block's two slices come from its runs: 9 Hz lasts 300 ms (0 to 300) and 12
                // Hz lasts 699 ms (301 to 1000).
                Assert.Equal(4, frame.Primitives.Count(p => p.Type == PrimitiveType.TriangleFan));

                g.DrawType = ClassDXGraphBase.eDrawType.eDepthBar;
                frame = g.Draw();
                // The bar vertex height 20 equals series A's last value.
                Assert.True(Has(frame, PrimitiveType.TriangleStrip, 0.9f, 20f));

                g.DrawType = ClassDXGraphBase.eDrawType.eDepthLine;
                frame = g.Draw();
                // The line vertex height 25 equals series B's last value.
                Assert.True(Has(frame, PrimitiveType.LineStrip, 2, 25));

                // With start equal to end, the frame holds just one primitive, a line from (-1,
                // -1) to (1, 1).
                g.SetMSecRange(700, 700);
                frame = g.Draw();
                var slash = Assert.Single(frame.Primitives);
                Assert.Equal(new[] { (-1f, -1f), (1f, 1f) }, slash.Vertices.Select(v => (v.X, v.Y)));
            }
        }
    }
}
