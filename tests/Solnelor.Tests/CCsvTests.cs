/*
 * Reads sessions from the CSV that TestCsv writes through CCsv.CsvRead. Each call should fill
 * MyDataList with only the chosen session, turn a reading with no values into zeros and report the
 * elapsed seconds through its ref argument. A missing file should give error text instead of "".
 */
using System;
using System.IO;
using Solnelor.Struct;
using Xunit;

namespace Solnelor.Tests
{
    public class CCsvTests
    {
        [Fact]
        public void CsvRead_ReadsOnlyTheChosenSessionWithMissingReadingsAsZero()
        {
            string file = TestCsv.Write(Path.GetTempPath());
            CCsv csv = new CCsv();
            int elapsed = 0;

            // An empty string means success; any other text is the error.
            Assert.Equal("", csv.CsvRead(file, 0, 4, ref elapsed));

            // Four readings of the 4-s session give 16 here.
            Assert.Equal(16, elapsed);
            Assert.Equal(4, csv.MyDataList.Count);
            CCsvData empty = (CCsvData)csv.MyDataList[2];
            Assert.Equal(new[] { 8, 0, 0 }, new[] { empty.ElapsedTime, empty.SP02, empty.Pulse });

            // DataListClea empties MyDataList, so the second count holds only the second session.
            csv.DataListClea();
            elapsed = 0;
            Assert.Equal("", csv.CsvRead(file, 1, 2, ref elapsed));
            Assert.Equal(3, csv.MyDataList.Count);
            CCsvData first = (CCsvData)csv.MyDataList[0];
            CCsvData last = (CCsvData)csv.MyDataList[2];
            Assert.Equal(new[] { 0, 90, 80 }, new[] { first.ElapsedTime, first.SP02, first.Pulse });
            Assert.Equal(new[] { 4, 91, 0 }, new[] { last.ElapsedTime, last.SP02, last.Pulse });
            Assert.Equal(new DateTime(2026, 12, 1, 12, 30, 20), csv.MyLastTime);

            File.Delete(file);
            // With the file deleted, CsvRead gives an error text rather than throwing.
            Assert.NotEqual("", csv.CsvRead(file, 0, 4, ref elapsed));
        }
    }
}
