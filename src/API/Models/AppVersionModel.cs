/*
 * Plain data holder pairing a version string with a URL string.
 */
namespace VideoSecurityWindows.API.Models
{
    class AppVersionModel
    {
        public string version { get; set; }
        public string url { get; set; }
    }
}
