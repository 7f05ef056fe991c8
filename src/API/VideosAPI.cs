/*
 * Wraps the video endpoints: List fetches all videos and fills each entry's image and file URLs
 * from the files host, while Watch and GetWatchCount call per-video paths.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using VideoSecurityWindows.API.Models;
using VideoSecurityWindows.Utils;

namespace VideoSecurityWindows.API
{
    internal static class VideosAPI
    {
        public static async Task<List<VideoModel>> List()
        {
            var list = await Request.Get<List<VideoModel>>("/api/v1/videos");

            // A null result is returned as is, so callers must handle null.
            if (list == null)
            {
                return null;
            }

            foreach (var item in list)
            {
                // Blank or whitespace-only image names get a fixed placeholder picture instead of
                // a files-host URL.
                if (string.IsNullOrWhiteSpace(item.image))
                {
                    item.ImageURL = "https://www.gmt-sales.com/wp-content/uploads/2015/10/no-image-found.jpg";
                }
                else
                {
                    item.ImageURL = GlobalConfigs.FilesHostBaseURL + "/" + item.image;
                }

                // FileURL stays unset when filename is null, but an empty filename still gets a
                // files-host URL.
                if (item.filename != null)
                {
                    item.FileURL = GlobalConfigs.FilesHostBaseURL + "/" + item.filename;
                }
            }

            return list;
        }

        public static async Task<MessageModel> Watch(string videoId)
        {
            return await Request.Get<MessageModel>("/api/v1/videos/" + videoId + "/watch");
        }

        public static async Task<ValueModel<int>> GetWatchCount(string videoId)
        {
            return await Request.Get<ValueModel<int>>("/api/v1/videos/" + videoId + "/watch-count");
        }
    }
}
