/*
 * Checks how the serial and BLE parsers scale device input without hardware. ComFeed and BleFeed
 * set up a device object as a capture would and pass one line or packet to procCommand. Each test
 * then reads the latest tick of named series from a fresh stocker with the default config.
 */
using System.Linq;
using MDS7.Model;
using Xunit;

namespace MDS7.Tests
{
    /// <summary>Feeds device lines to procCommand, as the capture loop does while capturing.</summary>
    class ComFeed : TDeviceMDS7com
    {
        public ComFeed(ClassTickStocker stocker, TConfigMDS7 config)
        {
            SetConfig(config);
            _stocker = stocker;
            flgCapture = true;
            ClearData();
        }
        /// <summary>
        /// Trim drops the "\r\n", so lines can be written as the device sends them.
        /// </summary>
        public void Feed(string line, long msec = 0) { procCommand(line.Trim(), _stocker, msec); }
    }

    class BleFeed : TDeviceMDS7imble
    {
        public BleFeed(ClassTickStocker stocker, TConfigMDS7 config)
        {
            SetConfig(config);
            _stocker = stocker;
            flgCapture = true;
            ClearData();
        }
        public void Feed(byte[] packet, long msec = 0) { procCommand(packet, _stocker, msec); }
    }

    public class DeviceProtocolTests
    {
        readonly ClassTickStocker stocker = new ClassTickStocker();
        /// <summary>
        /// SetDefault is called without new, so TConfigMDS7 is a value type: each feed gets a copy,
        /// and settings such as AmpGain must be made before the feed is built.
        /// </summary>
        TConfigMDS7 config;

        public DeviceProtocolTests()
        {
            stocker.InitMDS7TEST(true);
            config.SetDefault();
        }

        ClassTickStack.Tick Last(string code) => stocker.GetStack(code).GetTickLatest();

        void AssertBands()
        {
            // bands 10..70 with the factor 2: 2, 4, ... 14; the average leaves out 7.8 Hz
            Assert.Equal(new[] { 2.0, 4, 6, 8, 10, 12, 14 }, new[] { "DELTA", "THETA", "ALPHA_L", "ALPHA_M", "ALPHA_H", "BETA", "07_8" }
                .Select(b => Last("MDS_FFT_" + b + "_CH1").value));
            // The average of 2, 4, 6, 8, 10 and 12 is 42 / 6 = 7.
            Assert.Equal(7, Last("MDS_AVG_BAND_CH1").value, 6);
            Assert.Equal(15, Last("MDS_TOPFQ_BAND_CH1").value);     // the highest band above FFTBorder
            Assert.True(Last("MDS_TOPFQ_BAND_CH1").enabled);
        }

        [Fact]
        public void SerialLinesFillTheirSeries()
        {
            config.AmpGain = 6;
            var dev = new ComFeed(stocker, config);
            dev.Feed("E:9000:7000\r\n");
            // 0x9000 = 36864, and 36864 − 32767 = 4097; 0x7000 = 28672 gives −4095; both are
            // scaled by 0.00256 with gain 6.
            Assert.Equal(4097 * 0.00256, Last("MDS_RAWEEG_CH1").value, 9);
            Assert.Equal(-4095 * 0.00256, Last("MDS_RAWEEG_CH2").value, 9);

            // 27 bins, each holding i × 3 as two hex digits: 00, 03, ... 4E (78).
            var bins = string.Concat(Enumerable.Range(0, 27).Select(i => (i * 3).ToString("X2")));
            dev.Feed("F1:01:" + bins);
            dev.Feed("A:0A141E28323C46");
            AssertBands();
            // 0x4E = 78 tenths, which gives 7.8 Hz.
            dev.Feed("T:4E");
            Assert.Equal(7.8, Last("MDS_TOPFQ_HZ_CH1").value, 6);
            Assert.Equal(7.8, Last("MDS_ATTEN_HZ_CH1").value, 6);
            dev.Feed("F2:01:" + bins);      // the bins of ch1 are stored when the ch2 line comes
            // Bin 10 holds 30, and 30 × 2 / 10 gives 6; bin 26 holds 78, which gives 15.6.
            Assert.Equal(10 * 3 * 2 / 10.0, Last("MDS_FFT_10HZ_CH1").value, 6);
            Assert.Equal(26 * 3 * 2 / 10.0, Last("MDS_FFT_26HZ_CH1").value, 6);
            // 0x03 would be 0.3 Hz; it is expected to come out marked not enabled.
            dev.Feed("T:03");
            Assert.False(Last("MDS_TOPFQ_HZ_CH2").enabled);
            Assert.False(Last("MDS_ATTEN_HZ_CH2").enabled);
            dev.Feed("V:0E10:05");
            Assert.Equal(5, dev.BattLevel);
        }

        [Fact]
        public void FrameRateLineSetsTheSampleSpacing()
        {
            var dev = new ComFeed(stocker, config);
            dev.Feed("I:FPS10:0064");       // 100 frames per 10 s: 100 ms a sample
            dev.Feed("E:8001:8001");
            dev.Feed("E:8002:8002");
            Assert.Equal(new long[] { 100, 200 }, stocker.GetStack("MDS_RAWEEG_CH1").Data.Select(t => t.msec));
        }

        [Fact]
        public void BlePacketsFillTheirSeries()
        {
            var dev = new BleFeed(stocker, config);
            // After "A1:" come a byte 1, the seven band bytes 10 to 70, and 100, which comes out
            // as 10.0 Hz.
            dev.Feed(new byte[] { (byte)'A', (byte)'1', (byte)':', 1, 10, 20, 30, 40, 50, 60, 70, 100 });
            AssertBands();
            Assert.Equal(10.0, Last("MDS_TOPFQ_HZ_CH1").value, 6);
            Assert.Equal(10.0, Last("MDS_ATTEN_HZ_CH1").value, 6);

            // Thirteen bytes 5, 10, ... 65 follow 'F'; the fifth, 25, becomes 25 × 2 / 10 = 5 for
            // 5 Hz.
            dev.Feed(new byte[] { (byte)'F' }.Concat(Enumerable.Range(1, 13).Select(i => (byte)(i * 5))).ToArray());
            dev.Feed(new byte[] { (byte)'A', (byte)'2', (byte)':', 0, 1, 1, 1, 1, 1, 1, 1, 0 });
            Assert.Equal(5 * 5 * 2 / 10.0, Last("MDS_FFT_05HZ_CH1").value, 6);
            Assert.False(Last("MDS_TOPFQ_HZ_CH2").enabled);

            // twelve 10-bit samples packed high bit first: six of ch1, then six of ch2
            var samples = new[] { 600, 601, 602, 603, 604, 605, 400, 401, 402, 403, 404, 405 };
            var packet = new byte[16];
            packet[0] = (byte)'E';
            // Bit b of the stream is bit 9 − b % 10 of sample b / 10 and goes into packet byte 1 +
            // b / 8, filled from its top bit; the 120 bits fill bytes 1 to 15.
            for (int bit = 0; bit < 120; bit++)
                if ((samples[bit / 10] >> (9 - bit % 10) & 1) != 0) packet[1 + bit / 8] |= (byte)(0x80 >> bit % 8);
            dev.Feed(packet, 0);
            var ch1 = stocker.GetStack("MDS_RAWEEG_CH1").Data.Select(t => t.value).ToArray();
            var ch2 = stocker.GetStack("MDS_RAWEEG_CH2").Data.Select(t => t.value).ToArray();
            // 600 << 6 = 38400, minus 32767 gives 5633, and times 0.01024 gives 57.68192; likewise
            // 400 gives −73.39008.
            Assert.Equal(samples.Take(6).Select(v => ((v << 6) - 32767) * 0.01024), ch1, new Tolerance());
            Assert.Equal(samples.Skip(6).Select(v => ((v << 6) - 32767) * 0.01024), ch2, new Tolerance());
        }

        class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            /// <summary>
            /// The constant hash leaves the decision to Equals, which allows a difference below
            /// 1e-9.
            /// </summary>
            public bool Equals(double a, double b) => System.Math.Abs(a - b) < 1e-9;
            public int GetHashCode(double v) => 0;
        }
    }
}
