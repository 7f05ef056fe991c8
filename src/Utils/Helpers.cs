/*
 * Static utilities for version display, size formatting, a marker file, and two batch-script
 * launchers that let another process act on files after this application exits. Both launchers
 * write a script, start it hidden through the shell, then call Application.Exit. If that fails,
 * they show the error and the application keeps running.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace VideoSecurityWindows.Utils
{
    public static class Helpers
    {
        public static string GetApplicationVersion()
        {
            string versionWithPlus = Application.ProductVersion;
            // Drops build metadata after '+', so 1.4.2+abc123 becomes 1.4.2. UpdateManager
            // compares this result with the server version.
            int plusIndex = versionWithPlus.IndexOf('+');
            if (plusIndex < 0)
            {
                return versionWithPlus;
            }
            return versionWithPlus[0..plusIndex];
        }
        public static string GetFileSize(ulong sizeInBytes)
        {
            string[] sizeUnits = { "B", "KB", "MB", "GB", "TB" };
            double size = sizeInBytes;
            int unitIndex = 0;

            // Divides by 1024 until the value is below 1024 or the unit reaches TB: 1536 gives 1.5
            // KB, and 2^50 bytes stays at 1024 TB.
            while (size >= 1024 && unitIndex < sizeUnits.Length - 1)
            {
                size /= 1024;
                unitIndex++;
            }

            return $"{size:0.##} {sizeUnits[unitIndex]}";
        }
        public static void CheckOlderVersionCurrentFolder()
        {
            // If the assembly directory is null, the empty fallback makes the path relative to the
            // current directory.
            string fileTouch = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? "", "me.txt");
            if(!File.Exists(fileTouch))
            {
                File.WriteAllText(fileTouch, "");
            }
        }
        public static void DeleteSelf()
        {
            string startupPath = Application.StartupPath;
            string applicationNameWithExtension = Application.ProductName + ".exe";

            string uninstallFilePath = Path.Combine(startupPath, "Uninstall.bat");
            // The script pauses about one second with ping between delete attempts and loops until
            // the executable is gone, then deletes itself.
            string uninstallScriptContent = $@"@echo off
:loop
ping -n 2 127.0.0.1 > nul
del ""{applicationNameWithExtension}""
if Exist ""{applicationNameWithExtension}"" GOTO loop
del %0";

            try
            {
                File.WriteAllText(uninstallFilePath, uninstallScriptContent);

                Process process = new Process();
                process.StartInfo.FileName = uninstallFilePath;
                // The script deletes the executable by its bare name, so the working directory
                // must be the startup folder.
                process.StartInfo.WorkingDirectory = startupPath;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.UseShellExecute = true;
                process.Start();

                Application.Exit();
            }
            catch (Exception ex)
            {
                // İstisna olursa, hata mesajını bir kutucukta göster
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public static void CloseApplicationAndExecuteInstaller(string installerPath)
        {
            // Two ping pauses give the exiting application about two seconds before the installer
            // starts. The empty quoted argument is the window title that start expects before a
            // quoted path.
            string installerContent = $@"@echo off
ping -n 2 127.0.0.1 > nul
ping -n 2 127.0.0.1 > nul
start """" /b ""{installerPath}""
del %0";

            try
            {
                string installerFilePath = Path.Combine(Path.GetTempPath(), "tinstaller.bat");
                File.WriteAllText(installerFilePath, installerContent);

                Process process = new Process();
                process.StartInfo.FileName = installerFilePath;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.UseShellExecute = true;
                process.Start();

                Application.Exit();
            }
            catch (Exception ex)
            {
                // İstisna olursa, hata mesajını bir kutucukta göster
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
