using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solnelor.Tests
{
    /// <summary>
    /// A fresh database made from Schema.sql with the sqlite3 command, in a temporary folder that
    /// Settings.DbPath points at. Tests that use it do not run in parallel.
    /// </summary>
    static class TestDb
    {
        internal static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "solnelor" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Properties.Settings.Default.DbPath = folder;
            Sqlite(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
            return folder;
        }

        /// <summary>
        /// Runs SQL on the database file that the program opens and gives back what sqlite3 printed.
        /// </summary>
        internal static string Sqlite(string Sql)
        {
            string file = Properties.Settings.Default.DbPath + "\\" + Properties.Settings.Default.Connection2;
            ProcessStartInfo info = new ProcessStartInfo("sqlite3", "\"" + file + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Write(Sql);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output.Trim();
            }
        }
    }
}
