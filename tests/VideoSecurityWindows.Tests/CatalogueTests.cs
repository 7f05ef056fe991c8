/*
 * Signs in through StandIn, opens the catalogue window and waits until its list holds three films,
 * then checks their names and pictures and activates the second item to open its detail window.
 */
using VideoSecurityWindows.Forms;

namespace VideoSecurityWindows.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public Task Catalogue_ListsTheFilms_AndOpensOne() => Ui.Run(async () =>
        {
            await StandIn.SignIn();
            var videos = new VideosForm();
            videos.Show();
            var list = Ui.Get<ListView>(videos, "VideosListView");
            await Ui.Until(() => list.Items.Count == 3);

            Assert.Equal(new[] { "Хөх тэнгэр", "Талын салхи", "Уулын зам" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Each item's ImageIndex must point at an image in the list, so every picture download
            // must have succeeded rather than returned -1.
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.NotNull(list.LargeImageList.Images[i.ImageIndex]));

            list.Items[1].Selected = true;
            Ui.Call(videos, "VideosListView_ItemActivate", list, EventArgs.Empty);
            var detail = Ui.Windows<VideoDetailForm>().Single();
            Assert.Equal("v2", detail.Video._id);
            Assert.Equal("Талын салхи", Ui.Get<Label>(detail, "VideoNameLabel").Text);
        });
    }
}
