/*
 * Sets process-wide WinForms rendering defaults, which must happen before any window is created,
 * as Program.Main does.
 */
namespace VideoSecurityWindows
{
    internal static class ApplicationConfiguration
    {
        /// <summary>
        ///  Initializes the application configuration.
        /// </summary>
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
