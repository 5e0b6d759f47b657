using System;
using System.IO;
using System.Windows.Forms;
using SeltaRa.Forms;

namespace SeltaRa
{
    static class Program
    {
        /// <summary>
        /// settings.config, languages.config and the other relative paths are read from the
        /// working folder, so it is set to the exe's folder first.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GlobalVariables.Form.Main = new FormMain();
            Application.Run(GlobalVariables.Form.Main);
        }
    }
}
