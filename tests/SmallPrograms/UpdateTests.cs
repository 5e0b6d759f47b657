using System.IO;
using Ionic.Zip;
using Xunit;

namespace Tests.SmallPrograms
{
    public class UpdateTests
    {
        // update.exe reads update.zip from its working folder and extracts beside itself: both are this folder.
        static string CopyUpdater()
        {
            string work = Runner.TempFolder();
            // The config and DotNetZip.dll are copied only when the build produced them.
            foreach (string f in new[] { "update.exe", "update.exe.config", "DotNetZip.dll" })
                if (File.Exists(Runner.Output(f)))
                    File.Copy(Runner.Output(f), Path.Combine(work, f));
            return work;
        }

        static void MakeZip(string path, string password)
        {
            using (var zip = new ZipFile())
            {
                // The password is set before adding entries, so both entries are encrypted with
                // it.
                zip.Password = password;
                zip.AddEntry("data/new.txt", "new version");
                // This path leaves the folder, and extraction must not write it into the parent of
                // work.
                zip.AddEntry("../outside.txt", "escape");
                zip.Save(path);
            }
        }

        [Fact]
        public void ExtractsTheUpdateBesideItselfAndDeletesTheZip()
        {
            string work = CopyUpdater();
            // This is the password update.exe expects; the next test uses another.
            MakeZip(Path.Combine(work, "update.zip"), "ZIP_PASSWORD");
            string output = Runner.Run(Path.Combine(work, "update.exe"), "", work);
            Assert.Contains("successfully extracted", output);
            Assert.Equal("new version", File.ReadAllText(Path.Combine(work, "data", "new.txt")));
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(work), "outside.txt")));
            Assert.False(File.Exists(Path.Combine(work, "update.zip")));
        }

        [Fact]
        public void WrongPasswordLeavesTheZipAndExtractsNothing()
        {
            string work = CopyUpdater();
            MakeZip(Path.Combine(work, "update.zip"), "wrong");
            Runner.Run(Path.Combine(work, "update.exe"), "", work);
            // A failed extraction keeps the zip, and nothing is partly extracted.
            Assert.True(File.Exists(Path.Combine(work, "update.zip")));
            Assert.False(Directory.Exists(Path.Combine(work, "data")));
        }
    }
}
