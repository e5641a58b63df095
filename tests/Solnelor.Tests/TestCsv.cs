using System;
using System.IO;

namespace Solnelor.Tests
{
    /// <summary>
    /// An oximeter export that begins with its Model line, then two sessions: 09:59:44 to
    /// 10:00:00 at 4 s (its third reading empty) and 12:30:14 to 12:30:20 at 2 s.
    /// </summary>
    static class TestCsv
    {
        internal static string Write(string Folder)
        {
            string file = System.IO.Path.Combine(Folder, "oxi" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file,
                "Model,MA\n" +
                "Last record time,2026/12/01 10:00\n" +
                "SpO2,HR\n97,70\n96,72\n,\n95,71\n" +
                "Record interval (sec),4\n" +
                "Last record time,2026/12/01 12:30:20\n" +
                "SpO2,HR\n90,80\n88,82\n91,\n" +
                "Record interval (sec),2\n");
            return file;
        }
    }
}
