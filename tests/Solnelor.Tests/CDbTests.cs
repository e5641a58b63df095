/*
 * Runs the database classes against a database from TestDb.Create. They store patients,
 * measurements with their readings, report data with masks, and the settings row, then read,
 * update and delete them. Every job returns "" on success and an error text otherwise; a read that
 * finds no row returns "NOT KEY". The asserts check these strings first and then the fields read
 * back. PatientInsert, also used by DlgTests, and InspectionInsert store the rows most tests start
 * from, and TestDb.Sqlite sets up or counts rows directly.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using Solnelor.Data;
using Solnelor.Struct;
using Xunit;

namespace Solnelor.Tests
{
    public class CDbTests
    {
        /// <summary>
        /// The measurement start that the stored readings, ranges and masks are timed from.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 12, 1, 22, 0, 0);

        /// <summary>
        /// Stores a patient with the given key and name, weight 60, height 170 and sex 1, and fails
        /// the test unless SqlInsert returns "".
        /// </summary>
        internal static void PatientInsert(int Id, string Name)
        {
            CDbPatient patient = new CDbPatient();
            patient.MyId = Id;
            patient.MyName = Name;
            patient.MyWeight = 60;
            patient.MyHeight = 170;
            patient.MyBirthDate = new DateTime(1950, 4, 2);
            patient.MySex = 1;
            Assert.Equal("", patient.SqlInsert());
        }

        // One measurement of patient 7 with three readings at 4 s, stored as frmMain imports it.
        private static CDbInspectionData InspectionInsert()
        {
            // DataInsert runs first because it sets MyId (42 in the update test), and the readings
            // are later read back under that id.
            CDbInspectionData data = new CDbInspectionData();
            data.MyPatientId = 7;
            data.MyWeight = 61;
            data.MyHeight = 171;
            data.MyFaciltyId = 1;
            data.MyComment = "初回";
            data.MyReceptionDate = Start.Date;
            data.MyMeasurementDateTime = Start;
            // The end lies 8 s after Start, at the last reading's elapsed time.
            data.MyEndTime = Start.AddSeconds(8);
            data.MyInterval = 4;
            data.MyModel = "LKL2800MA";
            data.MySn = "A123";
            data.MyKeiFileName = "oxi.csv";
            // The reading at 4 s with SpO2 and pulse 0 is a missing one; ReportCalc later leaves
            // it out.
            ArrayList readings = new ArrayList { new CCsvData(0, 97, 70), new CCsvData(4, 0, 0), new CCsvData(8, 95, 72) };
            Assert.Equal("", data.DataInsert(readings));
            Assert.Equal("", data.MeiInsert(readings));
            // The CKeiTimeList row records the session's start, end and interval.
            Assert.Equal("", data.KeiTimeInsert(new ArrayList { new CKeiTimeList(Start, Start.AddSeconds(8), 4) }));
            return data;
        }

        [Fact]
        public void Patient_InsertReadAndUpdate()
        {
            TestDb.Create();
            PatientInsert(7, "山田 花子");

            CDbPatient patient = new CDbPatient();
            // SqlRead fills the object's fields from the row with that key.
            Assert.Equal("", patient.SqlRead(7));
            Assert.Equal("山田 花子", patient.MyName);
            Assert.Equal(new short[] { 60, 170, 1 }, new[] { patient.MyWeight, patient.MyHeight, patient.MySex });
            Assert.Equal(new DateTime(1950, 4, 2), patient.MyBirthDate);

            patient.MyName = "山田 花";
            patient.MyWeight = 58;
            // SqlUpdate writes the changed name and weight to key 7; a new object reads them, so
            // nothing comes from the first object's fields.
            Assert.Equal("", patient.SqlUpdate(7));
            CDbPatient again = new CDbPatient();
            Assert.Equal("", again.SqlRead(7));
            Assert.Equal("山田 花", again.MyName);
            Assert.Equal(58, again.MyWeight);

            // A key with no row gives "NOT KEY" rather than an error text.
            Assert.Equal("NOT KEY", new CDbPatient().SqlRead(8));
        }

        [Fact]
        public void Connect_LeavesTheOpenConnectionWithItsUser()
        {
            TestDb.Create();
            CDb db = new CDb();
            // var: the test also sees System.Data's OleDb types, which stubs/OleDb stands in for.
            var con = db.Connect;
            con.Open();

            // After Open, Connect hands back the same connection object, so a later caller gets
            // the one already open.
            Assert.Same(con, db.Connect);
            Assert.Equal(ConnectionState.Open, con.State);
            con.Close();
        }

        [Fact]
        public void Mst_GetListBindsItsValuesAndGivesItsErrors()
        {
            TestDb.Create();
            ArrayList list = new ArrayList();

            // Values bind to the ? markers; a date column is listed as its text.
            InspectionInsert();
            // GetList adds one CCodeTblList per row, with the second column in Name as text.
            Assert.Equal("", new CDbMst().GetList("SELECT [Id], [MeasurementDateTime] FROM [InspectionData] WHERE [PatientId] = ? ORDER BY [Id]", ref list, 7));
            Assert.Single(list);
            // Parsing that text gives Start back, so the date survives the trip through text.
            Assert.Equal(Start, DateTime.Parse(((CCodeTblList)list[0]).Name));
            // An unknown table makes GetList return the database's error text.
            Assert.NotEqual("", new CDbMst().GetList("SELECT [Id], [Name] FROM [NoTable]", ref list));
        }

        [Fact]
        public void InspectionData_InsertReadUpdateAndDelete()
        {
            TestDb.Create();
            PatientInsert(7, "山田 花子");
            // Setting the IdMnt counter to 41 makes the next stored measurement take 42.
            TestDb.Sqlite("UPDATE IdMnt SET InspectionId = 41 WHERE Id = 1;");

            CDbInspectionData stored = InspectionInsert();
            Assert.Equal(42, stored.MyId);
            // DataInsert also writes the new id back to IdMnt.
            Assert.Equal("42", TestDb.Sqlite("SELECT InspectionId FROM IdMnt;"));

            CDbInspectionData data = new CDbInspectionData();
            data.MyId = 42;
            Assert.Equal("", data.DataRead());
            Assert.Equal(new[] { 7, 61, 171, 1, 4 }, new[] { data.MyPatientId, data.MyWeight, data.MyHeight, data.MyFaciltyId, data.MyInterval });
            // MyPatientName comes from the patient row with key 7.
            Assert.Equal(new[] { "初回", "LKL2800MA", "A123", "oxi.csv", "山田 花子" }, new[] { data.MyComment, data.MyModel, data.MySn, data.MyKeiFileName, data.MyPatientName });
            Assert.Equal(Start, data.MyMeasurementDateTime);
            Assert.Equal(Start.AddSeconds(8), data.MyEndTime);
            // With no facility, department or doctor rows, those names read as empty strings.
            Assert.Equal(new[] { "", "", "" }, new[] { data.MyFacilityName, data.MyDepartmentName, data.MyDoctorName });
            ArrayList readings = new ArrayList();
            // MeisaiRead gives all three readings, the missing one at 4 s included; the third is
            // the one at 8 s.
            Assert.Equal("", data.MeisaiRead(ref readings));
            Assert.Equal(3, readings.Count);
            CCsvData last = (CCsvData)readings[2];
            Assert.Equal(new[] { 8, 95, 72 }, new[] { last.ElapsedTime, last.SP02, last.Pulse });

            data.MyComment = "再検";
            data.MySn = "B9";
            data.MyDoctorId = 3;
            // DataUpdate stores the changed comment, serial and doctor id.
            Assert.Equal("", data.DataUpdate());
            CDbInspectionData again = new CDbInspectionData();
            again.MyId = 42;
            Assert.Equal("", again.DataRead());
            Assert.Equal(new[] { "再検", "B9" }, new[] { again.MyComment, again.MySn });
            Assert.Equal(3, again.MyDoctorId);

            // Rows in ReportData and DataMask for 42 check that DataDelete clears them as well.
            TestDb.Sqlite("INSERT INTO ReportData (InspectionId) VALUES (42); INSERT INTO DataMask (InspectionId) VALUES (42);");
            Assert.Equal("", data.DataDelete(new ArrayList { 42 }));
            // Every table tied to the measurement is left empty, MeasurementTimeData included.
            Assert.Equal("0|0|0|0|0", TestDb.Sqlite("SELECT (SELECT count(*) FROM InspectionData), (SELECT count(*) FROM InspectionMei), (SELECT count(*) FROM ReportData), (SELECT count(*) FROM DataMask), (SELECT count(*) FROM MeasurementTimeData);"));
            // The deleted id now reads as NOT KEY.
            Assert.Equal("NOT KEY", again.DataRead());
        }

        [Fact]
        public void CsvListGet_ListsOnlyTheSessionsNotYetImported()
        {
            string folder = TestDb.Create();
            string file = TestCsv.Write(folder);
            CCsv csv = new CCsv();

            // CsvListGet lists the file's sessions in MyList and the device model in MyModel.
            Assert.Equal("", csv.CsvListGet(file));
            Assert.Equal(2, csv.MyList.Count);
            Assert.Equal("LKL2800MA", csv.MyModel);
            CCsvList second = (CCsvList)csv.MyList[1];
            // no is the session's position in the file, 1 for the second.
            Assert.Equal(1, second.no);
            Assert.Equal(new DateTime(2026, 12, 1, 12, 30, 14), second.StartTime);
            Assert.Equal(new DateTime(2026, 12, 1, 12, 30, 20), second.EndTime);
            Assert.Equal(2, second.Interval);

            CDbInspectionData data = new CDbInspectionData();
            data.MyKeiFileName = file;
            data.MyId = 1;
            // A MeasurementTimeData row with this file name and the session's start, end and
            // interval marks that session as imported.
            Assert.Equal("", data.KeiTimeInsert(new ArrayList { new CKeiTimeList(second.StartTime, second.EndTime, second.Interval) }));

            CCsv again = new CCsv();
            Assert.Equal("", again.CsvListGet(file));
            // The second listing leaves that session out; the remaining one keeps its number 0.
            Assert.Single(again.MyList);
            Assert.Equal(0, ((CCsvList)again.MyList[0]).no);

            // A missing file gives an error text.
            Assert.NotEqual("", new CCsv().CsvListGet(Path.Combine(folder, "none.csv")));
        }

        [Fact]
        public void ReportData_InsertReadAndDeleteWithItsMasks()
        {
            TestDb.Create();
            PatientInsert(7, "山田 花子");
            InspectionInsert();
            // A department row, with its id set on the measurement, gives ReportDataReadAll a
            // department name to find.
            TestDb.Sqlite("INSERT INTO DepartmentMst VALUES (2, '内科');");
            TestDb.Sqlite("UPDATE InspectionData SET DepartmentId = 2;");

            CDbReportData report = new CDbReportData();
            // InspectionInsert on a fresh database gives the measurement id 1, which the report is
            // keyed on.
            report.MyInspectionId = 1;
            report.MyStartRengTime = Start.AddSeconds(4);
            report.MyEndRengTime = Start.AddSeconds(8);
            report.MyStandard = 92;
            report.MyKotei = 95;
            report.MySpO2MinScale = 60;
            report.MySpO2MaxScale = 100;
            report.MyPulseMinScale = 40;
            report.MyPulseMaxScale = 120;
            report.MyTimeInterval = 5;
            report.MySpO2Comment = "SpO2 所見";
            // Each MaskAddList call adds one start and end pair; MaskInsert writes them after the
            // report row.
            report.MaskAddList(Start, Start.AddSeconds(2));
            report.MaskAddList(Start.AddSeconds(6), Start.AddSeconds(7));
            Assert.Equal("", report.ReportDataInsert());
            Assert.Equal("", report.MaskInsert());

            CDbReportData read = new CDbReportData();
            read.MyInspectionId = 1;
            Assert.Equal("", read.ReportDataRead());
            Assert.Equal(new[] { 92, 95, 60, 100, 40, 120, 5 }, new[] { read.MyStandard, read.MyKotei, read.MySpO2MinScale, read.MySpO2MaxScale, read.MyPulseMinScale, read.MyPulseMaxScale, read.MyTimeInterval });
            Assert.Equal(new[] { "SpO2 所見", "" }, new[] { read.MySpO2Comment, read.MyPulseComment });
            Assert.Equal("", read.ReportDataReadAll());
            // ReportDataReadAll gives the range as seconds from the measurement start: Start+4 s
            // and Start+8 s read as 4 and 8.
            Assert.Equal(new[] { 4, 8 }, new[] { read.MyStartReng, read.MyEndReng });
            // It also fills the patient name, sex 1 shown as 女, and the department; no doctor
            // gives "".
            Assert.Equal(new[] { "山田 花子", "女", "内科", "" }, new[] { read.MyPatientName, read.MySex, read.MyDepartmentName, read.MyDoctorName });
            // Without an argument, MaskDataRead fills the report's own mask list with the two
            // stored masks.
            Assert.Equal("", read.MaskDataRead());
            Assert.Equal(2, read.MaskListCount);
            ArrayList masks = new ArrayList { "old" };
            // Given a list, MaskDataRead replaces its contents: the "old" entry is gone and only
            // the two masks remain.
            Assert.Equal("", read.MaskDataRead(ref masks));
            Assert.Equal(2, masks.Count);
            Assert.Equal(Start.AddSeconds(6), ((CMaskList)masks[1]).StartTime);

            // ReportCalc on the stored readings: 4 s is missing, so 8 s is the only valid one.
            ArrayList readings = new ArrayList();
            CDbInspectionData data = new CDbInspectionData();
            data.MyId = 1;
            Assert.Equal("", data.MeisaiRead(ref readings));
            read.ReportCalc(readings);
            // The standard SpO2 is the stored 92, the average is the one valid reading's 95, and
            // the valid time is that reading's 4-s interval.
            Assert.Equal(92, read.MyStanderdSpO2);
            Assert.Equal(95, read.MyAveragSpO2);
            Assert.Equal(4, read.MyYukouSecond);

            // Report and masks are deleted by separate calls.
            Assert.Equal("", read.ReportDataDelete());
            Assert.Equal("", read.MaskDataDelete());
            Assert.Equal("NOT KEY", read.ReportDataRead());
            Assert.Equal("NOT KEY", read.ReportDataReadAll());
            // After both deletes, MaskDataRead still returns "" and leaves the list empty.
            Assert.Equal("", read.MaskDataRead(ref masks));
            Assert.Empty(masks);
        }

        [Fact]
        public void Basic_ReadAndUpdateTheSettingsRow()
        {
            TestDb.Create();
            CDbBasic basic = new CDbBasic();
            // A fresh settings row reads as type 0, standard 90, standard1 0 and no file name.
            Assert.Equal("", basic.SqlRead());
            Assert.Equal(new[] { 0, 90, 0 }, new[] { basic.MyStanderdType, basic.MyStandard, basic.MyStandard1 });
            Assert.Equal("", basic.MySaveFileName);

            basic.MyStanderdType = 1;
            basic.MyStandard = 88;
            basic.MyStandard1 = 94;
            basic.MySaveFileName = "/data/oxi.csv";
            // With 2, SqlUpdate stores the standards but keeps the file name, which still reads
            // back as "".
            Assert.Equal("", basic.SqlUpdate(2));
            CDbBasic again = new CDbBasic();
            Assert.Equal("", again.SqlRead());
            Assert.Equal(new[] { 1, 88, 94 }, new[] { again.MyStanderdType, again.MyStandard, again.MyStandard1 });
            Assert.Equal("", again.MySaveFileName);

            // With 3, the file name is stored too.
            Assert.Equal("", basic.SqlUpdate(3));
            Assert.Equal("", again.SqlRead());
            Assert.Equal("/data/oxi.csv", again.MySaveFileName);

            // Without its database file every job gives the error as its message.
            Properties.Settings.Default.DbPath = Path.Combine(Path.GetTempPath(), "solnelor-none");
            Assert.NotEqual("", new CDbBasic().SqlRead());
        }
    }
}
