/*
 * Drives the film detail window against the server as a signed-in user, and checks what its
 * buttons do to the local file, the player window and the viewing credits. Open prepares the local
 * videos folder so the film is present or absent, shows the window and returns only after its
 * loading has settled. Player returns once a player window exists and its playback time has passed
 * zero. Credits reads the server's remaining count, so tests compare against the count read just
 * before they act, since credits spent earlier stay in the server's memory.
 */
using System.Net;
using System.Net.Sockets;
using LibVLCSharp.Shared;
using OfficeOpenXml;
using VideoSecurityWindows.API;
using VideoSecurityWindows.Forms;
using VideoSecurityWindows.Utils;

namespace VideoSecurityWindows.Tests
{
    /// <summary>
    /// The film window, as user u1 who has 2 credits for v1, none for v2 and 5 for v3; only v1 has
    /// a QR record, with paid invoices (one without a customer) and an unpaid one.
    /// </summary>
    public class FilmTests
    {
        /// <summary>
        /// Finds the film through the same catalogue call the program uses, so FileURL and ImageURL
        /// are filled in as in the program.
        /// </summary>
        private static async Task<VideoDetailForm> Open(string id, bool downloaded)
        {
            await StandIn.SignIn();
            var film = (await VideosAPI.List())!.Single(v => v._id == id);
            var form = new VideoDetailForm { Video = film };
            string videosPath = Ui.Get<string>(form, "VideosPath");
            // Created in case it is missing, since File.Delete and File.Copy both need the folder
            // to exist.
            Directory.CreateDirectory(videosPath);
            // File.Delete does nothing when the file is absent, so deleting first lets downloaded
            // alone decide whether a local copy exists.
            File.Delete(Path.Combine(videosPath, film.filename));
            if (downloaded)
            {
                File.Copy(Path.Combine(StandIn.FilesPath, film.filename), Path.Combine(videosPath, film.filename));
            }
            form.Show();
            // Loaded: the buttons follow the file, the picture and credits are shown, and the QR
            // record's customers are listed or the record is reported missing.
            await Ui.Until(() => Button(form, "PlayVideoButton").Enabled == downloaded && Button(form, "DownloadButton").Enabled != downloaded
                && Ui.Get<PictureBox>(form, "VideoPictureBox").Image != null && (WatchCount(form).EndsWith("боломжтой.") || WatchCount(form).EndsWith("байхгүй байна!"))
                && (Ui.Get<DataGridView>(form, "CustomersDataGridView").Rows.Count > 0 || Dialogs.Messages.Contains("QR код олдсонгүй")));
            return form;
        }

        private static Button Button(Form form, string name) => Ui.Get<Button>(form, name);

        private static string WatchCount(Form form) => Ui.Get<Label>(form, "WatchCountLabel").Text;

        /// <summary>
        /// Single fails if more than one player window is open, so a test must close one player
        /// before starting another.
        /// </summary>
        private static async Task<VideoPlayerForm> Player()
        {
            await Ui.Until(() => Ui.Windows<VideoPlayerForm>().Any());
            var player = Ui.Windows<VideoPlayerForm>().Single();
            await Ui.Until(() => Ui.Get<MediaPlayer>(player, "MediaPlayer").Time > 0);
            return player;
        }

        /// <summary>
        /// A failed request gives null, and reading value then throws, so the test fails instead of
        /// comparing a wrong number.
        /// </summary>
        private static async Task<int> Credits(string id) => (await VideosAPI.GetWatchCount(id))!.value;

        [Fact]
        public Task Load_ShowsTheFilmAndItsCredits() => Ui.Run(async () =>
        {
            var form = await Open("v3", downloaded: false);
            int credits = await Credits("v3");

            Assert.Equal("Уулын зам", Ui.Get<Label>(form, "VideoNameLabel").Text);
            // The size label must match Helpers.GetFileSize applied to the served file's length,
            // which the server reports as the film's size.
            Assert.Equal(Helpers.GetFileSize((ulong)new FileInfo(Path.Combine(StandIn.FilesPath, "uulyn-zam.mp4")).Length), Ui.Get<Label>(form, "VideoSizeLabel").Text);
            Assert.Equal($"{credits} удаа үзэх боломжтой.", WatchCount(form));
            Assert.False(Button(form, "PlaySevenMinutesButton").Enabled);
            Assert.False(Button(form, "DeleteButton").Enabled);
        });

        [Fact]
        public Task Download_ResumesFromThePartialFile() => Ui.Run(async () =>
        {
            byte[] served = File.ReadAllBytes(Path.Combine(StandIn.FilesPath, "talyn-salkhi.mp4"));
            // The stand-in sends the rest of the file from the partial file's length; a files host
            // that ignores the range sends the whole file, which replaces the partial one.
            using var wholeFileHost = WholeFileHost(served);
            // null keeps the film's own FileURL from the catalogue; the second pass points the
            // download at WholeFileHost instead.
            foreach (string? fileURL in new[] { null, wholeFileHost.Prefixes.Single() })
            {
                Dialogs.Messages.Clear();
                var form = await Open("v2", downloaded: false);
                form.Video.FileURL = fileURL ?? form.Video.FileURL;
                string local = Ui.Get<string>(form, "VideoPath");
                // Leaves the first third as a partial download: a 9,000-byte file leaves 3,000
                // bytes, so a resumed request asks from byte 3000.
                File.WriteAllBytes(local, served.Take(served.Length / 3).ToArray());

                Button(form, "DownloadButton").PerformClick();
                await Ui.Until(() => Button(form, "PlayVideoButton").Enabled);

                // Both passes must end with exactly the served bytes: the rest appended in the
                // first, the whole file replacing the partial one in the second.
                Assert.Equal(served, File.ReadAllBytes(local));
                Assert.Contains("Видео амжилттай татагдлаа!", Dialogs.Messages);
                Assert.Equal("100.00%", Ui.Get<Label>(form, "MovieDownloadedLabel").Text);
                Assert.False(Button(form, "DownloadButton").Enabled);
                // Closed before the next pass, whose Open deletes and rewrites the same local
                // file.
                form.Close();
            }
        });

        /// <summary>
        /// A files host on a free loopback port that answers every request with the whole file.
        /// </summary>
        private static HttpListener WholeFileHost(byte[] file)
        {
            // Port 0 lets the system pick a free loopback port; the TcpListener is stopped before
            // HttpListener starts so the port is free for it.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/");
            port.Stop();
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    // Every request gets the full length and, for GET, the full body, whatever
                    // Range header it carries; HEAD gets only the length.
                    var context = await listener.GetContextAsync();
                    context.Response.ContentLength64 = file.Length;
                    if (context.Request.HttpMethod == "GET")
                    {
                        await context.Response.OutputStream.WriteAsync(file, 0, file.Length);
                    }
                    context.Response.Close();
                }
            });
            return listener;
        }

        [Fact]
        public Task Delete_RemovesTheDownloadedFilm() => Ui.Run(async () =>
        {
            var form = await Open("v2", downloaded: true);

            // The file and the message are asserted straight after the click, so deletion must
            // happen before the click handler first yields; only the button states are waited for.
            Button(form, "DeleteButton").PerformClick();

            Assert.False(File.Exists(Ui.Get<string>(form, "VideoPath")));
            Assert.Contains("Кино устлаа", Dialogs.Messages);
            await Ui.Until(() => Button(form, "DownloadButton").Enabled && !Button(form, "PlayVideoButton").Enabled);
        });

        [Fact]
        public Task FullPlay_SpendsOneCredit_AndPlaysTheFile() => Ui.Run(async () =>
        {
            var form = await Open("v3", downloaded: true);
            int credits = await Credits("v3");

            Button(form, "PlayVideoButton").PerformClick();
            var player = await Player();

            // Exactly one credit is spent by a full play.
            Assert.Equal(credits - 1, await Credits("v3"));
            // A full play of a downloaded film opens the local file, not a URL.
            Assert.Equal(Ui.Get<string>(form, "VideoPath"), player.VideoPath);
            Assert.False(player.IsSevenMinutes);
            player.Close();
            // The label must come to show the lowered count after the player window is closed.
            await Ui.Until(() => WatchCount(form) == $"{credits - 1} удаа үзэх боломжтой.");
        });

        [Fact]
        public Task Preview_SpendsNoCredit_AndStopsAtSevenMinutes() => Ui.Run(async () =>
        {
            var form = await Open("v1", downloaded: true);
            int credits = await Credits("v1");

            Button(form, "PlaySevenMinutesButton").PerformClick();
            var player = await Player();
            Assert.True(player.IsSevenMinutes);
            // Jumps to 1.5 seconds before seven minutes (420,000 − 1,500 = 418,500 ms), so
            // playback soon passes the limit and the player closes itself.
            Ui.Get<MediaPlayer>(player, "MediaPlayer").Time = (long)TimeSpan.FromMinutes(7).TotalMilliseconds - 1500;

            // Waits, with the longer limit given as the second argument, for the close that
            // VideoPlayerForm queues through BeginInvoke.
            await Ui.Until(() => player.IsDisposed, 10);
            Assert.True(Button(form, "PlaySevenMinutesButton").Enabled);
            // A preview spends no credit.
            Assert.Equal(credits, await Credits("v1"));
        });

        [Fact]
        public Task OnlinePlay_StreamsTheFileUrl() => Ui.Run(async () =>
        {
            var form = await Open("v3", downloaded: false);
            int credits = await Credits("v3");

            Button(form, "OnlinePlayButton").PerformClick();
            var player = await Player();
            // Online play streams the file URL on the server's files host instead of a local file.
            Assert.Equal(StandIn.Host + "/files/uulyn-zam.mp4", player.VideoPath);
            Assert.Equal(credits - 1, await Credits("v3"));
            player.Close();

            Button(form, "OnlineSevenMinutesPlayButton").PerformClick();
            player = await Player();
            Assert.True(player.IsSevenMinutes);
            // The online preview leaves the count where the full online play left it.
            Assert.Equal(credits - 1, await Credits("v3"));
        });

        [Fact]
        public Task NoCreditLeft_IsShown_AndFullPlayIsRefused() => Ui.Run(async () =>
        {
            var form = await Open("v2", downloaded: true);
            // u1 has no credit for v2, so the label shows the none-left text from the start.
            Assert.Equal("Танд үзэх эрх байхгүй байна!", WatchCount(form));

            Button(form, "PlayVideoButton").PerformClick();
            await Ui.Until(() => Dialogs.Messages.Contains("Танд үзэх эрэх байхгүй байна"));
            // No player window may open after the play is refused.
            Assert.False(Ui.Windows<VideoPlayerForm>().Any());
        });

        [Fact]
        public Task ReloadCredits_ShowsTheServersCount() => Ui.Run(async () =>
        {
            var form = await Open("v3", downloaded: false);
            // Spends a credit through the API behind the form's back, so the label only changes if
            // the reload button rereads the count.
            await VideosAPI.Watch("v3");

            Button(form, "ReloadWatchCountButton").PerformClick();
            int credits = await Credits("v3");
            await Ui.Until(() => WatchCount(form) == $"{credits} удаа үзэх боломжтой.");
        });

        [Fact]
        public Task PurchaseQRCode_IsForThisFilmAndUser_AndSavedAsPng() => Ui.Run(async () =>
        {
            var form = await Open("v1", downloaded: false);
            // The QR image is shown only after the QR record is fetched, so it is waited for
            // before saving.
            await Ui.Until(() => Ui.Get<PictureBox>(form, "QRPictureBox").Image != null);

            Button(form, "DownloadQRButton").PerformClick();

            using var generator = new QRCoder.QRCodeGenerator();
            // Rebuilds the expected code for record q1 with error level H at 20 pixels per module;
            // the saved file is then compared by brightness on a 10-pixel grid.
            using var data = generator.CreateQrCode("http://127.0.0.1:5173/purchase/q1", QRCoder.QRCodeGenerator.ECCLevel.H);
            using var expected = new Bitmap(new MemoryStream(new QRCoder.PngByteQRCode(data).GetGraphic(20)));
            // Saved under Dialogs.SaveFolder with the film's name and .png.
            using var saved = new Bitmap(Path.Combine(Dialogs.SaveFolder, "Хөх тэнгэр.png"));
            Assert.Equal(expected.Size, saved.Size);
            for (int x = 0; x < saved.Width; x += 10)
            {
                for (int y = 0; y < saved.Height; y += 10)
                {
                    Assert.Equal(expected.GetPixel(x, y).GetBrightness(), saved.GetPixel(x, y).GetBrightness());
                }
            }
        });

        [Fact]
        public Task PayingCustomers_ShowInTheGrid_AndExportToExcel() => Ui.Run(async () =>
        {
            var form = await Open("v1", downloaded: false);
            var grid = Ui.Get<DataGridView>(form, "CustomersDataGridView");
            await Ui.Until(() => grid.Rows.Count > 0);
            Button(form, "GetPaidCustomersButton").PerformClick();
            // The button is re-enabled when its reload finishes, which is the signal waited for.
            await Ui.Until(() => Button(form, "GetPaidCustomersButton").Enabled);

            // The unpaid invoice and the one without a customer are left out.
            Assert.Equal(new[] { "Нэр", "Утас", "Төрөл", "Үнэ", "Огноо" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Price comes through as a double and the date as the yyyy-MM-dd HH:mm text from
            // CreatedAtFormatted.
            Assert.Equal(new object[] { "Оюун", "88001122", "Гурван удаа", 12000.0, "2026-11-05 18:40" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(2, grid.Rows.Count);

            Button(form, "DownloadCustomersExcelButton").PerformClick();
            using var excel = new ExcelPackage(new FileInfo(Path.Combine(Dialogs.SaveFolder, "Хөх тэнгэр худалдан авсан үзэгчид.xlsx")));
            // The first sheet of the export is read.
            var sheet = excel.Workbook.Worksheets[1];
            Assert.Equal("Үнэ", sheet.Cells["D1"].Value);
            // Row 2 is the first customer under the header; the sixth column must be empty, so the
            // export has five columns.
            Assert.Equal(new object?[] { "Дорж", "99112233", "Нэг удаа", 5000.0, "2026-11-02 10:15", null }, Enumerable.Range(1, 6).Select(c => sheet.Cells[2, c].Value));
            // Row 4 is empty: the header and two customer rows, nothing more.
            Assert.Null(sheet.Cells[4, 1].Value);
        });
    }
}
