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
            // If you would like to use high DPI mode, set the HighDpiMode value to HighDPIMode.PerMonitorV2.
            // For more information, see https://aka.ms/winforms-highdpimode.
            Application.SetHighDpiMode(HighDpiMode.SystemAware);
        }
    }
}
