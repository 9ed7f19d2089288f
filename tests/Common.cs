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

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);

        static Form OpenBox() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.DialogResult == DialogResult.None);

        /// <summary>Runs act, closing each message box it shows; tells whether one was shown.</summary>
        public static bool ShowsMessageBox(Action act)
        {
            bool shown = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => { var box = OpenBox(); if (box != null) { shown = true; box.DialogResult = DialogResult.OK; } };
                timer.Start();
                act();
            }
            return shown;
        }

        /// <summary>Answers the next message boxes, one result each; the returned function tells
        /// whether all were answered.</summary>
        public static Func<bool> Answer(params DialogResult[] results)
        {
            int answered = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = OpenBox();
                if (box == null) return;
                box.DialogResult = results[answered++];
                if (answered == results.Length) timer.Stop();
            };
            timer.Start();
            return () => answered == results.Length;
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
