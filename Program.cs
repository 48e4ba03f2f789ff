using System;
using System.Windows.Forms;

namespace RC
{
    static class Program
    {
        /// <summary>
        /// The main entry point of TORBENIA.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Under Mono a web-service call made on the UI thread otherwise hangs now and then.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain1());
        }
    }
}
