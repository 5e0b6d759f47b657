using System;
using System.IO;
using Setup;
using Xunit;

namespace Tests.Setup
{
    // These tests change the process's current directory, so they run alone.
    [CollectionDefinition("Setup current directory", DisableParallelization = true)]
    public class SetupCurrentDirectory { }

    [Collection("Setup current directory")]
    public class SetupInstallTests
    {
        // Under Mono ProgramFilesX86 is empty, so the install folder is this relative name in the working folder.
        const string InstallFolder = "\\Zallavan\\I-LINK";

        // The folder Setup.exe ships in: the real bat and update builds and the main program's SQL files, a dummy main program, Setup itself.
        static string MakeSource(string work, params string[] names)
        {
            string source = Path.Combine(work, "media");
            Directory.CreateDirectory(source);
            foreach (string name in names)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(source, name)));
                if (File.Exists(Runner.Output(name)))
                    File.Copy(Runner.Output(name), Path.Combine(source, name));
                else
                    File.WriteAllText(Path.Combine(source, name), name);
            }
            return source;
        }

        // Form1's install, as its button runs it, with the working folder set to work; the label text is returned.
        static string Install(string source, string work)
        {
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            try
            {
                using (var form = new Form1())
                {
                    form.Install(source);
                    return form.Controls["label1"].Text;
                }
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
        }

        [Fact]
        public void InstallCopiesTheProgramsIntoTheInstallFolder()
        {
            string work = Runner.TempFolder();
            string source = MakeSource(work, "bat.exe", "update.exe", "DotNetZip.dll", "I-Link.exe", "I-Link.exe.config", "Setup.exe", "readme.txt",
                "Database/settings.sql", "Database/languages.sql", "Database/datafile.sql");
            string label = Install(source, work);

            string dir = Path.Combine(work, InstallFolder);
            Assert.Equal("Installed in " + dir, label);
            foreach (string name in new[] { "bat.exe", "update.exe", "DotNetZip.dll", "I-Link.exe", "I-Link.exe.config", "Database/settings.sql", "Database/languages.sql", "Database/datafile.sql" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(source, name)), File.ReadAllBytes(Path.Combine(dir, name)));
            Assert.False(File.Exists(Path.Combine(dir, "Setup.exe")));
            Assert.False(File.Exists(Path.Combine(dir, "readme.txt")));
        }

        [Fact]
        public void MissingProgramIsReportedAndNothingIsInstalled()
        {
            string work = Runner.TempFolder();
            string source = MakeSource(work, "bat.exe", "I-Link.exe", "Setup.exe");
            string label = Install(source, work);

            Assert.Equal("Not installed: update.exe is missing in " + source, label);
            Assert.False(Directory.Exists(Path.Combine(work, InstallFolder)));
        }
    }
}
