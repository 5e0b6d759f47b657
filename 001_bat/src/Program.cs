using System;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace bat
{
    class Program
    {

        /// <summary>
        /// On a 32-bit Windows, ProgramFilesX86 gives the plain Program Files folder. Any failure
        /// yields an empty string.
        /// </summary>
        private static string GetFullPath
        {
            get
            {
                try
                {
                    string Channel = "\\Zallavan\\I-LINK";
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + Channel;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        private static string GetUninstall
        {
            get
            {
                try
                {
                    return GetFullPath + "\\uninstall.exe";
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// File.Delete does not throw when the file is missing, so true is returned in that case
        /// too. Only IOException is turned into false; other exceptions propagate.
        /// </summary>
        private static bool DeleteFile(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch (IOException ex)
            {
                Console.WriteLine("Exception DF-0x01: " + ex.Message);
            }
            return false;
        }


        private static bool DirectoryExists(string path)
        {
            try
            {
                if (System.IO.Directory.Exists(path))
                {
                    return true;
                }
            }
            catch (IOException ex)
            {
                Console.WriteLine("Exception DE-0x01: " + ex.Message);
            }
            return false;
        }


        /// <summary>
        /// Works depth-first: the folder itself is reset first, then each subfolder, then the files
        /// directly inside it. Only IOException is caught here. Other exceptions, such as
        /// UnauthorizedAccessException, go to the caller.
        /// </summary>
        public static void ClearAttributes(string directory)
        {
            try
            {
                if (Directory.Exists(directory))
                {
                    Console.WriteLine("---ClearAttributes.Exists---");
                    File.SetAttributes(directory, FileAttributes.Normal);
                    string[] directorys = Directory.GetDirectories(directory);
                    string[] fileNames;
                    foreach (string _directory in directorys)
                    {
                        ClearAttributes(_directory);
                    }
                    foreach (string _fileName in fileNames = Directory.GetFiles(directory))
                    {
                        File.SetAttributes(_fileName, FileAttributes.Normal);
                    }
                }
            }
            catch (IOException ex)
            {
                Console.WriteLine("Exception CA-0x01: " + ex.Message);
            }
        }


        /// <summary>
        /// Returns false both when the folder is absent and when the recursive delete fails with
        /// IOException.
        /// </summary>
        private static bool DirectoryDelete(string path)
        {
            try
            {
                if (DirectoryExists(path))
                {
                    System.IO.Directory.Delete(path, true);

                    return true;
                }
            }
            catch (IOException ex)
            {
                Console.WriteLine("Exception GD-0x01: " + ex.Message);
            }
            return false;
        }


        public static bool IsProcessOpen(string name)
        {
            try
            {
                foreach (Process process in Process.GetProcesses())
                {
                    // Any process whose name contains the text matches, and the match is
                    // case-sensitive. So "uninstall" also matches names such as "uninstaller".
                    if (process.ProcessName.Contains(name))
                    {
                        return true;
                    }
                }
            }
            catch (IOException ex)
            {
                Console.WriteLine("Exception IPO-0x01: " + ex.Message);
            }
            catch (InvalidOperationException)
            {
                // A process that exits while the list is read has no name any more: look again.
                return IsProcessOpen(name);
            }
            return false;
        }



        private static void Uninstall()
        {
            try
            {

                // Attributes are reset before any deletion, because Directory.Delete fails on
                // read-only entries. The reset runs again on nothing after the wait.
                ClearAttributes(GetFullPath);

                int counter_process = 50;
                int counter = 0;
                // Polls every 100 ms for at most 50 rounds, about 5 seconds. If a process is still
                // running after that, this returns without deleting anything and without calling
                // Exit. The foreground thread then ends and the program ends with it.
                while (IsProcessOpen("uninstall"))
                {
                    Thread.Sleep(100);
                    counter++;
                    if (counter >= counter_process)
                    {
                        return;
                    }
                }

                // Waits one more second after the uninstaller process is gone, before touching its
                // files.
                Thread.Sleep(1000);


                if (File.Exists(GetFullPath + "\\uninstall.exe"))
                {
                    if (DeleteFile(GetUninstall))
                    {
                        Console.WriteLine("---DeleteFile---");
                    }
                }

                
                Thread.Sleep(1000);


                Console.WriteLine("---GetFullPath---" + GetFullPath);

                bool isdirDeleted = DirectoryDelete( GetFullPath);
                if (isdirDeleted)
                {
                    Console.WriteLine("---DirectoryDelete---");
                }


                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception UI-0x01: " + ex.Message);
            }
        }

        private static void OnThread()
        {
            try
            {
                Thread p = new Thread(new ThreadStart(Uninstall));
                // Being a foreground thread, it keeps the process alive after Main returns, until
                // Uninstall finishes or calls Exit.
                p.IsBackground = false;
                p.Priority = ThreadPriority.Normal;
                p.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception TI-0x01: " + ex.Message);
            }
        }


        private static void TryAgain()
        {
            try
            {
                // Looks for a copy of this program in the TMP folder. If found, it starts that
                // copy hidden with "/del".
                string file_name = "bat.exe";

                string temp = Environment.GetEnvironmentVariable("TMP") + "\\" + file_name;

                if (File.Exists(temp))
                {
                    Console.WriteLine("found : bat.exe");

                    using (Process process = new Process())
                    {
                        ProcessStartInfo processStartInfo = new ProcessStartInfo(temp, "/del");
                        processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        processStartInfo.UseShellExecute = true;
                        process.StartInfo = processStartInfo;
                        process.Start();
                    }
                }
                else
                {
                    Console.WriteLine("not found : bat.exe");
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception TI-0x01: " + ex.Message);
            }
        }


        private static void Main(string[] args)
        {
            try
            {
                Console.WriteLine("---Main---");


                // Only "/del" as the first argument has an effect. Any other argument ends Main
                // without doing anything. With no arguments, the wait-and-delete work runs on a
                // separate thread.
                if (args != null && args.Length > 0)
                {
                        Console.WriteLine(args[0]);
                        if (args[0] == "/del")
                        {
                            // In this mode there is no wait for the uninstaller and no attribute
                            // reset. The folder is deleted as it is.
                            bool isdirDeleted = DirectoryDelete(GetFullPath);
                            if (isdirDeleted)
                            {
                                Console.WriteLine("---DirectoryDelete---");
                            }
                            Environment.Exit(0);
                        }
                    
                    

                }
                else
                {
                    OnThread();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception M-0x01: " + ex.Message);

            }
        }
    }
}
