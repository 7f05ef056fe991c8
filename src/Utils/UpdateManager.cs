/*
 * Compares the server's latest version with this build. If the user agrees, it shows
 * DownloadUpdateForm and awaits its download, which exits the application on success.
 */
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text.Json;
using System.Threading.Tasks;
using VideoSecurityWindows.API;
using VideoSecurityWindows.API.Models;
using VideoSecurityWindows.Forms;

namespace VideoSecurityWindows.Utils
{
    static class UpdateManager
    {
        public static async Task CheckUpdate()
        {
            AppVersionModel? appVersion = await AppAPI.GetLatestAppVersion();

            string version = Helpers.GetApplicationVersion();

            // A missing response or a blank URL counts as a failed check and only shows an error.
            if(appVersion == null || string.IsNullOrWhiteSpace(appVersion.url))
            {
                MessageBox.Show("Шинэчлэл шалгах үед алдаа гарлаа!","Алдаа",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }

            // Exact string equality, so any difference, including a server version older than this
            // build, offers an update.
            if(appVersion.version == version)
            {
                return;
            }


            // Update available
            DialogResult rs = MessageBox.Show("Шинэ хувилбар гарсан байна. Татаж авах уу?","Шинэчлэл",MessageBoxButtons.YesNo,MessageBoxIcon.Information);

            if (rs == DialogResult.No)
            {
                return;
            }

            DownloadUpdateForm downloadUpdateForm = new DownloadUpdateForm()
            {
                DownloadAppUrl = appVersion.url,
                NewVersion = appVersion.version
            };

            downloadUpdateForm.Show();
            // The download is awaited after Show so the form is visible while it reports progress.
            await downloadUpdateForm.StartDownload();

        }
    }
}
