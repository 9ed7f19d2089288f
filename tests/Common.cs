using System;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MDS7.Tests
{
    /// <summary>A temp folder removed again at the end of a test.</summary>
    public sealed class TempDir : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mds7test_" + Guid.NewGuid().ToString("N"));
        public TempDir() { Directory.CreateDirectory(Path); }
        public string File(string name) => System.IO.Path.Combine(Path, name);
        public void Dispose() { try { Directory.Delete(Path, true); } catch (Exception) { } }
    }
}

namespace MDS7.Tests
{
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        /// <summary>Answers the next message box with the button that gives the result; the returned
        /// function tells whether one was answered.</summary>
        public static Func<bool> Answer(DialogResult result)
        {
            bool answered = false;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                {
                    timer.Stop();
                    answered = true;
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return () => answered;
        }

        /// <summary>Runs step on a timer, while a modal window runs, until it returns true.</summary>
        public static void Steps(Func<bool> step)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => { timer.Stop(); if (!step()) timer.Start(); };
            timer.Start();
        }

        /// <summary>Pumps messages until the condition holds, failing after the timeout.</summary>
        public static void WaitUntil(Func<bool> condition, int msec = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition() && sw.ElapsedMilliseconds < msec)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Xunit.Assert.True(condition(), "timed out");
        }
    }
}
