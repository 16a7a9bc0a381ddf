// Stand-in for the Windows Media Player control (AxWMPLib, WMPLib): the player is a device and renderer
// that this machine does not have. It keeps the queued media and the play state, raises PlayStateChange
// and MediaError where the player would, and paints its state and URL as text instead of the video.
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace WMPLib
{
    /// <summary>The player's states, with Windows Media Player's numbers.</summary>
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPlaying = 3
    }
}

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public delegate void _WMPOCXEvents_MediaErrorEventHandler(object sender, _WMPOCXEvents_MediaErrorEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public class _WMPOCXEvents_MediaErrorEvent
    {
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private WMPPlayState playState;

        public AxWindowsMediaPlayer()
        {
            settings = new WMPSettings();
            Ctlcontrols = new WMPControls(this);
            currentPlaylist = new WMPPlaylist(this);
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public event _WMPOCXEvents_MediaErrorEventHandler MediaError;

        public AxHost.State OcxState { get; set; }

        public ContainerControl ContainingControl { get; set; }

        public WMPSettings settings { get; private set; }

        public WMPControls Ctlcontrols { get; private set; }

        public WMPPlaylist currentPlaylist { get; private set; }

        /// <summary>The queued media; with settings.autoStart it plays at once.</summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                Invalidate();
                if (settings.autoStart)
                    Ctlcontrols.play();
            }
        }

        /// <summary>Closes the open media; it stays queued.</summary>
        public void close()
        {
            SetState(WMPPlayState.wmppsUndefined);
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, playState + " " + url, Font, ClientRectangle, ForeColor);
        }

        private void SetState(WMPPlayState state)
        {
            playState = state;
            Invalidate();
            if (PlayStateChange != null)
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
        }

        public class WMPSettings
        {
            public bool autoStart = true;
        }

        public class WMPControls
        {
            private readonly AxWindowsMediaPlayer player;

            internal WMPControls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            /// <summary>Plays the queued media, or raises MediaError when its file is missing; with nothing queued it does nothing.</summary>
            public void play()
            {
                if (player.url.Length == 0)
                    return;
                if (File.Exists(player.url))
                    player.SetState(WMPPlayState.wmppsPlaying);
                else if (player.MediaError != null)
                    player.MediaError(player, new _WMPOCXEvents_MediaErrorEvent());
            }

            public void stop()
            {
                player.SetState(WMPPlayState.wmppsStopped);
            }
        }

        public class WMPPlaylist
        {
            private readonly AxWindowsMediaPlayer player;

            internal WMPPlaylist(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            /// <summary>Leaves nothing queued.</summary>
            public void clear()
            {
                player.url = "";
                player.Invalidate();
            }
        }
    }
}
