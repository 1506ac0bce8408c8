using System;
using System.IO;

namespace StorySuite.Tests
{
    /// <summary>
    /// Keeps a test run off the user's files: plug-in INI files go to a folder of the run, and
    /// xdg-open (what CCodePack.shell hands files and pages to) is a script that only writes down
    /// what it was asked to open.
    /// </summary>
    public static class Sandbox
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "StorySuiteTests-" + Guid.NewGuid().ToString("N"));
        private static readonly string Log = Path.Combine(Folder, "xdg-open.log");

        static Sandbox()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "bin"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
            string script = Path.Combine(Folder, "bin", "xdg-open");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> '" + Log + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Folder, "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public static void Init()
        {
        }

        /// <summary>What xdg-open has been asked to open so far.</summary>
        public static string[] Opened()
        {
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }
    }
}
