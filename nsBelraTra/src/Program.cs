using System;
using System.Windows.Forms;

namespace nsBelraTra
{
    static class Program
    {
        /// <summary>
        /// The main window reads the command line itself (Environment.GetCommandLineArgs), so Main
        /// takes no arguments.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MDIFormMain());
        }
    }
}
