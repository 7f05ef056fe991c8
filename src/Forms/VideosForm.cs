using VideoSecurityWindows.API;
using VideoSecurityWindows.API.Models;

namespace VideoSecurityWindows.Forms
{
    public partial class VideosForm : Form
    {
        public VideosForm()
        {
            InitializeComponent();
        }

        private async void VideosForm_Load(object sender, EventArgs e)
        {
            var videos = await VideosAPI.List();
            if (videos == null)
            {
                MessageBox.Show("Кино жагсаалт татахад алдаа гарлаа!", "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (var video in videos)
            {
                VideosListView.Items.Add(new ListViewItem(video.name)
                {
                    Tag = video,
                    ImageIndex = await DownloadVideoImage(video)
                });
            }
        }

        /// <summary>
        /// Adds the film's picture to the image list and returns its index, or -1 (no picture)
        /// when it cannot be fetched.
        /// </summary>
        private async Task<int> DownloadVideoImage(VideoModel video)
        {
            using HttpClient client = new HttpClient();
            try
            {
                var bytes = await client.GetByteArrayAsync(video.ImageURL);
                using (var ms = new MemoryStream(bytes))
                {
                    VideosImageList.Images.Add(Image.FromStream(ms));
                }
                return VideosImageList.Images.Count - 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        private void VideosListView_ItemActivate(object sender, EventArgs e)
        {
            // Each film opens in a window of its own; several may be open at once.
            foreach (ListViewItem item in VideosListView.SelectedItems)
            {
                VideoDetailForm videoDetailForm = new() { Video = (VideoModel)item.Tag };
                videoDetailForm.Show();
            }
        }

        private void VideosForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // LoginForm stays hidden behind this window as the program's main form, so closing the
            // catalogue ends the program.
            Application.Exit();
        }
    }
}
