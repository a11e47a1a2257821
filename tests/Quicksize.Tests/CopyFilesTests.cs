/*
 * Runs the CopyFiles program as a child process and checks what it prints and what it copies. Run
 * starts it under dotnet from the test output folder, inside a chosen working directory, and fails
 * the test unless it exits with 0. The copy test seeds that directory with source files, reads the
 * copies back from the shared application data folder, and then removes them.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Quicksize.Tests
{
    public class CopyFilesTests
    {
        private static string Run(string dir, string args)
        {
            var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "CopyFiles.dll") + "\" " + args)
            { WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                p.StandardInput.Close(); // "Bad args" waits on Console.Read()
                // Output is read to the end before WaitForExit, so the child never blocks on a
                // full pipe while the test waits for it to exit.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Exit code 0 is expected even for bad arguments, which TooFewArgsSaysBadArgs
                // relies on.
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        [Fact]
        public void CopiesTheFilesWritableByEveryone()
        {
            string src = Directory.CreateTempSubdirectory().FullName;
            string dest = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "QuicksizeDev");
            bool existed = Directory.Exists(dest);
            // Each file's content is its own relative path, so the read-back can tell which source
            // each copy came from.
            string[] files = { "GensetData.db", "LocalData.db", Path.Combine("Resources", "UserResources.xml") };
            Directory.CreateDirectory(Path.Combine(src, "Resources"));
            foreach (string f in files)
                File.WriteAllText(Path.Combine(src, f), f);
            try
            {
                Run(src, "-dev -genset -local -user");
                foreach (string f in files)
                {
                    // Copies are looked up flat in dest by file name, so UserResources.xml is
                    // expected there and not under a Resources subfolder.
                    string copy = Path.Combine(dest, Path.GetFileName(f));
                    Assert.Equal(f, File.ReadAllText(copy));
                    // HasFlag with combined flags passes only when every listed bit is set.
                    // Windows has no Unix file mode, so the check is skipped there.
                    if (!OperatingSystem.IsWindows())
                        Assert.True(File.GetUnixFileMode(copy).HasFlag(UnixFileMode.OtherRead | UnixFileMode.OtherWrite | UnixFileMode.GroupWrite));
                }
                if (!OperatingSystem.IsWindows())
                    Assert.True(File.GetUnixFileMode(dest).HasFlag(UnixFileMode.OtherRead | UnixFileMode.OtherWrite | UnixFileMode.OtherExecute | UnixFileMode.GroupWrite));
            }
            finally
            {
                Directory.Delete(src, true);
                foreach (string f in files)
                    File.Delete(Path.Combine(dest, Path.GetFileName(f)));
                // A QuicksizeDev folder that was there before the run is kept along with whatever
                // else it holds; only the three copies are deleted.
                if (!existed)
                    Directory.Delete(dest);
            }
        }

        [Fact]
        public void TooFewArgsSaysBadArgs()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            // A single -dev is too few arguments, so the program prints Bad args. Trim drops the
            // line ending.
            try { Assert.Equal("Bad args", Run(dir, "-dev").Trim()); }
            finally { Directory.Delete(dir, true); }
        }
    }
}
