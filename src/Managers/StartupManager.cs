/*
 * Copies Startup.lnk from the application folder into the user's Startup folder when the
 * run-on-startup setting is on, and removes that shortcut when it is off. Any exception is
 * swallowed, so failures leave no trace.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace quaviVio.Managers
{
    public class StartupManager
    {
        public static void UpdateStartup()
        {
            try
            {
                string startupFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\quaraTor Online.lnk";

                if (Properties.Settings.Default.SettingRunOnStartup)
                    File.Copy(Application.StartupPath + "\\Startup.lnk", startupFilePath, true);
                else if (File.Exists(startupFilePath))
                    File.Delete(startupFilePath);
            }catch { }
        }
    }

}
