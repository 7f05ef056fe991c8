/*
 * Downloads an installer from a URL set on the form into the temp folder, shows progress while it
 * does, then hands the file to Helpers to launch after the application exits. Callers set
 * DownloadAppUrl and NewVersion, show the form, then await StartDownload. The form never starts
 * the download itself. Errors are reported in message boxes and leave the application running.
 */
using System;
using System.Net.Http;
using System.Net.Sockets;
using System.IO;
using VideoSecurityWindows.Utils;


namespace VideoSecurityWindows.Forms
{
    public partial class DownloadUpdateForm : Form
    {
        public string? DownloadAppUrl {get;set;}
        public string? NewVersion { get; set; }
        public DownloadUpdateForm()
        {
            InitializeComponent();
        }
        public async Task StartDownload()
        {
            if(DownloadAppUrl == null)
            {
                MessageBox.Show("Татах хаяг байхгүй байна","Алдаа",MessageBoxButtons.OK,MessageBoxIcon.Error);
                Close();
                return;
            }
            
            using (HttpClient httpClient = new HttpClient())
            {
                try
                {
                    // The version goes into the file name, with the fixed NONE marker when it is
                    // missing, so repeated downloads of one version overwrite the same temp file.
                    string installerFilePath = Path.Combine(Path.GetTempPath(), "AlsaLia_V" + (NewVersion ?? "NONE") + ".exe");

                    // Headers-only completion returns as soon as the headers arrive, so the body
                    // can be streamed in chunks with progress instead of being buffered whole.
                    HttpResponseMessage response = await httpClient.GetAsync(DownloadAppUrl, HttpCompletionOption.ResponseHeadersRead);

                    if (response.IsSuccessStatusCode)
                    {
                        StatusLabel.Text = "Татаж байна...";
                        using (FileStream fileStream = System.IO.File.Create(installerFilePath))
                        using (Stream stream = await response.Content.ReadAsStreamAsync())
                        {
                            byte[] buffer = new byte[8192];
                            long totalBytesRead = 0;
                            // Without a Content-Length header the total is -1, and the loop below
                            // still writes the file but skips all progress updates.
                            long totalBytes = response.Content.Headers.ContentLength ?? -1;
                            int bytesRead;

                            while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                await fileStream.WriteAsync(buffer, 0, bytesRead);
                                if (totalBytes > 0)
                                {
                                    totalBytesRead += bytesRead;
                                    // Example: 4,000,000 of 10,000,000 bytes gives 40.00% on the
                                    // label and 40 on the bar.
                                    double percentageDone = ((double)totalBytesRead * 100) / totalBytes;
                                    DownloadLabel.Text = $"{percentageDone:F2}%";
                                    DownloadProgressBar.Value = (int)percentageDone;
                                }
                            }
                        }
                        // This runs after both streams are disposed, so the installer file is
                        // fully written and closed before the launcher script starts it.
                        Helpers.CloseApplicationAndExecuteInstaller(installerFilePath);
                    }
                    else
                    {
                        MessageBox.Show($"Татаж авах үед алдаа гарлаа: {response.StatusCode} - {response.ReasonPhrase}", "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Алдаа гарлаа: " + ex.Message, "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
