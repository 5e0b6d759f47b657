using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using SeltaRa.Forms;
using Xunit;

namespace Tests.SeltaRa
{
    [Collection("SeltaRa current directory")]
    public class ApplicationUpdateTests
    {
        [Fact]
        public void UpdatePlacesTheZipBesideUpdateExeAndStartsIt()
        {
            // The program's folder (its working folder) with update.exe; the zip is chosen elsewhere.
            string work = Runner.TempFolder();
            foreach (string f in new[] { "update.exe", "update.exe.config", "DotNetZip.dll" })
                if (File.Exists(Runner.Output(f)))
                    File.Copy(Runner.Output(f), Path.Combine(work, f));
            string zip = Path.Combine(Runner.TempFolder(), "update.zip");
            using (var z = new ZipFile())
            {
                z.Password = "ZIP_PASSWORD";
                z.AddEntry("version.txt", "2");
                z.Save(zip);
            }

            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            try
            {
                // A message box (the update failed) is closed: unanswered, it would hold the test for ever.
                TestSupport.AnswerBoxes(new System.Collections.Generic.List<string>(), TestSupport.Close);
                using (var form = new FormApplicationUpdate { IsManual = true })
                {
                    form.Show();
                    form.Controls.Find("text_file", true).Single().Text = zip;
                    ((Button)form.Controls.Find("ButtonUpdate", true).Single()).PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                string version = Path.Combine(work, "version.txt");
                for (int i = 0; i < 300 && !(File.Exists(version) && !File.Exists(Path.Combine(work, "update.zip"))); i++)
                    Thread.Sleep(100);
                Assert.Equal("2", File.ReadAllText(version));
                Assert.False(File.Exists(Path.Combine(work, "update.zip")));
                Assert.True(File.Exists(zip));
            }
            finally
            {
                Environment.CurrentDirectory = before;
                TestSupport.CloseAll();
            }
        }
    }
}
