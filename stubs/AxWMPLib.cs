// Stand-in for the Windows Media Player ActiveX control (AxWMPLib): Windows Media Player is a host
// program and renderer, and Mono has no ActiveX, so this is a plain control. It keeps the members
// the program calls and a playback clock: play, pause and seeking move the position, and at the end
// of the media playback stops and returns to the start, as the player does. It draws the position
// and the duration instead of the picture.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Stopwatch clock = new Stopwatch();
        private double startPosition;
        private string url = "";

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            settings = new PlayerSettings();
            Ctlcontrols = new PlayerControls(this);
        }

        /// <summary>The saved state of the ActiveX control; there is none to restore here.</summary>
        public AxHost.State OcxState { get; set; }
        public string uiMode { get; set; }
        public PlayerSettings settings { get; }
        public PlayerControls Ctlcontrols { get; }
        public IWMPMedia currentMedia { get; private set; }

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                clock.Reset();
                startPosition = 0;
                currentMedia = new WindowsMediaPlayer().newMedia(value);
                if (settings.autoStart)
                    Ctlcontrols.play();
                Invalidate();
            }
        }

        private double Position
        {
            get
            {
                double position = startPosition + clock.Elapsed.TotalSeconds;
                if (currentMedia != null && position >= currentMedia.duration)
                {
                    clock.Reset();
                    startPosition = position = 0;
                }
                return position;
            }
            set
            {
                startPosition = Math.Max(0, value);
                if (clock.IsRunning)
                    clock.Restart();
                else
                    clock.Reset();
                Invalidate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (currentMedia == null)
                return;
            var text = $"{Path.GetFileName(url)}\n{TimeSpan.FromSeconds(Position):hh\\:mm\\:ss\\.f} / {TimeSpan.FromSeconds(currentMedia.duration):hh\\:mm\\:ss\\.f}";
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public class PlayerSettings
        {
            public bool autoStart { get; set; } = true;
            public int volume { get; set; } = 50;
        }

        public class PlayerControls
        {
            private readonly AxWindowsMediaPlayer player;
            internal PlayerControls(AxWindowsMediaPlayer player) { this.player = player; }

            public double currentPosition
            {
                get { player.Invalidate(); return player.Position; }
                set { player.Position = value; }
            }

            public void play()
            {
                if (player.currentMedia != null)
                    player.clock.Start();
            }

            public void pause()
            {
                player.startPosition = player.Position;
                player.clock.Reset();
            }
        }
    }
}
