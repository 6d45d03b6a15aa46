/*
 * Entry point: it sets up rendering and the saved language, checks the registry for the required
 * runtime, and then allows only one running copy before it shows the main form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ISIM
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The language is loaded first so the runtime error message appears translated.
            Global.LangManager.SetLangFromFile();

            RegistryKey netFrameworkSP = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5");
            object spValue = netFrameworkSP == null ? null : netFrameworkSP.GetValue("SP");
            string sp = spValue == null ? null : spValue.ToString();
            // A missing key, a missing or empty SP value, or "0" counts as absent. The program
            // exits whether the user answers Yes or No.
            if (String.IsNullOrEmpty(sp) || sp == "0")
            {
                if (MessageBox.Show(Global.LangManager.Translate("netFrameworkIsNotAvailable"), Global.LangManager.Translate("error"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    System.Diagnostics.Process.Start("http://www.microsoft.com/download/en/details.aspx?id=22");
                return;
            }

            bool ownsMutex = true;
            System.Threading.Mutex myMutex = new System.Threading.Mutex(true, Global.appName, out ownsMutex);

            // Runs only when this call created the mutex named Global.appName and exactly one
            // process has this process's name. Otherwise control passes to
            // Global.SingleInstance.ShowForm.
            if (ownsMutex && System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length == 1)
            {
                myMutex.ReleaseMutex();
                // The main form is stored globally because other forms, such as PreferencesForm,
                // reach it through Global.OpenForms.
                Global.OpenForms.mainForm = new MainForm();
                Application.Run(Global.OpenForms.mainForm);
            }
            else
                Global.SingleInstance.ShowForm();
        }
    }
}
