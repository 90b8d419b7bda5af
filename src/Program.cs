using System;
using System.Windows.Forms;

namespace quaviVio
{
    static class Program
    {
        /// <summary>
        /// The program starts with the MDI main window; the other windows open inside it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
