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
            if(args.Length != 0)
                Algemeen.mStartupBordFile = args[0];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Thread t = new Thread(new ThreadStart(SplashThread));
            t.IsBackground = true;
            t.Name = "DlgOpstarten";
            t.Priority = ThreadPriority.Highest;
            t.Start();

            Application.Run(new MainformGarlenor());
        }
        private static void SplashThread()
        {
            Application.Run(new DlgOpstarten());
        }
    }
}
