using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Threading;


namespace Garlenor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The first argument names a board file to open at startup; any further arguments are
            // ignored.
            if(args.Length != 0)
                Algemeen.mStartupBordFile = args[0];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Mono's Windows Forms is not thread-safe: the splash is shown on this (UI) thread.
            DlgOpstarten lDlgOpstarten = new DlgOpstarten();
            lDlgOpstarten.Show();
            // No message loop runs yet, so Refresh forces the splash to paint before the main form
            // is built.
            lDlgOpstarten.Refresh();

            Application.Run(new MainformGarlenor());
        }
    }
}
