using System;
using System.Windows.Forms;

namespace Setup
{
    static class Program
    {
        /// <summary>
        /// The splash is shown without being the main form: Application.Run(splash) would end the
        /// process when the splash closes after 3 s. Form1 ends the loop when it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new SplashScreen().Show();
            Application.Run();
        }
    }
}
