using System;
using System.IO;

namespace quaviVio.Managers
{
    public class DebugManager
    {
        /// <summary>
        /// The log folder is not created here; writing fails if the quaraTor Online folder under
        /// Documents does not exist.
        /// </summary>
        static string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\quaraTor Online\\iSlipOnline.log";

        /// <summary>
        /// Opens in append mode and closes after each line, so every entry is flushed at once at
        /// the cost of reopening the file.
        /// </summary>
        public static void WriteLine(string line)
        {
            using (StreamWriter writer = new StreamWriter(filePath, true))
            {
                writer.WriteLine(DateTime.Now.ToLongTimeString() + ": " + line);
            }
        }
    }
}
