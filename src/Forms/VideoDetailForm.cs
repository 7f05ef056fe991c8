/*
 * Shows one video and lets the user download it to a local folder, play it from disk or from its
 * URL (full or seven-minute), delete the local copy, check the remaining watch count, and see a
 * purchase QR code with the list of paid customers. Load runs Initialize first because it sets
 * VideoPath, which the download, play, delete and completeness checks all read. After a download,
 * a delete or a failed check, ReloadButtonsEnabledOrDisabled compares the local file size with the
 * server's size to decide which buttons are enabled. GetQRCountDistrict stores QRCountDistrict,
 * which GetPaidCustomersList needs, and the customer list it fills in Invoices is both the grid's
 * data source and the source of the Excel export.
 */
using System.Net;
using VideoSecurityWindows.API;
using VideoSecurityWindows.API.Models;
using VideoSecurityWindows.Forms.Models;
using VideoSecurityWindows.Utils;

namespace VideoSecurityWindows.Forms
{
    public partial class VideoDetailForm : Form
    {
        /// <summary>
        /// Load reads this right away, so the caller must assign it before the form is shown.
        /// </summary>
        internal VideoModel Video { get; set; } = new VideoModel();
        
        /// <summary>
        /// Folder under the user's temp directory that holds downloaded videos;
        /// CheckVideosFolderExistsOrCreate creates it during Load.
        /// </summary>
        private string VideosPath { get; set; } = Path.Combine(Path.GetTempPath(), "uptiwf5n.vak");

        /// <summary>
        /// Stays empty until Initialize joins VideosPath with the video's filename; every local
        /// file operation uses this path.
        /// </summary>
        private string VideoPath { get; set; } = "";

        /// <summary>
        /// Open only while DownloadVideoWithResume is writing; null means no download holds the
        /// file.
        /// </summary>
        private FileStream? VideoFileStream { get; set;}

        /// <summary>
        /// Set by GetQRCountDistrict; GetPaidCustomersList returns without doing anything while
        /// this or its _id is null.
        /// </summary>
        private QRCountDistrictModel? QRCountDistrict { get; set; }

        /// <summary>
        /// Filled by GetPaidCustomersList and read by both the grid binding and
        /// DownloadCustomersExcel, so the export always matches the last loaded list.
        /// </summary>
        public List<InvoiceDataGridItemModel> Invoices { get; set; } = [];

        public VideoDetailForm()
        {
            InitializeComponent();
        }

        //
        // Plays
        //

        private void PlaySevenMinutesVideo()
        {
            // The seven-minute preview skips VideoPlayConfirm, so it makes no Watch call and
            // leaves the watch count unchanged.
            PlaySevenMinutesButton.Enabled = false;
            // Delete stays disabled while the player has the local file open, and the FormClosed
            // handler turns it back on.
            DeleteButton.Enabled = false;

            VideoPlayerForm videoPlayerForm = new()
            {
                VideoPath = VideoPath,
                IsSevenMinutes = true
            };
            videoPlayerForm.Show();
            videoPlayerForm.FormClosed += (sender, e) =>
            {
                PlaySevenMinutesButton.Enabled = true;
                DeleteButton.Enabled = true;
            };
        }


        private async Task<bool> VideoPlayConfirm()
        {
            // A No answer stops here before any server call, so declining costs nothing.
            if (MessageBox.Show("Та үзэх дээ итгэлтэй байна уу?\nТаны үзэх тоо хасагдах болно!", "Анхааруулга",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }

            if (Video._id == null)
            {
                MessageBox.Show("Кино ID байхгүй байна!", "Алдаа");
                return false;
            }
            // Playback goes ahead only if the server's Watch reply has message "OK"; a null reply
            // or any other message blocks it.
            var result = await VideosAPI.Watch(Video._id);
            if (result == null || result.message != "OK")
            {
                MessageBox.Show("Танд үзэх эрэх байхгүй байна", "Алдаа");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both local and online full playback go through VideoPlayConfirm, so the Watch call
        /// happens before the player opens.
        /// </summary>
        private async Task PlayVideo()
        {
            if (!await VideoPlayConfirm())
            {
                return;
            }

            PlayVideoButton.Enabled = false;
            DeleteButton.Enabled = false;

            VideoPlayerForm videoPlayerForm = new() { VideoPath = VideoPath };
            videoPlayerForm.Show();
            videoPlayerForm.FormClosed += (sender, e) =>
            {
                PlayVideoButton.Enabled = true;
                DeleteButton.Enabled = true;
                // Reloads the label after the player closes so it shows the count that follows the
                // Watch call made before playback.
                RefreshWatchCountLabel();
            };
        }

        //
        // Downloaded Videos Folder Operations
        //

        private void CheckVideosFolderExistsOrCreate()
        {
            if (!Directory.Exists(VideosPath))
            {
                Directory.CreateDirectory(VideosPath);
            }
        }

        /// <summary>
        /// Shared by the download's finally block and FormClosing; setting the field back to null
        /// means a second call does nothing.
        /// </summary>
        private void CloseVideoFileStream()
        {
            if (VideoFileStream != null)
            {
                try
                {
                    VideoFileStream.Close();
                    VideoFileStream.Dispose();
                    VideoFileStream = null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Файлыг хаах үед алдаа гарлаа: " + ex.Message, "Алдаа");
                }
            }
        }

        /// <summary>
        /// Resumes a partial download by asking the server for the bytes after those already on
        /// disk, then appends them to the same file.
        /// </summary>
        private async Task DownloadVideoWithResume()
        {
            using HttpClient httpClient = new();
            // Starts at the size of any partial file, which is the resume offset, and grows as
            // chunks are written.
            long totalBytesRead = 0;
            long totalBytes = -1;

            if (File.Exists(VideoPath))
            {
                var fileInfo = new FileInfo(VideoPath);
                totalBytesRead = fileInfo.Length;
            }

            // An open-ended range from the current offset; with no file on disk it starts at 0 and
            // asks for the whole file.
            httpClient.DefaultRequestHeaders.Range =
                new System.Net.Http.Headers.RangeHeaderValue(totalBytesRead, null);

            try
            {
                using HttpResponseMessage response =
                    await httpClient.GetAsync(Video.FileURL, HttpCompletionOption.ResponseHeadersRead);

                if (response.StatusCode == HttpStatusCode.OK ||
                    response.StatusCode == HttpStatusCode.PartialContent)
                {
                    // A 200 answer ignored the range and carries the whole file, which replaces
                    // the bytes on disk.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        totalBytesRead = 0;
                    }

                    // Expected final size is the bytes still to come plus what is already on disk.
                    // For example, 40 MB on disk and a Content-Length of 60 MB gives 100 MB. If
                    // the length header is absent, the size is unknown (-1).
                    totalBytes = response.Content.Headers.ContentLength + totalBytesRead ?? -1;

                    // Append mode writes after the bytes already on disk, which keeps the resume
                    // offset consistent; a download from byte 0 creates the file anew. With
                    // FileShare.None, other opens of this file fail while the download holds it.
                    VideoFileStream = new(VideoPath, totalBytesRead == 0 ? FileMode.Create : FileMode.Append, FileAccess.Write, FileShare.None);

                    using Stream stream = await response.Content.ReadAsStreamAsync();
                    // Copies the response body in 64 KB chunks; the loop ends when ReadAsync
                    // returns 0 at the end of the body.
                    byte[] buffer = new byte[65536];
                    int bytesRead;

                    while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        try
                        {
                            await VideoFileStream.WriteAsync(buffer, 0, bytesRead);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Файл бичих үед алдаа гарлаа: " + ex.Message, "Алдаа");
                            // Returning here still runs the finally block, which closes the
                            // stream, and the bytes already written stay on disk for the next
                            // resume.
                            return;
                        }

                        totalBytesRead += bytesRead;

                        // This guard skips the progress when the size is unknown. For example,
                        // 50 MB read of 200 MB shows 25.00%.
                        if (totalBytes > 0)
                        {
                            var percent = (totalBytesRead * 100.0) / totalBytes;
                            // The progress bar keeps its default range of 0 to 100, and the cast
                            // truncates, so 25.7% shows as 25.
                            MovieProgressBar.Value = (int)percent;
                            MovieDownloadedLabel.Text = $"{percent:F2}%";
                        }
                    }

                    MessageBox.Show("Видео амжилттай татагдлаа!", "Амжилт", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Checks the finished file against the server size before enabling play and
                    // delete, instead of trusting that the loop completed.
                    ReloadButtonsEnabledOrDisabled();
                }
                else
                {
                    // Any status other than 200 or 206, including a refused range, is shown and
                    // nothing is written.
                    MessageBox.Show($"Файлыг татаж чадсангүй: {response.StatusCode}", "Алдаа");
                }
            }
            catch (Exception ex)
            {
                // Network and stream errors land here; the partial file stays on disk, so the next
                // download resumes from its length.
                MessageBox.Show(ex.Message, "Алдаа");
            }
            finally
            {
                // Runs on every exit path and releases the FileShare.None lock so the player and
                // File.Delete can open the file.
                CloseVideoFileStream();
            }
        }

        private void HideVideoFile()
        {
            if (File.Exists(VideoPath))
            {
                FileAttributes attributes = File.GetAttributes(VideoPath);
                attributes |= FileAttributes.Hidden;
                File.SetAttributes(VideoPath, attributes);
            }
            else
            {
                MessageBox.Show("Кино олдсонгүй", "Анхааруулга", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The local copy counts as complete only when its length equals the Content-Length from a
        /// HEAD request, so 40 MB on disk against 100 MB on the server returns false.
        /// </summary>
        private async Task<bool> IsVideoDownloadedAsync()
        {
            // If the file is missing, the early return skips the finally block below; the caller's
            // false branch enables the download button again.
            DownloadButton.Enabled = false;
            if (!File.Exists(VideoPath))
            {
                return false;
            }

            using HttpClient httpClient = new HttpClient();
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Head, Video.FileURL);
                var response = await httpClient.SendAsync(request);

                // Every failure, including a missing length header, returns false, which leaves
                // only the download button available.
                if (!response.IsSuccessStatusCode)
                {
                    MessageBox.Show("Серверээс файлын мэдээлэл авах үед алдаа гарлаа.", "Алдаа");
                    return false;
                }

                long serverFileSize = response.Content.Headers.ContentLength ?? -1;
                if (serverFileSize == -1)
                {
                    MessageBox.Show("Сервер дээрх файлын хэмжээ олдсонгүй.", "Алдаа");
                    return false;
                }

                var fileInfo = new FileInfo(VideoPath);
                return fileInfo.Length == serverFileSize;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Файлын мэдээлэл шалгах үед алдаа гарлаа: " + ex.Message, "Алдаа");
                return false;
            }
            finally
            {
                DownloadButton.Enabled = true;
            }
        }

        /// <summary>
        /// Not awaited by its callers, so the buttons change only after the HEAD request finishes.
        /// A complete file enables play and delete, and anything else enables only download.
        /// </summary>
        private async void ReloadButtonsEnabledOrDisabled()
        {
            bool isDownloaded = await IsVideoDownloadedAsync();
            if (isDownloaded)
            {
                PlayVideoButton.Enabled = true;
                PlaySevenMinutesButton.Enabled = true;
                DownloadButton.Enabled = false;
                DeleteButton.Enabled = true;
            }
            else
            {
                PlayVideoButton.Enabled = false;
                PlaySevenMinutesButton.Enabled = false;
                DeleteButton.Enabled = false;
                DownloadButton.Enabled = true;
            }
        }

        private void DeleteVideoFile()
        {
            // Stays disabled if the file is missing; on success ReloadButtonsEnabledOrDisabled
            // sets the buttons again, and only a No answer turns delete back on here.
            DeleteButton.Enabled = false;
            if (!File.Exists(VideoPath))
            {
                MessageBox.Show("Кино олдсонгүй", "Анхааруулга");
                return;
            }

            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Анхааруулга",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                DeleteButton.Enabled = true;
                return;
            }

            try
            {
                File.Delete(VideoPath);
                MessageBox.Show("Кино устлаа", "Мэдээлэл", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // With the file gone, the size check returns false, which enables download and
                // disables play and delete.
                ReloadButtonsEnabledOrDisabled();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Кино устгахад алдаа гарлаа: " + ex.Message, "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //
        // Online Video
        //

        private async Task PlayOnlineVideo()
        {
            // The online player gets Video.FileURL as its path, so it reads the stream from the
            // URL and the local file is never touched.
            if (!await VideoPlayConfirm())
            {
                return;
            }

            // Only this button is disabled; delete is left alone because online playback uses no
            // local file.
            OnlinePlayButton.Enabled = false;

            VideoPlayerForm videoPlayerForm = new() { VideoPath = Video.FileURL };
            videoPlayerForm.FormClosed += (sender, e) =>
            {
                OnlinePlayButton.Enabled = true;
                RefreshWatchCountLabel();
            };
            videoPlayerForm.Show();
        }

        /// <summary>
        /// Like the local preview, this skips VideoPlayConfirm and makes no Watch call.
        /// </summary>
        private void PlayOnlineSevenMinutesVideo()
        {
            OnlineSevenMinutesPlayButton.Enabled = false;

            VideoPlayerForm videoPlayerForm = new() { VideoPath = Video.FileURL, IsSevenMinutes = true };
            videoPlayerForm.FormClosed += (sender, e) =>
            {
                OnlineSevenMinutesPlayButton.Enabled = true;
            };
            videoPlayerForm.Show();
        }

        //
        // Watch Count
        //

        private async void RefreshWatchCountLabel()
        {
            // Disabled while the request runs, and every exit path below turns it back on, so
            // repeated clicks cannot overlap.
            ReloadWatchCountButton.Enabled = false;
            WatchCountLabel.Text = "Уншиж байна түр хүлээн үү.";
            if (Video._id == null)
            {
                WatchCountLabel.Text = "Кино ID байхгүй байна!";
                ReloadWatchCountButton.Enabled = true;
                return;
            }
            // A null result means the count could not be read, which is shown differently from a
            // count of zero.
            var result = await VideosAPI.GetWatchCount(Video._id);
            if (result == null)
            {
                WatchCountLabel.Text = "Алдаа гарлаа!";
                ReloadWatchCountButton.Enabled = true;
                return;
            }

            // Zero gets its own message; any other value is shown as the number of views left.
            if (result.value == 0)
            {
                WatchCountLabel.Text = "Танд үзэх эрх байхгүй байна!";
            }
            else
            {
                WatchCountLabel.Text = $"{result.value} удаа үзэх боломжтой.";
            }
            ReloadWatchCountButton.Enabled = true;
        }

        //
        // Watch Count End
        //

        //
        // Customers
        //

        private async void GetQRCountDistrict()
        {
            // Needs both the video id and the signed-in user id; if either is missing, the QR code
            // and the customer list both stay empty.
            if (Video._id == null || GlobalConfigs.User._id == null)
            {
                return;
            }
            
            QRCountDistrict = await QRCountDistrictsAPI.FindByVideoAndUser(Video._id, GlobalConfigs.User._id);
            if (QRCountDistrict == null)
            {
                MessageBox.Show("QR код олдсонгүй", "Анхааруулга");
                return;
            }

            // The QR code encodes PurchaseHost + "/purchase/" + the record id.
            var url = GlobalConfigs.PurchaseHost + "/purchase/" + QRCountDistrict._id;
            // 1. Create QR code data
            using var qrGenerator = new QRCoder.QRCodeGenerator();
            // ECC level H is the highest QR error-correction level, so the code still scans with
            // part of it damaged.
            using var qrCodeData = qrGenerator.CreateQrCode(url, QRCoder.QRCodeGenerator.ECCLevel.H);
            using var qrCode = new QRCoder.PngByteQRCode(qrCodeData);
            var qrBytes = qrCode.GetGraphic(20); // 20 = pixel size per module
            // 2. Load into PictureBox
            using var ms = new MemoryStream(qrBytes);
            QRPictureBox.Image = Image.FromStream(ms);
            // Called only after QRCountDistrict is set, because the customer lookup uses its id.
            GetPaidCustomersList();
        }

        private async void GetPaidCustomersList()
        {
            // Does nothing until GetQRCountDistrict has loaded the record, so the reload button
            // has no effect before then.
            if (QRCountDistrict == null || QRCountDistrict._id == null)
            {
                return;
            }

            GetPaidCustomersButton.Enabled = false;
            var invoices = await QRCountDistrictsAPI.PaidInvoices(QRCountDistrict._id);
            // A null reply keeps the previous list and grid as they are and only turns the button
            // back on.
            if (invoices == null)
            {
                GetPaidCustomersButton.Enabled = true;
                return;  
            }
            // Clearing first means a reload replaces the rows rather than adding duplicates.
            Invoices.Clear();
            foreach (var invoice in invoices)
            {
                // Invoices without a customer are skipped, so the grid and export show only rows
                // that have a name and phone.
                if (invoice.customer == null)
                {
                    continue;
                }
                Invoices.Add(new InvoiceDataGridItemModel
                {
                    CustomerName = invoice.customer.name,
                    Phone = invoice.customer.phone,
                    PriceName = invoice.price_name,
                    Price = invoice.price ?? 0,
                    CreatedAt = invoice.created_at
                });

            }
            CustomersDataGridView.AutoGenerateColumns = false;
            CustomersDataGridView.DataSource = Invoices;
            CustomersDataGridView.Columns.Clear();

            // Manually define columns
            var columnName = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "CustomerName",
                HeaderText = "Нэр"
            };

            var columnPhone = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Phone",
                HeaderText = "Утас"
            };

            var columnPriceName = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "PriceName",
                HeaderText = "Төрөл"
            };

            var columnPriceValue = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Price",
                HeaderText = "Үнэ"
            };

            var columnCreatedAt = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "CreatedAtFormatted", // formatted string
                HeaderText = "Огноо"
            };

            // Add to DataGridView
            CustomersDataGridView.Columns.Add(columnName);
            CustomersDataGridView.Columns.Add(columnPhone);
            CustomersDataGridView.Columns.Add(columnPriceName);
            CustomersDataGridView.Columns.Add(columnPriceValue);
            CustomersDataGridView.Columns.Add(columnCreatedAt);
            GetPaidCustomersButton.Enabled = true;
        }

        //
        // End Customers
        //

        //
        // Component
        //

        private void Initialize()
        {
            // The title, labels and size are set before the filename check, so they are already
            // filled in if the form closes.
            this.Text = Video.name;
            VideoNameLabel.Text = Video.name;
            // A missing size is passed as 0.
            VideoSizeLabel.Text = Helpers.GetFileSize(Video.size ?? 0);
            MovieDownloadedLabel.Text = "";

            // Without a filename there is no local path, so the form closes and VideoPath stays
            // empty.
            if (Video.filename == null)
            {
                MessageBox.Show("Кино олдсонгүй", "Анхааруулга");
                this.Close();
                return;
            }
            
            VideoPath = Path.Combine(VideosPath, Video.filename); 
        }

        private void VideoDetail_Load(object sender, EventArgs e)
        {
            // Must run first because the button check, playback and the download all read the
            // VideoPath it sets.
            Initialize();
            // Starts the size check without waiting; the other load steps run while it waits for
            // the server.
            ReloadButtonsEnabledOrDisabled();
            CheckVideosFolderExistsOrCreate();
            RefreshWatchCountLabel();
            // Discarding the task lets the cover image load in the background; its errors are
            // shown inside the method.
            _ = DownloadVideoPictureBoxImage();
            // Loads the QR code and then the paid customer list, in that order.
            GetQRCountDistrict();
        }

        private async Task DownloadVideoPictureBoxImage()
        {
            using HttpClient client = new HttpClient();

            try
            {
                var bytes = await client.GetByteArrayAsync(Video.ImageURL);
                using (var ms = new MemoryStream(bytes))
                {
                    VideoPictureBox.Image = Image.FromStream(ms);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Алдаа гарлаа: " + ex.Message);
            }
        }

        private void SaveQRPictureBoxImage()
        {
            // Nothing can be saved until GetQRCountDistrict has drawn a QR code.
            if (QRPictureBox.Image == null)
            {
                MessageBox.Show("QR код олдсонгүй", "Анхааруулга");
                return;
            }
            // The suggested file name is the video name with a .png extension.
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "PNG файл|*.png",
                Title = "QR код хадгалах",
                FileName = this.Video.name + ".png"
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                QRPictureBox.Image.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        private void DownloadCustomersExcel()
        {
            // Exports the list as last loaded; an empty list shows a warning and writes no file.
            if (Invoices.Count == 0)
            {
                MessageBox.Show("Таны худалдан авсан хэрэглэгчид олдсонгүй", "Анхааруулга");
                return;
            }
            
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Excel файл|*.xlsx",
                Title = "Худалдан авсан хэрэглэгчид хадгалах",
                FileName = Video.name + " худалдан авсан үзэгчид.xlsx"
            };
            
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (var package = new OfficeOpenXml.ExcelPackage())
                {
                    // EPPlus cells are 1-based, so row 1 holds the headers A to E and columns 1 to
                    // 5 match them.
                    var worksheet = package.Workbook.Worksheets.Add("Худалдан авсан хэрэглэгчид");

                    // Write headers
                    worksheet.Cells["A1"].Value = "Нэр";
                    worksheet.Cells["B1"].Value = "Утас";
                    worksheet.Cells["C1"].Value = "Төрөл";
                    worksheet.Cells["D1"].Value = "Үнэ";
                    worksheet.Cells["E1"].Value = "Огноо";

                    // Write data
                    for (int i = 0; i < Invoices.Count; i++)
                    {
                        // Data starts at row 2, below the headers, so the first invoice (i = 0)
                        // goes to row 2 and the third (i = 2) to row 4.
                        worksheet.Cells[i + 2, 1].Value = Invoices[i].CustomerName;
                        worksheet.Cells[i + 2, 2].Value = Invoices[i].Phone;
                        worksheet.Cells[i + 2, 3].Value = Invoices[i].PriceName;
                        worksheet.Cells[i + 2, 4].Value = Invoices[i].Price;
                        worksheet.Cells[i + 2, 5].Value = Invoices[i].CreatedAtFormatted;
                    }

                    // Save the Excel file
                    package.SaveAs(new FileInfo(saveFileDialog.FileName));
                }
            }
        }
        #region Events

        //
        // Events
        //

        private async void PlayMovieButton_Click(object sender, EventArgs e)
        {
            await PlayVideo();
        }

        private void PlaySevenMinutesButton_Click(object sender, EventArgs e)
        {
            PlaySevenMinutesVideo();
        }

        private void DownloadButton_Click(object sender, EventArgs e)
        {
            // The task is not awaited, so the form stays responsive during the download; errors
            // are reported inside DownloadVideoWithResume.
            _ = DownloadVideoWithResume();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            DeleteVideoFile();
        }

        private void OnlinePlayButton_Click(object sender, EventArgs e)
        {
            // The task is not awaited; confirmation and server errors are shown inside
            // PlayOnlineVideo.
            _ = PlayOnlineVideo();
        }

        private void OnlineSevenMinutesPlayButton_Click(object sender, EventArgs e)
        {
            PlayOnlineSevenMinutesVideo();
        }

        private void DownloadQRButton_Click(object sender, EventArgs e)
        {
            SaveQRPictureBoxImage();
        }

        private void GetPaidCustomersButton_Click(object sender, EventArgs e)
        {
            GetPaidCustomersList();
        }

        private void DownloadCustomersExcelButton_Click(object sender, EventArgs e)
        {
            DownloadCustomersExcel();
        }
        #endregion

        private void VideoDetailForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the stream if a download is still writing, which releases the lock on the
            // partial file; the bytes already written stay for a later resume.
            CloseVideoFileStream();
        }

        private void ReloadWatchCountButton_Click(object sender, EventArgs e)
        {
            RefreshWatchCountLabel();
        }
    }
}
