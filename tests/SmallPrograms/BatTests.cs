using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests.SmallPrograms
{
    public class BatTests
    {
        // Under Mono ProgramFilesX86 is empty, so bat's install folder is this relative name in the working folder.
        const string InstallFolder = "\\Zallavan\\I-LINK";

        static string MakeInstall(string work)
        {
            // Backslashes are ordinary characters on Unix, so this is one folder name inside work.
            string dir = Path.Combine(work, InstallFolder);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "I-Link.exe"), "x");
            return dir;
        }

        [Fact]
        public void DelArgumentDeletesTheInstallFolderAtOnce()
        {
            string work = Runner.TempFolder();
            string dir = MakeInstall(work);
            string output = Runner.Run(Runner.Output("bat.exe"), "/del", work);
            Assert.Contains("---DirectoryDelete---", output);
            Assert.False(Directory.Exists(dir));
        }

        [Fact]
        public void NoArgumentWaitsForTheUninstallerThenDeletes()
        {
            string work = Runner.TempFolder();
            string dir = MakeInstall(work);
            // This file lies inside the install folder, so deleting the folder must remove it too.
            File.WriteAllText(Path.Combine(work, InstallFolder + "\\uninstall.exe"), "x");
            // A native process whose name holds "uninstall", running for 3 s.
            string fake = Path.Combine(work, "uninstall");
            File.Copy("/bin/sleep", fake);
            // The uninstaller starts first, so it is already running when bat starts.
            using (var uninstaller = Process.Start(fake, "3"))
            using (var bat = Runner.Start(Runner.Output("bat.exe"), "", work))
            {
                // Halfway through the 3 s sleep the uninstaller still runs, so the folder must
                // still exist.
                Thread.Sleep(1500);
                Assert.False(uninstaller.HasExited);
                Assert.True(Directory.Exists(dir), "deleted while the uninstaller still ran");
                Assert.True(bat.WaitForExit(20000));
            }
            Assert.False(Directory.Exists(dir));
            Assert.False(File.Exists(Path.Combine(work, InstallFolder + "\\uninstall.exe")));
        }
    }
}
