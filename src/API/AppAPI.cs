/*
 * Asks the server for the latest app version; Request.Get gives null on any failure.
 */
using VideoSecurityWindows.API.Models;

namespace VideoSecurityWindows.API
{
    internal static class AppAPI
    {
        public static async Task<AppVersionModel?> GetLatestAppVersion()
        {
            return await Request.Get<AppVersionModel>("/api/v1/app-versions/latest");
        }
    }
}
