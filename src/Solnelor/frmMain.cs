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
        private string m_CsvFile = "";
        /// <summary>
        /// 表示中の検査（-1 は未選択）と、その計測値・開始・終了
        /// </summary>
        private int m_InspectionId = -1;
        private ArrayList m_DataList = new ArrayList();
        private DateTime m_StartTime;
        private DateTime m_EndTime;

        public frmMain()
        {
            InitializeComponent();
            DatBirthDate.daDate = DateTime.Today;
            DatReception.daDate = DateTime.Today;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            //-------------------------------
            //ライセンスの判定
            //-------------------------------
            DlgLicense dlg = new DlgLicense();
            dlg.ShowDialog(this);
            if (!dlg.Run)
            {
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
            CmbSex.ComboClear();
            CmbSex.ComboAdd("男", "0");
            CmbSex.ComboAdd("女", "1");

            string ret = m_Basic.SqlRead();
            if (ret != "")
            {
                MessageBox.Show(ret);
            }
            SettingShow();
            if (m_Basic.MySaveFileName.Length > 0)
            {
                FilCsv.Path = System.IO.Path.GetDirectoryName(m_Basic.MySaveFileName);
            }

            MstSet(CmbFacility, "SELECT [Id], [Name] FROM [FacilityMst] ORDER BY [Id]");
            MstSet(CmbDepartment, "SELECT [Id], [Name] FROM [DepartmentMst] ORDER BY [Id]");
            MstSet(CmbDoctor, "SELECT [Id], [Name] FROM [DoctorMst] ORDER BY [Id]");
        }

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
            int Id = Combo.ComboSelectCodeIntGet();
            if (Id < 0)
            {
                return 0;
            }
            return Id;
        }

        private void MstSelect(CCombo.CCombo Combo, int Id)
        {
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
            lblAge.Text = String.Format("{0}歳", Calc.AgeCalc(DatBirthDate.daDate));
            lblBmi.Text = String.Format("{0:0.0}", Calc.BmiCalc(NumWeight.intNumber, NumHeight.intNumber));
        }

        private void BtnSearch_ButtonOn(object sender, EventArgs e)
        {
            DlgSearch dlg = new DlgSearch();
            dlg.ShowDialog(this);
            if (dlg.MyId == -1)
            {
                return;
            }
            NumPatientId.intNumber = dlg.MyId;
            TxtPatientName.TextValue = dlg.MyName;
            CmbSex.ComboCodeSelect(dlg.MySex.ToString());
            DatBirthDate.daDate = dlg.MyBirthDate;
            NumHeight.shortNumber = dlg.MyHeight;
            NumWeight.shortNumber = dlg.MyWeight;
            AgeBmiShow();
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
            string ret = Patient.SqlRead(NumPatientId.intNumber);
            Patient.MyId = NumPatientId.intNumber;
            Patient.MyName = TxtPatientName.TextValue;
            Patient.MySex = (short)(CmbSex.ComboSelectCodeGet() == "1" ? 1 : 0);
            Patient.MyBirthDate = DatBirthDate.daDate;
            Patient.MyHeight = NumHeight.shortNumber;
            Patient.MyWeight = NumWeight.shortNumber;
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
            m_CsvFile = FilCsv.FileName;
            string ret = CsvListRead();
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            if (m_Csv.MyList.Count == 0)
            {
                MessageBox.Show("新しい計測データはありません。");
            }
        }

        private void BtnImport_ButtonOn(object sender, EventArgs e)
        {
            if (new CDbPatient().SqlRead(NumPatientId.intNumber) != "")
            {
                MessageBox.Show("患者が登録されていません。");
                return;
            }
            CCsvList Session = null;
            foreach (CCsvList Item in m_Csv.MyList)
            {
                if (Item.no == LstCsv.ListSelectCodeIntGet())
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
            m_Csv.DataListClea();
            string ret = m_Csv.CsvRead(m_CsvFile, Session.no, Session.Interval, ref ElapsedTime);
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }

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
                m_Basic.MySaveFileName = m_CsvFile;
                ret = m_Basic.SqlUpdate(3);
            }
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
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
            string ret = new CDbMst().GetList("SELECT [Id], [MeasurementDateTime] FROM [InspectionData] WHERE [PatientId] = ? ORDER BY [Id]", ref DataList, NumPatientId.intNumber);
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            foreach (CCodeTblList Item in DataList)
            {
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
            if (MessageBox.Show("表示中の検査を削除しますか？", "削除", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            InspectionDelete();
        }

        private void InspectionDelete()
        {
            string ret = new CDbInspectionData().DataDelete(new ArrayList { m_InspectionId });
            if (ret != "")
            {
                MessageBox.Show(ret);
                return;
            }
            m_InspectionId = -1;
            m_DataList = new ArrayList();
            lblModel.Text = "";
            lblStart.Text = "";
            lblEnd.Text = "";
            InspectionListRead();
        }
        #endregion

        #region 設定
        private void SettingShow()
        {
            NumStanderdType.shortNumber = m_Basic.MyStanderdType;
            NumStandard.intNumber = m_Basic.MyStandard;
            NumStandard1.intNumber = m_Basic.MyStandard1;
        }

        private void BtnSetting_OkButtonOn(object sender, EventArgs e)
        {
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
