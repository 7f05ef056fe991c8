/*
 * Holds process-wide settings and the signed-in session, which other code reads and writes
 * directly.
 */
using VideoSecurityWindows.API.Models;

namespace VideoSecurityWindows.Utils
{
    static class GlobalConfigs
    {
        public static bool IsProduction { get; set; } = true;
        /// <summary>
        /// Static initializers run in order, so IsProduction is read here once, and changing it
        /// later does not change Host or PurchaseHost. An environment variable overrides either
        /// default.
        /// </summary>
        public static string Host { get; set; } = Environment.GetEnvironmentVariable("VIDEOSECURITY_HOST") ?? (IsProduction ? "https://admin.alsalia.example" : "http://localhost:7777");
        public static string PurchaseHost { get; set; } = Environment.GetEnvironmentVariable("VIDEOSECURITY_PURCHASE_HOST") ?? (IsProduction ? "https://purchase.alsalia.example" : "http://localhost:5173");
        public static string FilesHostBaseURL { get; set; } = Environment.GetEnvironmentVariable("VIDEOSECURITY_FILES_URL") ?? "https://files.alsalia.example/files";
        public static string AccessToken { get; set; } = "";
        public static UserModel User { get; set; } = new UserModel();
    }
}
