/*
 * Entry point and restart helper. Main shows the splash form, then hands it to the MDI main window
 * and runs the message loop. ZamknijIUruchomPonownie closes the main window, starts an executable
 * chosen by MF from the program folder, and ends the process.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Operacje;

namespace ZaldeVel
{
    class Program
    {
        /// <summary>
        /// Main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppContext.SetSwitch("Switch.System.Security.Cryptography.Xml.UseInsecureHashAlgorithms", true);
            AppContext.SetSwitch("Switch.System.Security.Cryptography.Pkcs.UseInsecureHashAlgorithms", true);

            fFlash Splash = new fFlash();
            Splash.Show();
            // Lets the splash paint before the main window's constructor starts its work.
            Application.DoEvents();

            Application.Run(new MDIGlowna(Splash));
        }

        internal static void ZamknijIUruchomPonownie()
        {
            // Set before Close so closing the window skips the archive prompt.
            mDanePodstawowe._MDI.wylaczPytanieOArchiwum = true;

            mDanePodstawowe._MDI.Close();

            string exe = "zaldevel.exe";
            if (mDanePodstawowe.MF == 1)
                exe = "fakturka.exe";
            else if (mDanePodstawowe.MF == 2)
                exe = "fakturypro.exe";

            System.Diagnostics.Process.Start(mDanePodstawowe.SciezkaDoProgramu() + "/" + exe);
            // Ends the current process at once with exit code 1 after the new instance is
            // launched.
            Environment.Exit(1);
        }
    }
}
