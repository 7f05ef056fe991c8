/*
 * Drives VideoPlayerForm on the shared UI thread through Ui.Run. One test plays the long test
 * film, sends keys by reflection and checks pause, resume, full screen and closing against the
 * MediaPlayer's time and the window bounds. The other starts a process named obs and checks that
 * the player closes itself without a media player and shows exactly one message.
 */
using System.Diagnostics;
using LibVLCSharp.Shared;
using VideoSecurityWindows.Forms;

namespace VideoSecurityWindows.Tests
{
    public class PlayerTests
    {
        private static readonly string Film = Path.Combine(StandIn.FilesPath, "khukh-tenger.mp4");

        /// <summary>
        /// Calling OnKeyDown by reflection hands the key straight to the form, whatever control has
        /// focus.
        /// </summary>
        private static void Press(Form player, Keys key) => Ui.Call(player, "OnKeyDown", new KeyEventArgs(key));

        [Fact]
        public Task Keys_PauseAndResume_FullScreen_AndClose() => Ui.Run(async () =>
        {
            var player = new VideoPlayerForm { VideoPath = Film };
            player.Show();
            var media = Ui.Get<MediaPlayer>(player, "MediaPlayer");
            // A time above zero shows that playback has really started, not just that the window
            // opened.
            await Ui.Until(() => media.Time > 0);

            Press(player, Keys.Space);
            await Ui.Until(() => !media.IsPlaying);
            long paused = media.Time;
            await Task.Delay(800);
            // The time must not move during 800 ms, which tells a real pause from a slow frame.
            Assert.Equal(paused, media.Time);
            Press(player, Keys.Space);
            await Ui.Until(() => media.Time > paused);

            // The second F11 must restore exactly these windowed bounds.
            var windowed = player.Bounds;
            Press(player, Keys.F11);
            await Ui.Until(() => player.Bounds == Screen.FromControl(player).Bounds, 5);
            Press(player, Keys.F11);
            await Ui.Until(() => player.Bounds == windowed, 5);

            Press(player, Keys.Escape);
            await Ui.Until(() => player.IsDisposed);
        });

        [Fact]
        public Task RecordingSoftware_RefusesToPlay() => Ui.Run(async () =>
        {
            string recorder = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName, "obs");
            // A copy of /bin/sleep named obs runs as a process found under that name and stays
            // alive for 60 seconds.
            File.Copy("/bin/sleep", recorder);
            using var obs = Process.Start(new ProcessStartInfo(recorder, "60") { UseShellExecute = false })!;
            try
            {
                await Ui.Until(() => Process.GetProcessesByName("obs").Any());
                var player = new VideoPlayerForm { VideoPath = Film };
                player.Show();

                await Ui.Until(() => player.IsDisposed);
                // A null MediaPlayer shows the player closed before it created one.
                Assert.Null(Ui.Get<MediaPlayer?>(player, "MediaPlayer"));
                Assert.StartsWith("Дэлгэц бичлэг хийх программ ажиллаж байна!", Dialogs.Messages.Single());
            }
            finally
            {
                // The process is killed in finally, so it does not outlive a failed assertion.
                obs.Kill();
            }
        });
    }
}
