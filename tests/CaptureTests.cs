using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MDS7.Lib;
using MDS7.Model;
using MDS7.View;
using Microsoft.DirectX.DirectSound;
using Xunit;

namespace MDS7.Tests
{
    /// <summary>The headset stand-in (stubs/headset), ended again by closing its input.</summary>
    sealed class Headset : IDisposable
    {
        readonly Process _process;
        readonly List<string> _lines = new List<string>();

        public Headset(string args)
        {
            var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "headset.py");
            // Input is redirected so that Dispose can end the headset by closing it; python3 must
            // be on the path, and headset.py must sit next to the test assembly.
            _process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {args}")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // Lines arrive on another thread, so the list is locked both here and in Lines; a null
            // line marks the end of output.
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            // Blocks until the headset announces itself: a line "ble host:port" gives Place
            // "host:port", and WaitUntil fails the test after 10 s.
            Place = WaitFor(l => l.StartsWith("serial ") || l.StartsWith("ble ")).Split(' ')[1];
        }

        /// <summary>The pty link or host:port it serves.</summary>
        public string Place { get; }

        public string[] Lines { get { lock (_lines) return _lines.ToArray(); } }

        public string WaitFor(Func<string, bool> match)
        {
            string found = null;
            Ui.WaitUntil(() => (found = Lines.FirstOrDefault(match)) != null);
            return found;
        }

        public void Dispose()
        {
            // Closing its input is how the headset is told to end; the wait for it is capped at 5
            // s.
            _process.StandardInput.Close();
            _process.WaitForExit(5000);
        }
    }

    public class CaptureTests
    {
        /// <summary>
        /// Checks both channels: 100 to 1000 raw samples whose largest magnitude lies between 10
        /// and 100, several ticks in each FFT series, and alpha leading.
        /// </summary>
        static void AssertFilled(ClassMeasure m)
        {
            int Count(string code) => m.Stocker.GetStack(code).Count();
            foreach (var ch in new[] { "_CH1", "_CH2" })
            {
                Assert.InRange(Count("MDS_RAWEEG" + ch), 100, 1000);
                Assert.InRange(m.Stocker.GetStack("MDS_RAWEEG" + ch).Data.Max(t => Math.Abs(t.value)), 10, 100);   // µV
                Assert.True(Count("MDS_FFT_10HZ" + ch) > 2);
                Assert.True(Count("MDS_FFT_ALPHA_M" + ch) > 2);
                Assert.True(Count("MDS_AVG_BAND" + ch) > 2);
                // alpha leads: the top band is one of the alpha bands and the top Hz lies in 7..13 Hz
                Assert.Contains(m.Stocker.GetStack("MDS_TOPFQ_BAND" + ch).Data, t => t.enabled && new[] { 7.0, 9, 12 }.Contains(t.value));
                Assert.Contains(m.Stocker.GetStack("MDS_TOPFQ_HZ" + ch).Data, t => t.enabled && 7 <= t.value && t.value <= 13);
            }
            Assert.True(Count("MDS_SYNC_EEG") > 100);
            Assert.True(Count("MDS_SYNC_ATTEN_HZ") > 2);
        }

        /// <summary>
        /// Gain 6 and FFTEq[3] = -5 are set so that the commands sent can be recognised in the
        /// headset's log; CaptureStart must succeed before the capture runs for msec.
        /// </summary>
        static ClassMeasure StartCapture(TempDir dir, TDeviceFinder.EDeviceTypes type, long msec)
        {
            var m = MeasureTests.NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Normal2, msec);
            m.DeviceType = type;
            m.Config.MDS7.AmpGain = 6;
            m.Config.MDS7.FFTEq[3] = -5;
            Assert.True(m.CaptureStart(m.Config));
            return m;
        }

        [Fact]
        public void SerialCaptureRunsToItsEnd()
        {
            using (var headset = new Headset(""))
            using (var dir = new TempDir())
            {
                var m = StartCapture(dir, TDeviceFinder.EDeviceTypes.MDS7COM, 4000);
                Assert.IsType<TDeviceMDS7com>(m.GetMDS7());
                // Pumps messages until the capture stops by itself at its set length.
                Ui.WaitUntil(() => !m.IsCapture);
                Assert.True(m.ElapsedMsec >= 4000);
                // Log lines arrive asynchronously, so the test first waits for "< C:0" and only
                // then checks the other commands.
                headset.WaitFor(l => l == "< C:0");
                Assert.Contains("< G:6", headset.Lines);
                Assert.Contains(headset.Lines, l => l.StartsWith("< Q:00F8F9FB"));     // 0, -8, -7 and the -5 set above, as bytes
                Assert.Contains("< F1:0032", headset.Lines);
                AssertFilled(m);
                Assert.True(m.Stocker.GetStack("MDS_SYNC_BAND").Count() > 2);
                Assert.Equal(5, m.GetMDS7().BattLevel);
            }
        }

        [Fact]
        public void BleCaptureRunsToItsEnd()
        {
            using (var headset = new Headset("--no-serial --ble 0"))
            using (var dir = new TempDir())
            {
                Environment.SetEnvironmentVariable("MDS7_BLE_DEVICES", headset.Place);
                try
                {
                    TDeviceFinder.StartDeviceWatch();
                    Ui.WaitUntil(() => IMBLElib.GetIMBLEList().Any(b => b.IsEnabled));
                    Thread.Sleep(200);
                    var m = StartCapture(dir, TDeviceFinder.EDeviceTypes.MDS7BLE, 4000);
                    Assert.IsType<TDeviceMDS7imble>(m.GetMDS7());
                    Ui.WaitUntil(() => !m.IsCapture);
                    headset.WaitFor(l => l == "< C:0");
                    Assert.Contains("< G:6", headset.Lines);
                    Assert.Contains("< Q0:00F8F9FBFE00", headset.Lines);
                    Assert.Contains("< C:5", headset.Lines);
                    AssertFilled(m);
                }
                finally
                {
                    TDeviceFinder.StopDeviceWatch();
                    Environment.SetEnvironmentVariable("MDS7_BLE_DEVICES", null);
                }
            }
        }

        [Fact]
        public void EndingTheHeadsetMidCaptureIsADisconnect()
        {
            using (var dir = new TempDir())
            {
                ClassMeasure m;
                // Leaving this block disposes the headset, which closes its input and ends it
                // mid-capture.
                using (var headset = new Headset(""))
                {
                    m = StartCapture(dir, TDeviceFinder.EDeviceTypes.MDS7COM, 60000);
                    // More than 50 raw samples show that the link works before it is cut.
                    Ui.WaitUntil(() => m.Stocker.GetStack("MDS_RAWEEG_CH1").Count() > 50);
                    Assert.False(m.IsDisconnect);
                }
                Ui.WaitUntil(() => m.IsDisconnect);
                // The disconnect alone leaves the 60 s capture running, so it is stopped here.
                Assert.True(m.IsCapture);
                m.CaptureStop();
            }
        }

        [Fact]
        public void SoundBufferHoldsOnlyTheWaveDataChunk()
        {
            var wav = new MemoryStream();
            var w = new BinaryWriter(wav);
            // The RIFF size 52 counts "WAVE" (4), the fmt chunk with its header (24), the data
            // chunk (12) and the LIST chunk (12).
            w.Write("RIFF".ToCharArray()); w.Write(4 + 24 + 12 + 12); w.Write("WAVEfmt ".ToCharArray()); w.Write(16);
            // PCM, one channel, 44100 samples a second, 88200 bytes a second (44100 × 2), 2-byte
            // frames, 16 bits.
            w.Write((short)1); w.Write((short)1); w.Write(44100); w.Write(88200); w.Write((short)2); w.Write((short)16);
            w.Write("data".ToCharArray()); w.Write(4); w.Write(new byte[] { 1, 2, 3, 4 });
            w.Write("LIST".ToCharArray()); w.Write(4); w.Write("INFO".ToCharArray());   // a tag chunk after the samples
            wav.Position = 0;
            using (var form = new Form())
            {
                form.Show();
                var sound = new ClassDXSound();
                Assert.True(sound.Init());
                Assert.True(sound.Open(wav));
                // Reads the private dsBuf field: only the four data bytes may reach it, not the
                // LIST chunk that follows them.
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, Ui.Field<SecondaryBuffer>(sound, "dsBuf").Bytes);
            }
        }

        [Fact]
        public void WindowCaptureSavesStartsAgainSoundsPausesAndStopsOnRequest()
        {
            using (var headset = new Headset(""))
            using (var dir = new TempDir())
            using (var page = new FormStartPage())
            {
                // The program-wide config points at an ini file in the temp folder; UseSoundFB is
                // turned on so that the tone buffer is expected to be playing in step 1.
                Program.config.Init(dir.File("MDS7.ini"));
                Program.config.MDS7.UseSoundFB = true;
                Program.MainForm = page;
                var m = MeasureTests.NewMeasure(dir, ClassMeasure.MODES.Exam_MDS_Normal1, 3000);     // continuous
                int step = 0;
                long paused = 0;
                Func<bool> answered = null;
                // Each tick runs one pass while ShowMeasure below blocks; a pass returns false to
                // be called again 100 ms later, and step moves from 0 to 2 as the window reaches
                // each state.
                Ui.Steps(() =>
                {
                    var window = Application.OpenForms.OfType<FormMainMeasure>().FirstOrDefault();
                    if (window == null || !window.Visible) return false;
                    string message = Ui.Find<Label>(window, "lblMessage").Text;
                    var buffer = Ui.Field<SecondaryBuffer>(Ui.Field<ClassDXSound>(window, "_soundSin400Hz"), "dsBuf");
                    switch (step)
                    {
                        case 0:
                            Ui.Find<Button>(window, "btnStart").PerformClick();
                            step++;
                            return false;
                        case 1:     // the first run saves itself at its end, and the next one starts
                            // Waits until the first run has saved a folder, the label reads 計測中…
                            // and the second run has passed 1 s.
                            if (Directory.GetDirectories(m.User.UserDataPath).Length == 0 || message != "計測中…" || m.ElapsedMsec < 1000) return false;
                            Assert.Equal(44100, buffer.Format.SamplesPerSecond);
                            Assert.Equal(8820, buffer.Bytes.Length);      // the 400 Hz tone, 0.1 s of 16-bit samples
                            Assert.True(buffer.Playing);
                            Assert.InRange(buffer.Frequency - 44100, 200, 20000);     // the watched Mid α times 200
                            Ui.Find<Button>(window, "btnPause").PerformClick();
                            // Kept so that step 2 can check that the clock stood still across the
                            // 100 ms between ticks.
                            paused = m.ElapsedMsec;
                            step++;
                            return false;
                        case 2:
                            Assert.False(m.IsRunning);
                            Assert.Equal(paused, m.ElapsedMsec);
                            Ui.Find<Button>(window, "btnPause").PerformClick();
                            Assert.True(m.IsRunning);
                            // Set up before Stop is clicked because the boxes open inside
                            // PerformClick; the timer keeps ticking in their modal loop and
                            // answers them in order.
                            answered = Ui.Answer(DialogResult.Yes, DialogResult.No);      // stop? yes; save? no
                            Ui.Find<Button>(window, "btnStop").PerformClick();
                            Assert.True(answered());
                            Assert.False(m.IsCapture);
                            Assert.False(buffer.Playing);
                            // Closing the window lets ShowMeasure return, and returning true ends
                            // the steps.
                            window.Close();
                            return true;
                    }
                    return false;
                });
                using (var window = new FormMainMeasure()) window.ShowMeasure(m);
                // Only the first run was saved, since the second was stopped with the save
                // question answered no.
                Assert.Single(Directory.GetDirectories(m.User.UserDataPath));
                Assert.True(new ClassMeasure { User = m.User }.LoadInfo(Directory.GetDirectories(m.User.UserDataPath)[0]));
            }
        }
    }
}
