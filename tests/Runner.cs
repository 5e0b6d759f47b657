using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>Starts a built exe of the family with mono, as a user would, in a given working folder.</summary>
    static class Runner
    {
        public static string Output(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

        public static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ilink-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static Process Start(string exe, string args, string workDir)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                WorkingDirectory = workDir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            psi.EnvironmentVariables.Remove("MONO_IOMAP");
            return Process.Start(psi);
        }

        public static string Run(string exe, string args, string workDir, int timeoutMs = 30000)
        {
            using (var p = Start(exe, args, workDir))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(timeoutMs)) { p.Kill(); throw new TimeoutException(exe); }
                return output.Result;
            }
        }
    }
}
