using System;
using System.Diagnostics;
using System.IO;
using Ionic.Zip;
using System.Security.Permissions;
using System.Threading;

namespace update {
    class Program {
        public void ExtractFileToDirectory
            (string zipFileName, string outputDirectory) {
            ZipFile zip = ZipFile.Read(zipFileName);
            Directory.CreateDirectory(outputDirectory);
            foreach (ZipEntry e in zip) {
                if (e.FileName == "TheFileToExtract")
                    e.Extract(outputDirectory, ExtractExistingFileAction.OverwriteSilently);
            }
        }
        private static string ILinkEXE = "I-Link.exe";
        private static string ILinkUP = "I-Link.up";
        private static string ZIPFile = "update.zip";
        private static bool IsDebug = false;
        private static void UnZip() {
            try {
                if (System.IO.File.Exists(ZIPFile)) {
                    if (IsDebug) { Console.WriteLine("ZIPFile: " + ZIPFile); }
                    Int64 uSize = new System.IO.FileInfo(ZIPFile).Length;
                    if (IsDebug) { Console.WriteLine("Download Length: " + uSize); }

                    if (uSize > 0) {
                        // Files are extracted beside the executable, while ZIPFile is resolved
                        // against the current working directory.
                        string extractPath = AppDomain.CurrentDomain.BaseDirectory;
                        if (IsDebug) { Console.WriteLine("Extract Path: " + extractPath); }

                        using (ZipFile zip = ZipFile.Read(ZIPFile)) {
                            int total = zip.Entries.Count;
                            if (IsDebug) { Console.WriteLine("Total Archive: " + total); }

                            // Set the password.
                            zip.Password = "ZIP_PASSWORD";

                            foreach (ZipEntry e in zip) {
                                if (IsDebug) { Console.WriteLine("File Name: " + e.FileName + " | FileSize: " + e.Info.Length); }
                                // Entries whose resolved path leaves the extract directory are
                                // skipped rather than extracted.
                                if (!IsInsideDirectory(extractPath, e.FileName)) {
                                    if (IsDebug) { Console.WriteLine("Skipped entry outside extract path: " + e.FileName); }
                                    continue;
                                }
                                e.Extract(extractPath, ExtractExistingFileAction.OverwriteSilently);
                            }

                        }
                        Console.WriteLine("Zip file has been successfully extracted.");
                        // The archive is deleted and the program launched only after every entry
                        // has been extracted. An exception skips both and leaves the archive for
                        // the next run.
                        if (System.IO.File.Exists(ZIPFile)) {
                            System.IO.File.Delete(ZIPFile);
                        }
                        if (IsDebug) { Console.WriteLine("the update has been successfully!"); }
                        start();
                    } else {
                        // An empty archive is removed without launching anything.
                        System.IO.File.Delete(ZIPFile);
                    }
                } else {
                    if (IsDebug) { Console.WriteLine("the update.zip file not found!"); }
                }
            } catch (Exception ex) {
                Console.WriteLine("Exception UN 0x00000001: " + ex.Message);
            }
        }
        /// <summary>
        /// Resolves the entry against the base with GetFullPath so ".." segments are collapsed
        /// before the prefix test. Matching ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string baseDirectory, string entryName) {
            string basePath = Path.GetFullPath(baseDirectory);
            // The trailing separator keeps a sibling such as "app2" from passing as inside "app".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                basePath += Path.DirectorySeparatorChar;
            }
            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        private static void start() {
            try {
                using (System.Diagnostics.Process p = new System.Diagnostics.Process()) {
                    ProcessStartInfo psi = new ProcessStartInfo(ILinkEXE, "Arguments");
                    psi.UseShellExecute = true;
                    // The "runas" verb asks for elevation and needs UseShellExecute. A declined
                    // prompt is caught and logged below.
                    psi.Verb = "runas";
                    p.StartInfo = psi;
                    p.Start();
                }
            } catch (Exception ex) {
                Console.WriteLine("Exception SP-EP 0x00000001: " + ex.Message);
            }
        }
        private static bool check_deleted() {
            // Polls four times, one second apart. It returns true as soon as the file is gone, or
            // false after about four seconds.
            for (int i = 1; i < 5; i++) {
                Thread.Sleep(1000);
                if (!System.IO.File.Exists(ILinkEXE)) {
                    return true;
                }
            }
            return false;
        }
        static void Main(string[] args) {
            if (args.Length != 0) {
                // Only the first argument is checked, and the match is case-sensitive.
                if (args[0] == "/debug") {
                    IsDebug = true;
                }
            }
            try {
                UnZip();
            } catch (Exception ex) {
                Console.WriteLine("Exception M-UZ 0x00000001: " + ex.Message);
            }

        }
    }
}
