using LibVLCSharp.Shared;
using VideoSecurityWindows.Utils;

namespace VideoSecurityWindows.Forms
{
    public partial class VideoPlayerForm : Form
    {
        /// <summary>
        /// How long a free preview plays before the player closes.
        /// </summary>
        private static readonly TimeSpan SevenMinutes = TimeSpan.FromMinutes(7);

        /// <summary>
        /// A local file path, or an http(s) URL to stream from.
        /// </summary>
        public string? VideoPath { get; set; }
        public bool IsSevenMinutes { get; set; }

        private LibVLC? LibVLC { get; set; }
        private MediaPlayer? MediaPlayer { get; set; }
        private bool PreviewEnded { get; set; }

        /// <summary>
        /// The window's bounds before F11; null while it is not full screen.
        /// </summary>
        private Rectangle? WindowedBounds { get; set; }

        public VideoPlayerForm()
        {
            InitializeComponent();
        }

        private void VideoPlayerForm_Load(object sender, EventArgs e)
        {
            if (SecurityHelper.CheckIsVideoRecordingSoftwareRunning())
            {
                MessageBox.Show("Дэлгэц бичлэг хийх программ ажиллаж байна! Түүнийг хаасны дараа дахин оролдоно уу.", "Анхааруулга", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }

            Core.Initialize();
            LibVLC = new LibVLC();
            MediaPlayer = new MediaPlayer(LibVLC) { EnableKeyInput = false, EnableMouseInput = false };
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                MediaPlayer.Hwnd = VideoPanel.Handle;
            }
            else
            {
                MediaPlayer.XWindow = (uint)VideoPanel.Handle;
            }

            if (IsSevenMinutes)
            {
                MediaPlayer.TimeChanged += MediaPlayer_TimeChanged;
            }

            using var media = new Media(LibVLC, new Uri(VideoPath!));
            MediaPlayer.Play(media);
        }

        private void MediaPlayer_TimeChanged(object? sender, MediaPlayerTimeChangedEventArgs e)
        {
            // This runs on libvlc's thread, which must not stop its own player: the window is
            // closed on the UI thread, and closing stops the film.
            if (e.Time >= SevenMinutes.TotalMilliseconds && !PreviewEnded)
            {
                PreviewEnded = true;
                BeginInvoke(new Action(Close));
            }
        }

        private void VideoPlayerForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
                case Keys.Space:
                    MediaPlayer?.Pause();
                    break;
                case Keys.F11:
                    ToggleFullScreen();
                    break;
            }
        }

        private void ToggleFullScreen()
        {
            if (WindowedBounds == null)
            {
                WindowedBounds = Bounds;
                FormBorderStyle = FormBorderStyle.None;
                Bounds = Screen.FromControl(this).Bounds;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                Bounds = WindowedBounds.Value;
                WindowedBounds = null;
            }
        }

        private void VideoPlayerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping frees the local file, so it can be deleted once the player is closed.
            MediaPlayer?.Stop();
            MediaPlayer?.Dispose();
            LibVLC?.Dispose();
        }
    }
}
