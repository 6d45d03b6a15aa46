/*
 * Starts the updater with the installed version and the update URL, then runs UpdaterForm with
 * them. The two values come from the command line when at least two arguments are given, and
 * otherwise from the first two lines of uu.ini in the working directory.
 */
using System;
using System.Windows.Forms;

namespace UniversalUpdater
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Version InstalledVersion;
            string AppUpdateUrl;
            bool Silent = false;

            if (args.Length > 1)
            {
                InstalledVersion = new Version(args[0]);
                AppUpdateUrl = args[1];
                // Silent mode needs exactly three arguments and a third one of exactly "s"; any
                // other third value, or a fourth argument, leaves it off.
                if (args.Length == 3)
                {
                    if (args[2] == "s")
                    {
                        Silent = true;
                    }
                }
            }
            else
            {
                // A single argument is ignored and also lands here, so it falls back to uu.ini.
                if (System.IO.File.Exists("uu.ini"))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader("uu.ini"))
                    {
                        // A malformed version line throws, and so does an empty file, because
                        // ReadLine then returns null.
                        InstalledVersion = new Version(sr.ReadLine());
                        AppUpdateUrl = sr.ReadLine();
                    }
                }
                else
                {
                    MessageBox.Show("Params neither uu.ini file NOT found!");
                    return;
                }
            }

            Application.Run(new UpdaterForm(InstalledVersion, AppUpdateUrl, Silent));
        }
    }
}
