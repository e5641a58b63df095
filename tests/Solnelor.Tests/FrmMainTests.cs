/*
 * Drives frmMain through reflection on a database from TestDb.Create. Ctl reads a private control
 * field by name, Call runs a private handler with a null sender and arguments, and Box reaches the
 * ListBox inside a CListBox. Started builds the window and runs DataStart, which loads the stored
 * settings into it. Imported then saves a patient, reads the CSV, imports its second session and
 * selects the stored measurement, which is where the list, update, delete and analysis tests
 * start. Each test checks the result in the database, through TestDb.Sqlite or a data class, and
 * in the window's labels and lists.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Solnelor.Data;
using Xunit;

namespace Solnelor.Tests
{
    /// <summary>
    /// The main window's jobs, on a database made from Schema.sql. The window is built but not
    /// shown, so the licence dialog does not open; the tests fill its controls and call the
    /// handlers that its buttons raise.
    /// </summary>
    public class FrmMainTests
    {
        internal static T Ctl<T>(object Owner, string Name)
        {
            // GetField with NonPublic|Instance finds only fields declared on the owner's own type;
            // a wrong name gives null, and GetValue then throws NullReferenceException.
            return (T)Owner.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Owner);
        }

        internal static void Call(object Target, string Method)
        {
            MethodInfo info = Target.GetType().GetMethod(Method, BindingFlags.NonPublic | BindingFlags.Instance);
            // A method with no parameters gets no arguments; any other gets (null, null), which
            // fits a (sender, e) handler. A handler that reads its sender or event arguments would
            // meet a null.
            info.Invoke(Target, info.GetParameters().Length == 0 ? null : new object[] { null, null });
        }

        internal static ListBox Box(CListBox.CListBox List)
        {
            // The tests set SelectedIndex on this inner list before raising the click handlers
            // that read it.
            return (ListBox)typeof(CListBox.CListBox).GetField("box", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(List);
        }

        internal static frmMain Started()
        {
            frmMain form = new frmMain();
            // DataStart fills the window from the database; the settings test sees NumStandard as
            // 90 right after it.
            Call(form, "DataStart");
            return form;
        }

        private static void PatientFill(frmMain Form, string Name)
        {
            // Patient 7, sex code 1, 160 cm and 55 kg; the import copies this height and weight
            // into the measurement row.
            Ctl<CNumber.CInNumber>(Form, "NumPatientId").intNumber = 7;
            Ctl<CText.CInText>(Form, "TxtPatientName").TextValue = Name;
            Ctl<CCombo.CCombo>(Form, "CmbSex").ComboCodeSelect("1");
            Ctl<CDate.CInDate>(Form, "DatBirthDate").daDate = new DateTime(1950, 4, 2);
            Ctl<CNumber.CInNumber>(Form, "NumHeight").intNumber = 160;
            Ctl<CNumber.CInNumber>(Form, "NumWeight").intNumber = 55;
        }

        /// <summary>
        /// A saved patient and the second session of TestCsv imported through the window; the
        /// measurement list is left selected on it.
        /// </summary>
        internal static frmMain Imported(string Folder)
        {
            frmMain form = Started();
            PatientFill(form, "山田 花子");
            // The patient is saved before the import, so the measurement belongs to a stored
            // patient 7.
            Call(form, "BtnPatientSave_ButtonOn");
            Ctl<CFileName.CInFileName>(form, "FilCsv").FileName = TestCsv.Write(Folder);
            // BtnCsvRead lists the file's sessions in LstCsv.
            Call(form, "BtnCsvRead_ButtonOn");
            // Index 1 picks the second session, 12:30:14 to 12:30:20 at a 2-s interval.
            Box(Ctl<CListBox.CListBox>(form, "LstCsv")).SelectedIndex = 1;
            // The serial and comment entered here go into the stored measurement.
            Ctl<CCode.CInCode>(form, "CodSn").code = "SN-1";
            Ctl<CText.CInText>(form, "TxtComment").TextValue = "初回";
            Call(form, "BtnImport_ButtonOn");
            Box(Ctl<CListBox.CListBox>(form, "LstInspection")).SelectedIndex = 0;
            // Raising the click on the only listed measurement loads it into the window.
            Call(form, "LstInspection_BoxClickOn");
            return form;
        }

        [Fact]
        public void PatientSave_InsertsANewPatientAndUpdatesAKnownOne()
        {
            TestDb.Create();
            frmMain form = Started();
            PatientFill(form, "山田 花子");

            // The first save finds no row for 7, so the patient is inserted.
            Call(form, "BtnPatientSave_ButtonOn");

            CDbPatient patient = new CDbPatient();
            Assert.Equal("", patient.SqlRead(7));
            Assert.Equal("山田 花子", patient.MyName);
            Assert.Equal(new short[] { 1, 160, 55 }, new[] { patient.MySex, patient.MyHeight, patient.MyWeight });
            Assert.Equal(new DateTime(1950, 4, 2), patient.MyBirthDate);
            // The expected age comes from the same CCalc.AgeCalc, so the test holds on any date.
            Assert.Equal(String.Format("{0}歳", new CCalc().AgeCalc(new DateTime(1950, 4, 2))), Ctl<Label>(form, "lblAge").Text);
            // BMI = 55 / (1.60 × 1.60) = 21.48, shown with one decimal as 21.5.
            Assert.Equal("21.5", Ctl<Label>(form, "lblBmi").Text);

            Ctl<CText.CInText>(form, "TxtPatientName").TextValue = "山田 花";
            Ctl<CCombo.CCombo>(form, "CmbSex").ComboCodeSelect("0");
            // A second save with the same id updates the row: name and sex change, and PatientMst
            // still has one row.
            Call(form, "BtnPatientSave_ButtonOn");
            Assert.Equal("", patient.SqlRead(7));
            Assert.Equal("山田 花", patient.MyName);
            Assert.Equal(0, patient.MySex);
            Assert.Equal("1", TestDb.Sqlite("SELECT count(*) FROM PatientMst;"));
        }

        [Fact]
        public void CsvReadAndImport_StoreTheChosenSessionAndListTheRest()
        {
            string folder = TestDb.Create();
            frmMain form = Imported(folder);

            // The measurement gets id 1 and patient 7, the window's 55 kg and 160 cm, and the
            // entered serial and comment. The model comes from the CSV and the 2-s interval from
            // the session.
            Assert.Equal("1|7|55|160|SN-1|初回|LKL2800MA|2", TestDb.Sqlite("SELECT Id, PatientId, Weight, Height, Sn, Comment, Model, Interval FROM InspectionData;"));
            CDbInspectionData data = new CDbInspectionData();
            data.MyId = 1;
            Assert.Equal("", data.DataRead());
            Assert.Equal(new DateTime(2026, 12, 1, 12, 30, 14), data.MyMeasurementDateTime);
            Assert.Equal(new DateTime(2026, 12, 1, 12, 30, 20), data.MyEndTime);
            // The reception date is the day of the import.
            Assert.Equal(DateTime.Today, data.MyReceptionDate);
            // The three readings at 0, 2 and 4 s are stored, with the missing pulse at 4 s as 0.
            Assert.Equal("0,90,80|2,88,82|4,91,0", TestDb.Sqlite("SELECT group_concat(ElapsedTime || ',' || SpO2 || ',' || Pulse, '|') FROM InspectionMei WHERE Id = 1;"));
            // One MeasurementTimeData row marks the session as imported.
            Assert.Equal("1", TestDb.Sqlite("SELECT count(*) FROM MeasurementTimeData;"));
            // BasicMst keeps the imported file name as its save file name.
            Assert.Equal(data.MyKeiFileName, TestDb.Sqlite("SELECT SaveFileName FROM BasicMst;"));

            // The imported session has left the CSV list; the first one is still there.
            ListBox sessions = Box(Ctl<CListBox.CListBox>(form, "LstCsv"));
            // The list is rebuilt without the stored session; the first session, starting at
            // 09:59:44, remains.
            Assert.Equal(1, sessions.Items.Count);
            Assert.StartsWith("2026/12/01 09:59:44", (string)sessions.Items[0]);
        }

        [Fact]
        public void InspectionList_ShowsThePatientsMeasurementsAndTheChosenOne()
        {
            string folder = TestDb.Create();
            frmMain form = Imported(folder);

            ListBox list = Box(Ctl<CListBox.CListBox>(form, "LstInspection"));
            Assert.Equal(1, list.Items.Count);
            // Selecting the measurement shows its model, start and end on the labels.
            Assert.Equal("LKL2800MA", Ctl<Label>(form, "lblModel").Text);
            Assert.Equal("2026/12/01 12:30:14", Ctl<Label>(form, "lblStart").Text);
            Assert.Equal("2026/12/01 12:30:20", Ctl<Label>(form, "lblEnd").Text);

            // Another patient has no measurements.
            Ctl<CNumber.CInNumber>(form, "NumPatientId").intNumber = 8;
            // InspectionListRead lists by NumPatientId, so patient 8 gives an empty list.
            Call(form, "InspectionListRead");
            Assert.Equal(0, list.Items.Count);
        }

        [Fact]
        public void Update_StoresTheShownMeasurementsCommentAndSerial()
        {
            string folder = TestDb.Create();
            frmMain form = Imported(folder);

            Ctl<CText.CInText>(form, "TxtComment").TextValue = "再検";
            Ctl<CCode.CInCode>(form, "CodSn").code = "SN-2";
            Ctl<CNumber.CInNumber>(form, "NumWeight").intNumber = 54;
            // BtnUpdate stores the shown comment, serial and weight on the selected measurement;
            // the model stays as imported.
            Call(form, "BtnUpdate_ButtonOn");

            Assert.Equal("再検|SN-2|54|LKL2800MA", TestDb.Sqlite("SELECT Comment, Sn, Weight, Model FROM InspectionData;"));
        }

        [Fact]
        public void Delete_RemovesTheShownMeasurement()
        {
            string folder = TestDb.Create();
            frmMain form = Imported(folder);

            // InspectionDelete removes the selected measurement with its readings and time row,
            // then empties the list and clears the labels.
            Call(form, "InspectionDelete");

            Assert.Equal("0|0|0", TestDb.Sqlite("SELECT (SELECT count(*) FROM InspectionData), (SELECT count(*) FROM InspectionMei), (SELECT count(*) FROM MeasurementTimeData);"));
            Assert.Equal(0, Box(Ctl<CListBox.CListBox>(form, "LstInspection")).Items.Count);
            Assert.Equal("", Ctl<Label>(form, "lblModel").Text);
        }

        [Fact]
        public void Analysis_StoresTheReportWithItsRangeAndMaskAndShowsItsResults()
        {
            string folder = TestDb.Create();
            frmMain form = Imported(folder);
            DateTime start = new DateTime(2026, 12, 1, 12, 30, 14);

            // A drag on the trend from 4.5 s back to 3.5 s masks the reading at 4 s.
            CGraphData trend = Ctl<CGraphData>(form, "GrpData");
            // plot is the width in pixels between the margins, here spanning the session's 6 s.
            int plot = trend.Width - trend.LeftMargin - trend.RightMargin;
            // x = LeftMargin + plot × seconds / 6; the drag runs backwards, from 4.5 s to 3.5 s.
            trend.StartMaskVal = trend.LeftMargin + plot * 4.5 / 6;
            trend.EndMaskVal = trend.LeftMargin + plot * 3.5 / 6;
            // The mask comes out below as 3 s to 4 s, with the earlier time first.
            Call(form, "GrpData_StartMaskOn");
            // The range: its start typed as 1 s, its end bar dragged to 5 s.
            Ctl<CTime.CInTime>(form, "TimRengStart").daTime = start.AddSeconds(1);
            // The validated handler moves the range start to the typed 1 s.
            Call(form, "TimRengStart_ValidatedOn");
            CGraphRenge.CGraphRenge range = Ctl<CGraphRenge.CGraphRenge>(form, "GrpRenge");
            range.EndRengVal = 5;
            // The end-range handler puts the dragged 5 s into TimRengEnd.
            Call(form, "GrpRenge_EndRengOn");
            Assert.Equal(start.AddSeconds(5), Ctl<CTime.CInTime>(form, "TimRengEnd").daTime);

            // BtnAnalysis stores the report, its mask and range, and fills the result labels and
            // graphs.
            Call(form, "BtnAnalysis_ButtonOn");

            // Standard 90 matches the settings default; Kotei 0 and the 50–100 scales are the
            // inputs as they were left.
            Assert.Equal(start.AddSeconds(1) + "|" + start.AddSeconds(5) + "|90|0|50|100|50|100",
                TestDb.Sqlite("SELECT RengStartTime, RengEndTime, Standard, Kotei, SpO2MinScale, SpO2MaxScale, PulseMinScale, PulseMaxScale FROM ReportData WHERE InspectionId = 1;"));
            Assert.Equal(start.AddSeconds(3) + "|" + start.AddSeconds(4), TestDb.Sqlite("SELECT StartTime, EndTime FROM DataMask WHERE InspectionId = 1;"));
            // Of the readings (0 s, 90, 80), (2 s, 88, 82) and (4 s, 91, -) only the one at 2 s is
            // in the range and not masked.
            string time = Ctl<Label>(form, "lblResultTime").Text;
            // The analysis time is 5 s − 1 s = 4 s.
            Assert.Contains("解析時間　00:00:04", time);
            // The valid time is one reading × the 2-s interval = 2 s, and 2 / 4 = 50.0%.
            Assert.Contains("有効時間　00:00:02　50.0%", time);
            string stat = Ctl<Label>(form, "lblResultStat").Text;
            // The SpO2 average and median both come from the single reading 88; the pulse is 82;
            // and 88 is below the standard 90 once.
            Assert.Contains("SpO2　平均 88.0　中央値 88", stat);
            Assert.Contains("脈拍　平均 82.0", stat);
            Assert.Contains("基準低SpO2 90%未満　1回", stat);
            // The SpO2 histogram's private m_list holds 21 slots, and the thirteenth holds the 88.
            ArrayList slots = (ArrayList)typeof(CGraphHst.CGraphHst).GetField("m_list", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Ctl<CGraphHst.CGraphHst>(form, "GrpHstSpO2"));
            Assert.Equal(21, slots.Count);
            Assert.Equal(88, ((Struct.CListInfo)slots[12]).yoko);
            Assert.Equal(100, ((Struct.CListInfo)slots[12]).axis);

            // Read again, the measurement brings back its range, inputs, masks and results.
            frmMain again = Started();
            Ctl<CNumber.CInNumber>(again, "NumPatientId").intNumber = 7;
            Call(again, "InspectionListRead");
            Box(Ctl<CListBox.CListBox>(again, "LstInspection")).SelectedIndex = 0;
            Call(again, "LstInspection_BoxClickOn");
            range = Ctl<CGraphRenge.CGraphRenge>(again, "GrpRenge");
            // The range bars come back as 1 s and 5 s from the stored times.
            Assert.Equal(new[] { 1.0, 5.0 }, new[] { range.StartRengVal, range.EndRengVal });
            Assert.Equal(start.AddSeconds(1), Ctl<CTime.CInTime>(again, "TimRengStart").daTime);
            Assert.Equal(90, Ctl<CNumber.CInNumber>(again, "NumReportStandard").intNumber);
            Assert.Equal(1, Ctl<CGraphData>(again, "GrpData").MaskListCount);
            // The same result text shows that the stored report gives the same results.
            Assert.Equal(time, Ctl<Label>(again, "lblResultTime").Text);
        }

        [Fact]
        public void Settings_SaveStoresThemAndCancelReadsThemBack()
        {
            TestDb.Create();
            frmMain form = Started();
            // DataStart has loaded the default standard 90.
            Assert.Equal(90, Ctl<CNumber.CInNumber>(form, "NumStandard").intNumber);

            Ctl<CNumber.CInNumber>(form, "NumStandard").intNumber = 88;
            Ctl<CNumber.CInNumber>(form, "NumStandard1").intNumber = 94;
            // OK stores standard type 0 with both standards.
            Call(form, "BtnSetting_OkButtonOn");
            Assert.Equal("0|88|94", TestDb.Sqlite("SELECT StanderdType, Standerd, Standerd1 FROM BasicMst;"));

            Ctl<CNumber.CInNumber>(form, "NumStandard").intNumber = 70;
            // Cancel reads the stored settings back, so the unsaved 70 gives way to 88.
            Call(form, "BtnSetting_CancelButtonOn");
            Assert.Equal(88, Ctl<CNumber.CInNumber>(form, "NumStandard").intNumber);
        }
    }
}
