/*
 * Two environment checks, each returning true at its first match. One queries WMI for a computer
 * model naming a known virtual machine product, and the other scans running process names for
 * recording tools.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace VideoSecurityWindows.Utils
{
    static class SecurityHelper
    {
        public static bool CheckIsVirtualMachine()
        {
            using (var searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem"))
            {
                foreach (var system in searcher.Get())
                {
                    Console.WriteLine("Model: {0}", system["Model"]);

                    // This is a case-sensitive substring match, and the model is written to the
                    // console for each system entry before it is checked.
                    if (system["Model"].ToString().Contains("VirtualBox"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public static bool CheckIsVideoRecordingSoftwareRunning()
        {
            Process[] processList = Process.GetProcesses();
            List<string> recordingSoftware = new List<string>()
            {
                "obs64", // OBS Studio (64)
                "obs32", // OBS Studio (32)
                "obs",   // OBS Studio
            };
            foreach (Process process in processList)
            {
                // An exact, case-sensitive comparison against names without the .exe extension.
                if (recordingSoftware.Contains(process.ProcessName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
