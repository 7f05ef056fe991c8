namespace VideoSecurityWindows.API.Models
{
    /// <summary>
    /// Reply shape for a film in the catalogue. ImageURL and FileURL are not in the reply:
    /// VideosAPI.List fills them in.
    /// </summary>
    class VideoModel
    {
        public string? _id { get; set; }
        public string? name { get; set; }
        public string? image { get; set; }
        public string? filename { get; set; }
        public ulong? size { get; set; }

        public string? ImageURL { get; set; }
        public string? FileURL { get; set; }
    }
}
