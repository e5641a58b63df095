/*
 * Runs the main window, which imports SpO2 and pulse readings from a CSV file into a patient's
 * stored inspections, then graphs and analyses them. Startup shows a license dialog and only then
 * loads settings and master lists. Import takes a session listed from the chosen CSV, stores it as
 * an inspection for the patient in NumPatientId, and refreshes the inspection list. Clicking an
 * inspection fills m_InspectionId, m_DataList, m_StartTime and m_EndTime; ReportLoad, the range
 * and mask handlers, update, delete and analysis all work from that state. The data classes report
 * errors as a non-empty string, which is shown in a message box, and "NOT KEY" marks a row that
 * does not exist.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Solnelor.Data;
using Solnelor.Struct;

namespace Solnelor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// BasicMst の設定（設定ページと新しいレポートの既定値）
        /// </summary>
        private CDbBasic m_Basic = new CDbBasic();
        /// <summary>
        /// 読込んだCSVファイルと、その未取込の計測一覧
        /// </summary>
        private CCsv m_Csv = new CCsv();
        /// <summary>
        /// Path of the CSV last read with BtnCsvRead. Import and the list refresh use this path,
        /// not the picker's current selection, so a new file must be read before it can be
        /// imported.
        /// </summary>
        private string m_CsvFile = "";
        /// <summary>
        /// 表示中の検査（-1 は未選択）と、その計測値・開始・終了
        /// </summary>
        private int m_InspectionId = -1;
        /// <summary>
        /// Readings of the shown inspection as CCsvData items (ElapsedTime, SP02, Pulse). Both the
        /// graphs and ReportCalc read from this list.
        /// </summary>
        private ArrayList m_DataList = new ArrayList();
        /// <summary>
        /// Measurement start; every elapsed-seconds position on the graphs is an offset from this
        /// time. For example, with a start of 22:00:00, an offset of 3600 is 23:00:00.
        /// </summary>
        private DateTime m_StartTime;
        private DateTime m_EndTime;

        public frmMain()
        {
            InitializeComponent();
            // Both date pickers start at today until a patient or inspection fills them.
            DatBirthDate.daDate = DateTime.Today;
            DatReception.daDate = DateTime.Today;
        }

        /// <summary>
        /// Startup gate. The license dialog is modal, and when its Run is false the form closes
        /// before any settings or master data are read. When UserKbn is false, an evaluation label
        /// is added to the title after the version.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            //-------------------------------
            //ライセンスの判定
            //-------------------------------
            DlgLicense dlg = new DlgLicense();
            dlg.ShowDialog(this);
            if (!dlg.Run)
            {
                // The return is needed because Close does not stop this handler, and DataStart
                // must not run.
                Close();
                return;
            }
            this.Text = this.Text + "  Ver." + Properties.Settings.Default.Ver;
            if (!dlg.UserKbn)
            {
                this.Text = this.Text + "  評価版";
            }
            DataStart();
        }

        /// <summary>
        /// 設定とマスタの読込
        /// </summary>
        private void DataStart()
        {
            // Sex codes are "0" and "1". BtnPatientSave turns "1" into 1 and anything else,
            // including no selection, into 0.
            CmbSex.ComboClear();
            CmbSex.ComboAdd("男", "0");
            CmbSex.ComboAdd("女", "1");

            // A read error is shown but loading goes on, so the settings page shows whatever
            // m_Basic holds.
            string ret = m_Basic.SqlRead();
            if (ret != "")
            {
                MessageBox.Show(ret);
            }
            SettingShow();
            // Once an import has stored a file name, the CSV picker opens in that file's folder.
            if (m_Basic.MySaveFileName.Length > 0)
            {
                FilCsv.Path = System.IO.Path.GetDirectoryName(m_Basic.MySaveFileName);
            }

            // Each master list loads on its own, so one failing query leaves only its own combo
            // unfilled.
            MstSet(CmbFacility, "SELECT [Id], [Name] FROM [FacilityMst] ORDER BY [Id]");
            MstSet(CmbDepartment, "SELECT [Id], [Name] FROM [DepartmentMst] ORDER BY [Id]");
            MstSet(CmbDoctor, "SELECT [Id], [Name] FROM [DoctorMst] ORDER BY [Id]");
        }

        /// <summary>
        /// Fills a combo from an Id/Name query through CDbMst.GetList. The combo is cleared only
        /// after the query succeeds, so on error it keeps its earlier items.
        /// </summary>
        private void MstSet(CCombo.CCombo Combo, string SqlCmd)
        {
            ArrayList DataList = new ArrayList();
            string ret = new CDbMst().GetList(SqlCmd, ref DataList);
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            Combo.ComboClear();
            Combo.ComboSet(DataList);
        }

        /// <summary>
        /// マスタの選択コード（未選択は0）
        /// </summary>
        private int MstIdGet(CCombo.CCombo Combo)
        {
            // Every negative code becomes 0, which is the value stored for facility, department or
            // doctor when nothing is chosen.
            int Id = Combo.ComboSelectCodeIntGet();
            if (Id < 0)
            {
                return 0;
            }
            return Id;
        }

        private void MstSelect(CCombo.CCombo Combo, int Id)
        {
            // The selection is first reset to index -1 and then set by code, so a choice left from
            // the previous inspection does not carry over.
            Combo.ComboSelect(-1);
            Combo.ComboCodeSelect(Id);
        }

        #region 患者
        /// <summary>
        /// 年齢・BMIの表示
        /// </summary>
        private void AgeBmiShow()
        {
            CCalc Calc = new CCalc();
            // The age comes from the birth date. The BMI uses the whole-number weight and height
            // and is shown with one decimal.
            lblAge.Text = String.Format("{0}歳", Calc.AgeCalc(DatBirthDate.daDate));
            lblBmi.Text = String.Format("{0:0.0}", Calc.BmiCalc(NumWeight.intNumber, NumHeight.intNumber));
        }

        private void BtnSearch_ButtonOn(object sender, EventArgs e)
        {
            DlgSearch dlg = new DlgSearch();
            dlg.ShowDialog(this);
            // A MyId of -1 means nothing was picked, and the patient fields are left unchanged.
            if (dlg.MyId == -1)
            {
                return;
            }
            NumPatientId.intNumber = dlg.MyId;
            TxtPatientName.TextValue = dlg.MyName;
            // The numeric sex is turned into a string so that it matches the "0"/"1" codes set in
            // DataStart.
            CmbSex.ComboCodeSelect(dlg.MySex.ToString());
            DatBirthDate.daDate = dlg.MyBirthDate;
            NumHeight.shortNumber = dlg.MyHeight;
            NumWeight.shortNumber = dlg.MyWeight;
            AgeBmiShow();
            // Once the patient is on screen, that patient's inspections are listed.
            InspectionListRead();
        }

        private void BtnPatientSave_ButtonOn(object sender, EventArgs e)
        {
            if (TxtPatientName.TextValue.Length == 0)
            {
                MessageBox.Show("患者名が入力されていません。");
                TxtPatientName.Focus();
                return;
            }
            CDbPatient Patient = new CDbPatient();
            // Reading first decides between insert and update. The properties are set afterwards,
            // so the form values replace anything that was read.
            string ret = Patient.SqlRead(NumPatientId.intNumber);
            Patient.MyId = NumPatientId.intNumber;
            Patient.MyName = TxtPatientName.TextValue;
            Patient.MySex = (short)(CmbSex.ComboSelectCodeGet() == "1" ? 1 : 0);
            Patient.MyBirthDate = DatBirthDate.daDate;
            Patient.MyHeight = NumHeight.shortNumber;
            Patient.MyWeight = NumWeight.shortNumber;
            // "NOT KEY" (no row for this Id) inserts and "" updates. Any other error string skips
            // both and is shown below.
            if (ret == "NOT KEY")
            {
                ret = Patient.SqlInsert();
            }
            else if (ret == "")
            {
                ret = Patient.SqlUpdate(NumPatientId.intNumber);
            }
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            AgeBmiShow();
            InspectionListRead();
        }
        #endregion

        #region 検査
        /// <summary>
        /// CSVファイルの未取込の計測一覧
        /// </summary>
        private string CsvListRead()
        {
            // Rebuilds the session list from m_CsvFile. A new CCsv replaces the old one, so
            // m_Csv.MyList holds only the sessions from this read. Each entry is keyed by its no
            // and shows start, end and interval in seconds. The error string is returned for the
            // caller to show.
            LstCsv.boxClear();
            m_Csv = new CCsv();
            string ret = m_Csv.CsvListGet(m_CsvFile);
            foreach (CCsvList Item in m_Csv.MyList)
            {
                LstCsv.ListAdd(Item.no, String.Format("{0:yyyy/MM/dd HH:mm:ss} - {1:yyyy/MM/dd HH:mm:ss}  {2}秒", Item.StartTime, Item.EndTime, Item.Interval));
            }
            return ret;
        }

        private void BtnCsvRead_ButtonOn(object sender, EventArgs e)
        {
            if (FilCsv.FileName.Length == 0)
            {
                MessageBox.Show("CSVファイルが選択されていません。");
                return;
            }
            // Stored before reading, because BtnImport later reads readings from this same path.
            m_CsvFile = FilCsv.FileName;
            string ret = CsvListRead();
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            // Reached only when the read succeeded, so an empty list here means there are no new
            // sessions, not a failure.
            if (m_Csv.MyList.Count == 0)
            {
                MessageBox.Show("新しい計測データはありません。");
            }
        }

        private void BtnImport_ButtonOn(object sender, EventArgs e)
        {
            // The patient must already be saved. Any non-empty result, whether "NOT KEY" or
            // another error, stops the import with the same message.
            if (new CDbPatient().SqlRead(NumPatientId.intNumber) != "")
            {
                MessageBox.Show("患者が登録されていません。");
                return;
            }
            CCsvList Session = null;
            // The list's selected code is matched against each session's no. If nothing matches,
            // Session stays null and the import stops.
            int No = LstCsv.ListSelectCodeIntGet();
            foreach (CCsvList Item in m_Csv.MyList)
            {
                if (Item.no == No)
                {
                    Session = Item;
                }
            }
            if (Session == null)
            {
                MessageBox.Show("計測データが選択されていません。");
                return;
            }

            int ElapsedTime = 0;
            // Called before CsvRead, which loads the chosen session's readings (chosen by its no
            // and Interval) into m_Csv.MyDataList.
            m_Csv.DataListClea();
            string ret = m_Csv.CsvRead(m_CsvFile, Session.no, Session.Interval, ref ElapsedTime);
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }

            // The inspection row takes height, weight, masters, comment and reception date from
            // the form as they are at import time, and takes times and interval from the session.
            CDbInspectionData Data = new CDbInspectionData();
            Data.MyPatientId = NumPatientId.intNumber;
            Data.MyWeight = NumWeight.shortNumber;
            Data.MyHeight = NumHeight.shortNumber;
            Data.MyFaciltyId = MstIdGet(CmbFacility);
            Data.MyDepartmentId = MstIdGet(CmbDepartment);
            Data.MyDoctorId = MstIdGet(CmbDoctor);
            Data.MyComment = TxtComment.TextValue;
            Data.MyReceptionDate = DatReception.daDate;
            Data.MyMeasurementDateTime = Session.StartTime;
            Data.MyEndTime = Session.EndTime;
            Data.MyInterval = Session.Interval;
            Data.MyModel = m_Csv.MyModel;
            Data.MySn = CodSn.code;
            Data.MyKeiFileName = m_CsvFile;
            // Four writes in order: inspection data, readings, the session's time record and the
            // remembered file name. Each write runs only while the earlier ones have returned "",
            // and the first error is shown.
            ret = Data.DataInsert(m_Csv.MyDataList);
            if (ret == "")
            {
                ret = Data.MeiInsert(m_Csv.MyDataList);
            }
            if (ret == "")
            {
                ret = Data.KeiTimeInsert(new ArrayList { new CKeiTimeList(Session.StartTime, Session.EndTime, Session.Interval) });
            }
            if (ret == "")
            {
                // Remembering the file lets DataStart open the picker in its folder on the next
                // start.
                m_Basic.MySaveFileName = m_CsvFile;
                ret = m_Basic.SqlUpdate(3);
            }
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            // The session list and the inspection list are rebuilt so both show the import; the
            // return value of CsvListRead is not checked here.
            CsvListRead();
            InspectionListRead();
        }

        /// <summary>
        /// 患者の検査一覧
        /// </summary>
        private void InspectionListRead()
        {
            LstInspection.boxClear();
            ArrayList DataList = new ArrayList();
            // The ? placeholder is bound to the patient Id. Each row comes back as a CCodeTblList
            // whose Name holds the MeasurementDateTime text.
            string ret = new CDbMst().GetList("SELECT [Id], [MeasurementDateTime] FROM [InspectionData] WHERE [PatientId] = ? ORDER BY [Id]", ref DataList, NumPatientId.intNumber);
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            foreach (CCodeTblList Item in DataList)
            {
                // The Id is right-aligned to 8 characters, so Id 42 shows as six spaces, then
                // "42", two spaces and the date.
                LstInspection.ListAdd(Item.Id, String.Format("{0,8}", Item.Id) + "  " + Item.Name);
            }
        }

        private void LstInspection_BoxClickOn(object sender, EventArgs e)
        {
            int Id = LstInspection.ListSelectCodeIntGet();
            if (Id < 0)
            {
                return;
            }
            CDbInspectionData Data = new CDbInspectionData();
            Data.MyId = Id;
            // The readings are read only if the inspection row was read. The shared fields below
            // are set only after both reads succeed, so a failure keeps the previous inspection's
            // state.
            string ret = Data.DataRead();
            ArrayList DataList = new ArrayList();
            if (ret == "")
            {
                ret = Data.MeisaiRead(ref DataList);
            }
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            // These must be set before ReportLoad, which draws from m_DataList and
            // m_StartTime/m_EndTime.
            m_InspectionId = Id;
            m_DataList = DataList;
            m_StartTime = Data.MyMeasurementDateTime;
            m_EndTime = Data.MyEndTime;
            MstSelect(CmbFacility, Data.MyFaciltyId);
            MstSelect(CmbDepartment, Data.MyDepartmentId);
            MstSelect(CmbDoctor, Data.MyDoctorId);
            DatReception.daDate = Data.MyReceptionDate;
            CodSn.code = Data.MySn;
            TxtComment.TextValue = Data.MyComment;
            lblModel.Text = Data.MyModel;
            lblStart.Text = String.Format("{0:yyyy/MM/dd HH:mm:ss}", m_StartTime);
            lblEnd.Text = String.Format("{0:yyyy/MM/dd HH:mm:ss}", m_EndTime);
            ReportLoad();
        }

        private void BtnUpdate_ButtonOn(object sender, EventArgs e)
        {
            if (m_InspectionId < 0)
            {
                MessageBox.Show("検査が選択されていません。");
                return;
            }
            CDbInspectionData Data = new CDbInspectionData();
            Data.MyId = m_InspectionId;
            // The stored row is read first, so fields not on this form keep their saved values.
            // Only the masters, comment, serial number, height and weight are overwritten before
            // DataUpdate.
            string ret = Data.DataRead();
            if (ret == "")
            {
                Data.MyFaciltyId = MstIdGet(CmbFacility);
                Data.MyDepartmentId = MstIdGet(CmbDepartment);
                Data.MyDoctorId = MstIdGet(CmbDoctor);
                Data.MyComment = TxtComment.TextValue;
                Data.MySn = CodSn.code;
                Data.MyHeight = NumHeight.shortNumber;
                Data.MyWeight = NumWeight.shortNumber;
                ret = Data.DataUpdate();
            }
            if (ret != "")
            {
                MessageBox.Show(ret);
            }
        }

        private void BtnDelete_ButtonOn(object sender, EventArgs e)
        {
            if (m_InspectionId < 0)
            {
                MessageBox.Show("検査が選択されていません。");
                return;
            }
            // Only an explicit Yes goes on to delete.
            if (MessageBox.Show("表示中の検査を削除しますか？", "削除", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            InspectionDelete();
        }

        private void InspectionDelete()
        {
            // DataDelete takes a list of Ids; here it holds only the shown inspection.
            string ret = new CDbInspectionData().DataDelete(new ArrayList { m_InspectionId });
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            // Run only after a successful delete. This returns the form to the no-inspection state
            // that update, delete and analysis check for.
            m_InspectionId = -1;
            m_DataList = new ArrayList();
            lblModel.Text = "";
            lblStart.Text = "";
            lblEnd.Text = "";
            ReportClear();
            InspectionListRead();
        }
        #endregion

        #region グラフ・レポート
        /// <summary>
        /// 表示中の検査のレポート（なければ既定値）・マスク・解析範囲
        /// </summary>
        private void ReportLoad()
        {
            CDbReportData Report = new CDbReportData();
            Report.MyInspectionId = m_InspectionId;
            ArrayList MaskList = new ArrayList();
            // An existing report sets Stored, and its masks are then read. "NOT KEY" fills
            // defaults instead: the range is the whole measurement, the standards come from the
            // basic settings, and both scales are 50 to 100. Any other error stops before drawing.
            string ret = Report.ReportDataRead();
            bool Stored = (ret == "");
            if (Stored)
            {
                ret = Report.MaskDataRead(ref MaskList);
            }
            else if (ret == "NOT KEY")
            {
                ret = "";
                Report.MyStartRengTime = m_StartTime;
                Report.MyEndRengTime = m_EndTime;
                Report.MyStandard = m_Basic.MyStandard;
                Report.MyKotei = m_Basic.MyStandard1;
                Report.MySpO2MinScale = 50;
                Report.MySpO2MaxScale = 100;
                Report.MyPulseMinScale = 50;
                Report.MyPulseMaxScale = 100;
                Report.MySpO2Comment = "";
                Report.MyPulseComment = "";
            }
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            NumReportStandard.intNumber = Report.MyStandard;
            NumKotei.intNumber = Report.MyKotei;
            NumSpO2Min.intNumber = Report.MySpO2MinScale;
            NumSpO2Max.intNumber = Report.MySpO2MaxScale;
            NumPulseMin.intNumber = Report.MyPulseMinScale;
            NumPulseMax.intNumber = Report.MyPulseMaxScale;
            NumTimeInterval.intNumber = Report.MyTimeInterval;
            TxtSpO2Comment.TextValue = Report.MySpO2Comment;
            TxtPulseComment.TextValue = Report.MyPulseComment;

            // The previous inspection's points, masks and results are removed before the new
            // points are added.
            ReportClear();
            foreach (CCsvData Data in m_DataList)
            {
                // Both graphs get the same points; GrpData shows the masks and GrpRenge shows the
                // analysis range.
                GrpData.AddList(Data.ElapsedTime, Data.SP02, Data.Pulse);
                GrpRenge.AddList(Data.ElapsedTime, Data.SP02, Data.Pulse);
            }
            GrpData.StartVal = 0;
            // The horizontal axis runs in seconds from the start. For example, 22:00:00 to
            // 06:00:00 the next day gives 28800.
            GrpData.EndVal = (int)(m_EndTime - m_StartTime).TotalSeconds;
            GrpData.StartTimeVal = m_StartTime;
            GrpData.EndTimeVal = m_EndTime;
            GrpData.VerticalMinSp02 = Report.MySpO2MinScale;
            GrpData.VerticalMaxSp02 = Report.MySpO2MaxScale;
            GrpData.VerticalMinPulse = Report.MyPulseMinScale;
            GrpData.VerticalMaxPulse = Report.MyPulseMaxScale;
            foreach (CMaskList Mask in MaskList)
            {
                GrpData.MaskAddList(Mask.StartTime, Mask.EndTime);
            }
            GrpData.DrowGraph();

            GrpRenge.StartVal = GrpData.StartVal;
            GrpRenge.EndVal = GrpData.EndVal;
            GrpRenge.StartTimeVal = m_StartTime;
            GrpRenge.EndTimeVal = m_EndTime;
            GrpRenge.VerticalMinSp02 = Report.MySpO2MinScale;
            GrpRenge.VerticalMaxSp02 = Report.MySpO2MaxScale;
            GrpRenge.VerticalMinPulse = Report.MyPulseMinScale;
            GrpRenge.VerticalMaxPulse = Report.MyPulseMaxScale;
            // The stored range times become offsets. For example, a range start of 23:30:00 with a
            // measurement start of 22:00:00 gives 5400 seconds.
            GrpRenge.StartRengVal = (Report.MyStartRengTime - m_StartTime).TotalSeconds;
            GrpRenge.EndRengVal = (Report.MyEndRengTime - m_StartTime).TotalSeconds;
            TimRengStart.daTime = Report.MyStartRengTime;
            TimRengEnd.daTime = Report.MyEndRengTime;
            GrpRenge.DrowGraph();

            // Results are shown only for a saved report. Defaults alone have not been analysed.
            if (Stored)
            {
                ReportShow(Report);
            }
        }

        /// <summary>
        /// グラフと解析結果の消去
        /// </summary>
        private void ReportClear()
        {
            // Each graph's list is cleared and then redrawn so no old drawing stays. The
            // histograms repaint through Invalidate instead of DrowGraph.
            GrpData.CleearList();
            GrpData.MaskClear();
            GrpData.DrowGraph();
            GrpRenge.CleearList();
            GrpRenge.DrowGraph();
            lblResultPatient.Text = "";
            lblResultTime.Text = "";
            lblResultStat.Text = "";
            lblResultBand.Text = "";
            GrpHstSpO2.ClearList();
            GrpHstSpO2.Invalidate();
            GrpHstPulse.ClearList();
            GrpHstPulse.Invalidate();
            GrpBand.CleearList();
            GrpBand.DrowGraph();
            GrpListSpO2.CleearList();
            GrpListSpO2.MaskClear();
            GrpListSpO2.DrowGraph();
            GrpListPulse.CleearList();
            GrpListPulse.MaskClear();
            GrpListPulse.DrowGraph();
        }

        private void GrpData_StartMaskOn(object sender, EventArgs e)
        {
            // The drag gives offsets in seconds and may run right to left. For example, 900 and
            // 300 become 300 to 900, and then times from m_StartTime.
            double Start = GrpData.StartMaskChg;
            double End = GrpData.EndMaskChg;
            if (Start > End)
            {
                double Wk = Start;
                Start = End;
                End = Wk;
            }
            GrpData.MaskAddList(m_StartTime.AddSeconds(Start), m_StartTime.AddSeconds(End));
            GrpData.DrowGraph();
        }

        private void BtnMaskCancel_ButtonOn(object sender, EventArgs e)
        {
            // Mask changes stay only on the graph until BtnAnalysis saves GrpData.MaskList.
            GrpData.MaskListRemove();
            GrpData.DrowGraph();
        }

        private void GrpRenge_StartRengOn(object sender, EventArgs e)
        {
            // Keeps the time picker in step with a drag on the range graph by turning offset
            // seconds into a clock time.
            TimRengStart.daTime = m_StartTime.AddSeconds(GrpRenge.StartRengVal);
        }

        private void GrpRenge_EndRengOn(object sender, EventArgs e)
        {
            TimRengEnd.daTime = m_StartTime.AddSeconds(GrpRenge.EndRengVal);
        }

        private void TimRengStart_ValidatedOn(object sender, EventArgs e)
        {
            // The reverse direction: a typed time becomes offset seconds. A time before
            // m_StartTime gives a negative offset.
            GrpRenge.StartRengVal = (TimRengStart.daTime - m_StartTime).TotalSeconds;
            GrpRenge.DrowGraph();
        }

        private void TimRengEnd_ValidatedOn(object sender, EventArgs e)
        {
            GrpRenge.EndRengVal = (TimRengEnd.daTime - m_StartTime).TotalSeconds;
            GrpRenge.DrowGraph();
        }

        private void BtnAnalysis_ButtonOn(object sender, EventArgs e)
        {
            if (m_InspectionId < 0)
            {
                MessageBox.Show("検査が選択されていません。");
                return;
            }
            // The report is built from the screen: the range from GrpRenge, scales, standards,
            // interval, comments and GrpData's current masks.
            CDbReportData Report = new CDbReportData();
            Report.MyInspectionId = m_InspectionId;
            Report.MyStartRengTime = m_StartTime.AddSeconds(GrpRenge.StartRengVal);
            Report.MyEndRengTime = m_StartTime.AddSeconds(GrpRenge.EndRengVal);
            Report.MyStandard = NumReportStandard.intNumber;
            Report.MyKotei = NumKotei.intNumber;
            Report.MySpO2MinScale = NumSpO2Min.intNumber;
            Report.MySpO2MaxScale = NumSpO2Max.intNumber;
            Report.MyPulseMinScale = NumPulseMin.intNumber;
            Report.MyPulseMaxScale = NumPulseMax.intNumber;
            Report.MyTimeInterval = NumTimeInterval.intNumber;
            Report.MySpO2Comment = TxtSpO2Comment.TextValue;
            Report.MyPulseComment = TxtPulseComment.TextValue;
            Report.MaskClear();
            foreach (CMaskList Mask in GrpData.MaskList)
            {
                Report.MaskAddList(Mask.StartTime, Mask.EndTime);
            }
            // The report row and the masks are each replaced by a delete followed by an insert.
            // The first error stops the chain and is shown.
            string ret = Report.ReportDataDelete();
            if (ret == "")
            {
                ret = Report.ReportDataInsert();
            }
            if (ret == "")
            {
                ret = Report.MaskDataDelete();
            }
            if (ret == "")
            {
                ret = Report.MaskInsert();
            }
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            // ReportShow reads the saved report back again and analyses it.
            ReportShow(Report);
        }

        /// <summary>
        /// 保存されたレポートの計算と表示
        /// </summary>
        private void ReportShow(CDbReportData Report)
        {
            // Rereads the full report and its masks, then ReportCalc works out the statistics over
            // m_DataList. So m_DataList must hold this inspection's readings before this is
            // called.
            string ret = Report.ReportDataReadAll();
            if (ret == "")
            {
                ret = Report.MaskDataRead();
            }
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            Report.ReportCalc(m_DataList);

            // Each label is one text with \n line breaks.
            lblResultPatient.Text = String.Format("患者名　{0}\n性別　{1}　年齢　{2}歳\n診療科　{3}\n主治医　{4}\n機種　{5}　製造番号　{6}\n計測　{7:yyyy/MM/dd HH:mm:ss} - {8:yyyy/MM/dd HH:mm:ss}",
                Report.MyPatientName, Report.MySex, new CCalc().AgeCalc(Report.MyBirthDate), Report.MyDepartmentName, Report.MyDoctorName,
                Report.MyModel, Report.MySn, Report.MyMeasurementDateTime, Report.MyEndTime);
            // The rates are ratios multiplied by 100 for display. For example, 0.953 shows as
            // 95.3%.
            lblResultTime.Text = String.Format("計測時間　{0:HH:mm:ss}\n解析時間　{1:HH:mm:ss}\n有効時間　{2:HH:mm:ss}　{3:0.0}%\n欠損時間　{4:HH:mm:ss}　{5:0.0}%",
                Report.MySokuteTime, Report.MyKaisekiTime, Report.MyYukouTime, Report.MyTimeRt * 100, Report.MyMukouTime, Report.MyMukouRt * 100);
            lblResultStat.Text = String.Format("SpO2　平均 {0:0.0}　中央値 {1}　SD {2:0.00}　最大 {3}　最小 {4}\n脈拍　平均 {5:0.0}　中央値 {6}　SD {7:0.00}　最大 {8}　最小 {9}\n基準低SpO2 {10}%未満　{11}回　{12:HH:mm:ss}",
                Report.MyAveragSpO2, Report.MyCenterSpO2, Report.MySdSpO2, Report.MyMaxSpO2, Report.MyMinSpO2,
                Report.MyAveragPulse, Report.MyCenterPulse, Report.MySdPulse, Report.MyMaxPulse, Report.MyMinPulse,
                Report.MyStanderdSpO2, Report.MyTeiNum, Report.MyTeiTime);

            int[] TeiPt = new int[4];
            int[] TeiNum = new int[4];
            double[] TeiTime = new double[4];
            int[] DownNum = new int[4];
            int[] DownTime = new int[4];
            // Fills the four-band arrays with thresholds, low-SpO2 counts and times, and drop
            // counts and times.
            Report.MyTeiSet(TeiPt);
            Report.MyTeiNumGet(ref TeiNum);
            Report.MyTeiNumGet(ref TeiTime);
            Report.MyDownNum(DownNum);
            Report.MyDownTime(DownTime);
            string[] BandName = new string[5];
            // Band i runs from TeiPt[i+1] up to below TeiPt[i]. For example, thresholds
            // {90,85,80,75} give "85～90%未満", "80～85%未満" and "75～80%未満", and index 3 gives "75%未満".
            for (int i = 0; i < 3; i++)
            {
                BandName[i] = String.Format("{0}～{1}%未満", TeiPt[i + 1], TeiPt[i]);
            }
            BandName[3] = String.Format("{0}%未満", TeiPt[3]);
            // The fifth name is used only in the GrpBand legend; the text loops below cover four
            // bands.
            BandName[4] = "その他";
            string Band = "低SpO2";
            for (int i = 0; i < 4; i++)
            {
                // Times in seconds are shown as TimeSpan. For example, 3725 shows as 01:02:05.
                Band += String.Format("\n{0}　{1}回　{2}", BandName[i], TeiNum[i], TimeSpan.FromSeconds(TeiTime[i]));
            }
            Band += "\n低下";
            for (int i = 0; i < 4; i++)
            {
                // The drop rows are labelled 2%, 3%, 4% and "5%以上" as i goes from 0 to 3.
                Band += String.Format("\n{0}%{1}　{2}回　{3}", i + 2, i == 3 ? "以上" : "", DownNum[i], TimeSpan.FromSeconds(DownTime[i]));
            }
            lblResultBand.Text = Band;

            GrpHstSpO2.ClearList();
            foreach (CRateSpO2List Rate in Report.RateSpO2List)
            {
                // Each histogram entry pairs a share as a percent (Rate × 100) with an SpO2 value;
                // the axis runs 0 to 100.
                GrpHstSpO2.AddList(Rate.Rate * 100, Rate.SP02);
            }
            GrpHstSpO2.VerticalMin = 0;
            GrpHstSpO2.VerticalMax = 100;
            GrpHstSpO2.Invalidate();
            GrpHstPulse.ClearList();
            foreach (CRatePulseList Rate in Report.RatePulseList)
            {
                GrpHstPulse.AddList(Rate.Rate * 100, Rate.Pulse);
            }
            GrpHstPulse.VerticalMin = 0;
            GrpHstPulse.VerticalMax = 100;
            GrpHstPulse.Invalidate();

            CGraphCommon Common = new CGraphCommon();
            Label[] BandLabel = { lblBand0, lblBand1, lblBand2, lblBand3, lblBand4 };
            // The first four slices are each band's time as a percent of MyKaisekiSecond, and the
            // fifth is what remains of 100. For example, over 10000 s with band times
            // {500,300,200,0}, the slices are 5, 3, 2 and 0, with a rest of 90.
            double Rest = 100;
            GrpBand.CleearList();
            for (int i = 0; i < 5; i++)
            {
                double Rt = Rest;
                if (i < 4)
                {
                    Rt = TeiTime[i] / Report.MyKaisekiSecond * 100;
                    Rest -= Rt;
                }
                GrpBand.AddList(Rt);
                // Each legend label takes the colour for its slice index from BandGraphColor.
                BandLabel[i].BackColor = Common.BandGraphColor(i);
                BandLabel[i].Text = BandName[i];
            }
            GrpBand.DrowGraph();

            LineShow(GrpListSpO2, Report, true);
            LineShow(GrpListPulse, Report, false);
        }

        /// <summary>
        /// Draws one channel over the saved range. Only readings with ElapsedTime inside
        /// [MyStartReng, MyEndReng], ends included, are added, in value-then-time order. The
        /// report's masks and the chosen channel's scale are then applied.
        /// </summary>
        private void LineShow(CGraphLine.CGraphList Graph, CDbReportData Report, bool SpO2)
        {
            Graph.CleearList();
            foreach (CCsvData Data in m_DataList)
            {
                if (Data.ElapsedTime >= Report.MyStartReng && Data.ElapsedTime <= Report.MyEndReng)
                {
                    Graph.AddList(SpO2 ? Data.SP02 : Data.Pulse, Data.ElapsedTime);
                }
            }
            Graph.StartVal = Report.MyStartReng;
            Graph.EndVal = Report.MyEndReng;
            Graph.StartTimeVal = Report.MyMeasurementDateTime;
            Graph.EndTimeVal = Report.MyEndTime;
            Graph.MaskClear();
            foreach (CMaskList Mask in Report.MaskList)
            {
                Graph.MaskAddList(Mask.StartTime, Mask.EndTime);
            }
            Graph.VerticalMin = SpO2 ? Report.MySpO2MinScale : Report.MyPulseMinScale;
            Graph.VerticalMax = SpO2 ? Report.MySpO2MaxScale : Report.MyPulseMaxScale;
            Graph.DrowGraph();
        }
        #endregion

        #region 設定
        private void SettingShow()
        {
            // Copies the basic settings from m_Basic into the settings page controls.
            NumStanderdType.shortNumber = m_Basic.MyStanderdType;
            NumStandard.intNumber = m_Basic.MyStandard;
            NumStandard1.intNumber = m_Basic.MyStandard1;
        }

        private void BtnSetting_OkButtonOn(object sender, EventArgs e)
        {
            // m_Basic changes in memory before SqlUpdate(2), so even if saving fails, later
            // default reports in ReportLoad use these values.
            m_Basic.MyStanderdType = NumStanderdType.shortNumber;
            m_Basic.MyStandard = NumStandard.intNumber;
            m_Basic.MyStandard1 = NumStandard1.intNumber;
            string ret = m_Basic.SqlUpdate(2);
            if (ret != "")
            {
                MessageBox.Show(ret);
            }
        }

        private void BtnSetting_CancelButtonOn(object sender, EventArgs e)
        {
            // Cancel rereads the stored settings, dropping unsaved edits, and shows them again.
            string ret = m_Basic.SqlRead();
            if (ret != "")
            {
                MessageBox.Show(ret);
            }
            SettingShow();
        }
        #endregion
    }
}
