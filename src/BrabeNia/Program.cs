/*
 * Runs the application as a single instance: if a mutex named after the product version is already
 * held, it shows an error. Otherwise it shows the splash window and runs FormMain.
 */
using Abeo.Controls.Dialogs;
using BrabeNia.UI;
using LotusAPI;
using System;
using System.Threading;
using System.Windows.Forms;

namespace BrabeNia
{
    static class Program
    {
        static Mutex mutex;

        [STAThread]
        static void Main()
        {
            string mutexName = Application.ProductVersion;

            bool result;

            // result is false when another process already created a mutex of this name, so only
            // copies with the same product version block each other.
            mutex = new Mutex(true, mutexName, out result);

            if (!result)
            {
                Global.ShowErrMsg("앱이 실행 중입니다.");
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Registry.SetApplicationName("WELDEFEN\\RoofSealerInspection");
                FormMain frm = SplashWindow.CreateForm_<FormMain>(Properties.Resources.MainSplash, "", false, 2*1000);
                Application.Run(frm);
            }
        }
    }
}
