// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer): a plain
// control that decodes nothing and paints its URL and play state as text.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public class Settings
        {
            public bool Loop { get; private set; }
            /// <summary>
            /// Only the "loop" mode is kept; other modes are ignored.
            /// </summary>
            public void setMode(string mode, bool value) { if (mode == "loop") Loop = value; }
        }

        public class Controls
        {
            readonly AxWindowsMediaPlayer _owner;
            internal Controls(AxWindowsMediaPlayer owner) { _owner = owner; }
            public void play() { _owner.SetState(string.IsNullOrEmpty(_owner.URL) ? "stopped" : "playing"); }
            public void pause() { if (_owner.State == "playing") _owner.SetState("paused"); }
            public void stop() { _owner.SetState("stopped"); }
        }

        string _url = "";

        public AxWindowsMediaPlayer()
        {
            settings = new Settings();
            Ctlcontrols = new Controls(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Settings settings { get; }
        public Controls Ctlcontrols { get; }
        public AxHost.State OcxState { get; set; }
        /// <summary>"stopped", "playing" or "paused".</summary>
        public string State { get; private set; } = "stopped";

        public string URL
        {
            get { return _url; }
            // Setting URL only resets the state to stopped; the real control, with autoStart on by
            // default, starts playing the new media.
            set { _url = value ?? ""; SetState("stopped"); }
        }

        void SetState(string state)
        {
            State = state;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Invalidate);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Black);
            TextRenderer.DrawText(e.Graphics, (_url.Length == 0 ? "(no media)" : _url) + "\n" + State, Font, ClientRectangle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
