/*
 * Holds one report's settings, the joined inspection and patient header, a list of masked time
 * ranges and a set of computed statistics, all keyed by a single inspection id. Callers set
 * MyInspectionId first, and every query, insert and delete builds its values or WHERE clause from
 * that id. The read methods load fields from the ReportData and DataMask tables and the joined
 * master tables, using connections from the CDb made in the constructor. The insert and delete
 * methods write those fields back. Each database method returns an empty string on success, NOT
 * KEY from the single-row reads when no row matches, or an exception message. ReportCalc passes
 * the loaded times, standard and mask ranges to a CCalc, runs it over a sample list and stores the
 * results in the evaluation properties and four-element arrays.
 */
using System;
using System.Collections;
using System.Text;
using System.Data.OleDb;
using Solnelor;
using Solnelor.Data;
using Solnelor.Struct;
namespace Solnelor.Data
{
    /// <summary>
    /// Each database method opens the connection returned by m_MyDb.Connect, runs its statement and
    /// closes the connection in its finally block. No connection stays open between calls made
    /// through these methods.
    /// </summary>
    class CDbReportData
    {
        public CDbReportData()
        {
            // The CDb is created once per instance and reused by every database method; close
            // releases it through ConnectClose.
            m_MyDb = new CDb();
        }

        #region アクセッサ関数
        /// <summary>
        /// CInspectionDataテーブルのIdフィールドにセットするための値。
        /// </summary>
        public int MyInspectionId
        {
            get { return m_InspectionId; }
            set
            {
                // Setting the id also sets m_MaskInspectionId, the value MaskInsert writes.
                // Nothing else assigns either field, so the two always match.
                m_InspectionId = value;
                m_MaskInspectionId = value;
            }
        }

        /// <summary>
        /// レングス開始時間
        /// </summary>
        public DateTime MyStartRengTime
        {
            get { return m_RengStartTime; }
            set { m_RengStartTime = value; }
        }
        /// <summary>
        /// 計測開始してからのレングス開始時間(秒) 
        /// </summary>
        public int MyStartReng
        {
            get 
            {
                // Whole seconds from the measurement start to MyStartRengTime, truncated toward
                // zero by the cast: a measurement start of 10:00:00 and a MyStartRengTime of
                // 10:05:30.7 give 330. Only ReportDataReadAll loads the measurement start. Before
                // it runs, the field holds default(DateTime) and the result is not a usable
                // offset.
                return (int)(MyStartRengTime - this.MyMeasurementDateTime).TotalSeconds;
            }
        }
        /// <summary>
        /// レングス終了時間
        /// </summary>
        public DateTime MyEndRengTime
        {
            get { return m_RengEndTime; }
            set { m_RengEndTime = value; }
        }
        /// <summary>
        /// 計測開始してからのレングス終了時間(秒) 
        /// </summary>
        public int MyEndReng
        {
            get 
            {
                // Same calculation for MyEndRengTime; a value earlier than the measurement start
                // gives a negative count.
                return (int)(MyEndRengTime - this.MyMeasurementDateTime).TotalSeconds;
            }
        }

        /// <summary>
        /// 基準低SpO2
        /// </summary>
        public int MyStandard
        {
            // m_Standard is stored in the Standard column, handed to CCalc.Standard and used as
            // the top of the threshold ladder that ReportCalc builds.
            get { return m_Standard; }
            set { m_Standard = value; }
        }
        /// <summary>
        /// 低下持続
        /// </summary>
        public int MyKotei
        {
            // m_Kotei is written to and read from the Kotei column, and ReportCalc passes it to
            // CCalc.LowSpO2DownNum.
            get { return m_Kotei; }
            set { m_Kotei = value; }
        }

        /// <summary>
        /// SpO2 グラフスケール最小値
        /// </summary>
        public int MySpO2MinScale
        {
            get { return m_SpO2MinScale; }
            set { m_SpO2MinScale = value; }
        }
        /// <summary>
        /// SpO2 グラフスケール最大値
        /// </summary>
        public int MySpO2MaxScale
        {
            get { return m_SpO2MaxScale; }
            set { m_SpO2MaxScale = value; }
        }
        /// <summary>
        /// 脈拍 グラフスケール最小値
        /// </summary>
        public int MyPulseMinScale
        {
            get { return m_PulseMinScale; }
            set { m_PulseMinScale = value; }
        }
        /// <summary>
        /// 脈拍 グラフスケール最大値
        /// </summary>
        public int MyPulseMaxScale
        {
            get { return m_PulseMaxScale; }
            set { m_PulseMaxScale = value; }
        }
        /// <summary>
        /// 時間グラフスケール間隔
        /// </summary>
        public int MyTimeInterval
        {
            get { return m_TimeInterval; }
            set { m_TimeInterval = value; }
        }
        /// <summary>
        /// SpO2コメント
        /// </summary>
        public string MySpO2Comment
        {
            // ReportDataInsert sends a null comment as an empty string, so a comment that was
            // never set is still stored as a value.
            get { return m_SpO2Comment; }
            set { m_SpO2Comment = value; }
        }
        /// <summary>
        /// 脈拍コメント
        /// </summary>
        public string MyPulseComment
        {
            get { return m_PulseComment; }
            set { m_PulseComment = value; }
        }
        /// <summary>
        /// 患者ID
        /// </summary>
        public int MyPatientId
        {
            // This and the following read-only header properties are filled only by
            // ReportDataReadAll. Until that call succeeds, they return default values: 0, null or
            // default(DateTime).
            get { return m_PatientId; }
        }
        /// <summary>
        /// 体重
        /// </summary>
        public short MyWeight
        {
            get { return m_Weight; }
        }
        /// <summary>
        /// 身長
        /// </summary>
        public short MyHeight
        {
            get { return m_Height; }
        }
        /// <summary>
        /// 受付年月日
        /// </summary>
        public DateTime MyReceptionDate
        {
            get { return m_ReceptionDate; }
        }
        /// <summary>
        /// 計測開始日時
        /// </summary>
        public DateTime MyMeasurementDateTime
        {
            get { return m_MeasurementDateTime; }
        }
        /// <summary>
        /// 計測終了日時
        /// </summary>
        public DateTime MyEndTime
        {
            get { return m_EndTime; }
        }
        /// <summary>
        /// 計測開始してからの計測終了時間(秒) 
        /// </summary>
        public int MyEnd
        {
            get 
            {
                TimeSpan TiSpan;
                // Seconds from measurement start to measurement end, truncated by the cast. For
                // example, a start at 22:00:00 and an end at 06:00:00 the next day give 28800.
                TiSpan = m_EndTime - m_MeasurementDateTime;
                return (int)TiSpan.TotalSeconds;
            }
        }
        /// <summary>
        /// 記録間隔
        /// </summary>
        public short MyInterval
        {
            get { return m_Interval; }
        }
        /// <summary>
        /// 機種
        /// </summary>
        public string MyModel
        {
            get { return m_Model; }
        }
        /// <summary>
        /// 機種製造番号
        /// </summary>
        public string MySn
        {
            get { return m_Sn; }
        }
        /// <summary>
        /// 患者名
        /// </summary>
        public string MyPatientName
        {
            get { return m_PatientName; }
        }
        /// <summary>
        /// 生年月日
        /// </summary>
        public DateTime MyBirthDate
        {
            get { return m_BirthDate; }
        }
        /// <summary>
        /// 性別
        /// </summary>
        public string MySex
        {
            get 
            {
                // A code of 0 or 1 selects one of the two fixed labels, and any other code returns
                // an empty string. Because the field defaults to 0, an instance not yet loaded by
                // ReportDataReadAll returns the first label.
                if (m_Sex == 0)
                {
                    return "男";
                }
                else if (m_Sex == 1)
                {
                    return "女";
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 院内科名称
        /// </summary>
        public string MyDepartmentName
        {
            get { return m_DepartmentName; }
        }
        /// <summary>
        /// 医師
        /// </summary>
        public string MyDoctorName
        {
            get { return m_DoctorName; }
        }
        #endregion
        #region DataMask関係
        public void MaskAddList(DateTime StartTime, DateTime EndTime)
        {
            // Appends with no check of order, overlap or start before end. MaskInsert writes each
            // entry as its own row, and ReportCalc copies every entry into CCalc.
            m_MaskList.Add(new CMaskList(StartTime, EndTime));

        }
        /// <summary>
        /// リストの数
        /// </summary>
        public int MaskListCount
        {
            get { return m_MaskList.Count; }
        }
        /// <summary>
        /// リスト
        /// </summary>
        public ArrayList MaskList
        {
            // Returns the live list rather than a copy, so entries a caller adds or removes are
            // seen by MaskInsert and ReportCalc.
            get { return m_MaskList; }
        }
        /// <summary>
        /// リストを消去
        /// </summary>
        public void MaskClear()
        {
            // MaskDataRead calls this before reloading, so rows read from the table replace any
            // ranges added by hand.
            m_MaskList.Clear();
        }
        #endregion

        #region レポートデータ・レート関係
        /// <summary>
        /// リストに追加
        /// </summary>
        public void RateSpO2ListkAddList(int SpO2, int TotalTime, double Rate)
        {
            // ReportCalc clears this list and refills it from CCalc on every run, so entries added
            // here by other callers are lost on the next calculation.
            m_RateSpO2List.Add(new CRateSpO2List(SpO2, TotalTime, Rate));

        }
        /// <summary>
        /// リストの数
        /// </summary>
        public int RateSpO2ListCount
        {
            get { return m_RateSpO2List.Count; }
        }
        /// <summary>
        /// リスト
        /// </summary>
        public ArrayList RateSpO2List
        {
            // Same list object as RateSpO2ListData.
            get { return m_RateSpO2List; }
        }
        /// <summary>
        /// リストを消去
        /// </summary>
        public void RateSpO2ListClear()
        {
            m_RateSpO2List.Clear();
        }

        /// <summary>
        /// リストに追加
        /// </summary>
        public void RatePulseListkAddList(int Pulse, int TotalTime, double Rate)
        {
            // Like the SpO2 list, this one is cleared and rebuilt by each ReportCalc call.
            m_RatePulseList.Add(new CRatePulseList(Pulse, TotalTime, Rate));

        }
        /// <summary>
        /// リストの数
        /// </summary>
        public int RatePulseListCount
        {
            get { return m_RatePulseList.Count; }
        }
        /// <summary>
        /// リスト
        /// </summary>
        public ArrayList RatePulseList
        {
            get { return m_RatePulseList; }
        }
        /// <summary>
        /// リストを消去
        /// </summary>
        public void RatePulseListClear()
        {
            m_RatePulseList.Clear();
        }

        /// <summary>
        /// A second accessor for the same m_RateSpO2List object; reading through either one gives
        /// identical contents.
        /// </summary>
        public ArrayList RateSpO2ListData
        {
            get { return m_RateSpO2List; }
        }

        public ArrayList RatePulseListData
        {
            // A second accessor for the same m_RatePulseList object as RatePulseList.
            get { return m_RatePulseList; }
        }
        #endregion

        #region レポートデータ・エヴァル関係
        /// <summary>
        /// 計測開始時間
        /// </summary>
        public DateTime MySokuteTime
        {
            // The DateTime properties in this region carry a duration as an offset from the fixed
            // midnight base in ReportCalc. The matching Second properties hold the same duration
            // as a plain number of seconds.
            get { return m_SokuteTime; }
            set { m_SokuteTime = value; }
        }

        /// <summary>
        /// レングス解析開始時間
        /// </summary>
        public DateTime MyKaisekiTime
        {
            get { return m_KaisekiTime; }
            set { m_KaisekiTime = value; }
        }
        /// <summary>
        /// レングス解析時間
        /// </summary>
        public double MyKaisekiSecond
        {
            get { return m_KaisekiSecond; }
            set { m_KaisekiSecond = value; }
        }

        /// <summary>
        /// 有効開始時間
        /// </summary>
        public DateTime MyYukouTime
        {
            get { return m_YukouTime; }
            set { m_YukouTime = value; }
        }

        /// <summary>
        /// 有効時間
        /// </summary>
        public double MyYukouSecond
        {
            get { return m_YukouSecond; }
            set { m_YukouSecond = value; }
        }

        /// <summary>
        /// 有効値割合
        /// </summary>
        public double MyTimeRt
        {
            // ReportCalc sets this to exactly 1 when the valid time exceeds the analysis time;
            // otherwise it takes CCalc.ValidTimeR.
            get { return m_TimeRt; }
            set { m_TimeRt = value; }
        }
        /// <summary>
        /// 無効開始時間
        /// </summary>
        public DateTime MyMukouTime
        {
            get { return m_MukouTime; }
            set { m_MukouTime = value; }
        }

        /// <summary>
        /// 無効時間
        /// </summary>
        public double MyMukouSecond
        {
            get { return m_MukouSecond; }
            set { m_MukouSecond = value; }
        }

        /// <summary>
        /// 無効値割合
        /// </summary>
        public double MyMukouRt
        {
            get { return m_MukouRt; }
            set { m_MukouRt = value; }
        }

        /// <summary>
        /// SpO2平均
        /// </summary>
        public double MyAveragSpO2
        {
            get { return m_AveragSpO2; }
            set { m_AveragSpO2 = value; }
        }
        /// <summary>
        /// SpO2中央
        /// </summary>
        public int MyCenterSpO2
        {
            get { return m_CenterSpO2; }
            set { m_CenterSpO2 = value; }
        }

        /// <summary>
        /// SpO2標準偏差
        /// </summary>
        public double MySdSpO2
        {
            get { return m_SdSpO2; }
            set { m_SdSpO2 = value; }
        }

        /// <summary>
        /// SpO2最大
        /// </summary>
        public int MyMaxSpO2
        {
            get { return m_MaxSpO2; }
            set { m_MaxSpO2 = value; }
        }

        /// <summary>
        /// SpO2最少
        /// </summary>
        public int MyMinSpO2
        {
            get { return m_MinSpO2; }
            set { m_MinSpO2 = value; }
        }
        /// <summary>
        /// 基準低SpO2
        /// </summary>
        public int MyStanderdSpO2
        {
            get { return m_StanderdSpO2; }
            // ReportCalc fills this from CCalc.Standard, which it first set from m_Standard.
            set { m_StanderdSpO2 = value; }
        }

        /// <summary>
        /// 脈拍数平均値
        /// </summary>
        public double MyAveragPulse
        {
            get { return m_AveragPulse; }
            set { m_AveragPulse = value; }
        }

        /// <summary>
        /// 脈拍数中央値
        /// </summary>
        public int MyCenterPulse
        {
            get { return m_CenterPulse; }
            set { m_CenterPulse = value; }
        }

        /// <summary>
        /// 脈拍数標準偏差
        /// </summary>
        public double MySdPulse
        {
            get { return m_SdPulse; }
            set { m_SdPulse = value; }
        }

        /// <summary>
        /// 脈拍数最大値
        /// </summary>
        public int MyMaxPulse
        {
            get { return m_MaxPulse; }
            set { m_MaxPulse = value; }
        }

        /// <summary>
        /// 脈拍数最少値
        /// </summary>
        public int MyMinPulse
        {
            get { return m_MinPulse; }
            set { m_MinPulse = value; }
        }
      
        /// <summary>
        /// （低下時間数・合計回数）
        /// </summary>
        public int MyTeiNum
        {
            // ReportCalc sets this from CCalc.LowSpO2Num with MyStandard and 0 as the two bounds.
            // That is the overall count below the standard, separate from the four banded counts.
            get { return m_TeiNum; }
            set { m_TeiNum = value; }
        }

        /// <summary>
        /// （低下時間数）
        /// </summary>
        public void MyTeiSet(int[] Num)
        {
            for (int x = 0; x < 4; x++)
            {
                // Copies the four thresholds in m_TeiPt, not counts, into the caller's array. The
                // array needs at least four elements or an IndexOutOfRangeException is thrown.
                // Before the first ReportCalc the values are all zero.
                Num[x] = m_TeiPt[x];
            }
        }
        /// <summary>
        /// （低下割合）
        /// </summary>
        public void MyTeiNumSet(int[] Num)
        {
            for (int x = 0; x < 4; x++)
            {
                // Copies the four per-band counts from the last ReportCalc; the array needs at
                // least four elements.
                Num[x] = m_TeiPtNum[x];
            }
        }
        /// <summary>
        /// （低下割合）
        /// </summary>
        public void MyTeiNumGet(ref int[] Num)
        {
            for (int x = 0; x < 4; x++)
            {
                // Same copy as MyTeiNumSet. The ref adds nothing here, because the array reference
                // is never replaced.
                Num[x] = m_TeiPtNum[x];
            }
        }
        /// <summary>
        /// （低下時間（残り））
        /// </summary>
        public void MyTeiTimeSet(double[] Num)
        {
            for (int x = 0; x < 4; x++)
            {
                // Copies the four per-band times computed by the last ReportCalc; the array needs
                // at least four elements.
                Num[x] = m_TeiPTime[x];
            }
        }
        /// <summary>
        /// （低下時間（残り））
        /// </summary>
        public void MyTeiNumGet(ref double[] Dt)
        {
            for (int x = 0; x < 4; x++)
            {
                // Although it shares its name with the int overload, this one copies m_TeiPTime,
                // the same data MyTeiTimeSet returns.
                Dt[x] = m_TeiPTime[x];
            }
        }
        
        /// <summary>
        /// （（下降））
        /// </summary>
        public void MyDownNum(int[] Num)
        {
            for (int x = 0; x < 4; x++)
            {
                // Copies the four counts that CCalc.LowSpO2DownNum wrote during the last
                // ReportCalc.
                Num[x] = m_DownNum[x];
            }
        }
        /// <summary>
        /// （（下降））
        /// </summary>
        public void MyDownTime(int[] Num)
        {
            for (int x = 0; x < 4; x++)
            {
                // Copies the four times written by the same LowSpO2DownNum call.
                Num[x] = m_DownTime[x];
            }
        }

        /// <summary>
        /// 低下持続開始時間
        /// </summary>
        public DateTime MyTeiTime
        {
            get { return m_TeiTime; }
            set { m_TeiTime = value; }
        }

        /// <summary>
        /// 低下持続時間
        /// </summary>
        public double MyTeiSecond
        {
            get { return m_TeiSecond; }
            set { m_TeiSecond = value; }
        }
        #endregion

        #region DB関連
        /// <summary>
        /// データベースに挿入
        /// </summary>
        /// <returns>失敗した場合の例外メッセージ、成功の場合は空の文字列</returns>
        //レポートデータの追加
	    public string ReportDataInsert(){  
            // Inserts one ReportData row from the current settings. The two comments go in as
            // parameters, and every other value is concatenated into the SQL text.
            string WkSQLStr = "";

            OleDbConnection Conn = null;
            OleDbDataReader OleReader = null;
            try
            {
                //データベースから値を索引する。
                Conn = m_MyDb.Connect;
                Conn.Open();

                WkSQLStr = "INSERT INTO [" + m_TblName + "] ([InspectionId],[RengStartTime],[RengEndTime],[Standard],[SpO2MinScale],[SpO2MaxScale],[PulseMinScale],[PulseMaxScale],[TimeInterval],[SpO2Comment],[PulseComment],[Kotei],[CreationDate]) ";
                // DateTime values become text in the current culture's format and are quoted, so
                // the database must accept that format. CreationDate gets DateTime.Today, which
                // has no time part.
                WkSQLStr += " VALUES(" + this.MyInspectionId +
                    ", '" + m_RengStartTime + "', '" + m_RengEndTime +
                    "', " + m_Standard + "," +
                    " " + this.MySpO2MinScale + "," +
                    this.MySpO2MaxScale + "," + this.MyPulseMinScale + "," + this.MyPulseMaxScale + "," +
                    this.MyTimeInterval + ", ?, ?" +
                    "," + this.m_Kotei + ",'"+System.DateTime.Today+"')";
                OleDbCommand Cmd = new OleDbCommand(WkSQLStr, Conn);
                // OleDb binds ? placeholders by position, not by name, so these two calls must
                // stay in the same order as the SpO2Comment and PulseComment columns.
                Cmd.Parameters.AddWithValue("@SpO2Comment", this.m_SpO2Comment ?? "");
                Cmd.Parameters.AddWithValue("@PulseComment", this.m_PulseComment ?? "");
                
                // The statement is sent through ExecuteReader, and the reader is kept only so the
                // finally block can close it.
                OleReader = Cmd.ExecuteReader();

                // An empty string signals success; callers test the returned text rather than
                // catching exceptions.
                return "";

            }
            catch (System.Exception e)
            {
                //例外情報を返す。
                return e.Message;
            }
            finally
            {
                //Readerは一度開いたら必ず閉じる。
                if (Conn != null)
                {
                    Conn.Close();
                }
                if (OleReader != null)
                {
                    OleReader.Close();
                }
            }
        }

        /// <summary>
        /// マスクデータの追加
        /// </summary>
        /// <returns>失敗した場合の例外メッセージ、成功の場合は空の文字列</returns>
        public string MaskInsert()
        {
            string WkSQLStr = "";
            OleDbConnection Conn = null;
            try
            {
                OleDbCommand Cmd = new OleDbCommand(WkSQLStr, Conn);
                Conn = m_MyDb.Connect;
                Conn.Open();
                // Each entry becomes its own INSERT with no surrounding transaction, so if one
                // fails the rows already inserted stay and the exception message is returned. An
                // empty list inserts nothing and returns an empty string.
                foreach (CMaskList Mask in m_MaskList)
                {
                    // Uses m_MaskInspectionId, which the MyInspectionId setter keeps equal to the
                    // m_InspectionId that MaskDataRead and MaskDataDelete filter on.
                    WkSQLStr = "INSERT INTO [" + m_MaskTblName + "] ([InspectionId], [StartTime], [EndTime])  VALUES(" +
                        m_MaskInspectionId + ", '" + Mask.StartTime + "', '" + Mask.EndTime + "')";

                    Cmd = new OleDbCommand(WkSQLStr, Conn);
                    Cmd.ExecuteNonQuery();
                }
                return "";

            }
            catch (System.Exception e)
            {
                //例外情報を返す。
                return e.Message;
            }
            finally
            {
                if (Conn != null)
                {
                    Conn.Close();
                }

            }
        }

        /// <summary>
        /// レポートデータ読み込み
        /// </summary>
        /// <returns>失敗した場合の例外メッセージ、成功の場合は空の文字列(ヘッダ部分はすべて実装されている)</returns>
        public string ReportDataRead()
        {

            // Loads only the ReportData columns and leaves the header fields untouched. ReportCalc
            // needs the measurement times and interval, so it depends on ReportDataReadAll
            // instead.
            string SQLStr = "SELECT [RengStartTime],[RengEndTime],[Standard],[SpO2MinScale],[SpO2MaxScale],[PulseMinScale],[PulseMaxScale],[TimeInterval],[SpO2Comment],[PulseComment],[Kotei]" +
                                "  FROM [" + m_TblName +
                                "] WHERE [InspectionId] = " + this.m_InspectionId;
            OleDbConnection OleConn = null;
            OleDbDataReader OleReader = null;

            try
            {
                //データベースから値を索引する。
                OleConn = m_MyDb.Connect;
                OleDbCommand OleCmd = new OleDbCommand(SQLStr, OleConn);
                OleConn.Open();
                OleReader = OleCmd.ExecuteReader();
                
                // Only the first matching row is read and any further rows for the same id are
                // ignored. No row gives NOT KEY with no field changed.
                if (OleReader.Read())
                {
                    // Fields are assigned in column order. If a typed getter throws, for example
                    // on a NULL comment or a column of another type, the fields before it are
                    // already overwritten and only the error message is returned.
                    m_RengStartTime = OleReader.GetDateTime(0);
                    m_RengEndTime = OleReader.GetDateTime(1);
                    m_Standard = OleReader.GetInt32(2);
                    m_SpO2MinScale = OleReader.GetInt32(3);
                    m_SpO2MaxScale = OleReader.GetInt32(4);
                    m_PulseMinScale = OleReader.GetInt32(5);
                    m_PulseMaxScale = OleReader.GetInt32(6);
                    m_TimeInterval = OleReader.GetInt32(7);
                    m_SpO2Comment = OleReader.GetString(8);
                    m_PulseComment = OleReader.GetString(9);
                    m_Kotei = OleReader.GetInt32(10);
                }
                else
                {
                    return "NOT KEY";
                }
                
                return "";

            }
            catch (System.Exception e)
            {
                //例外情報を返す。
                return e.Message;
            }

            finally
            {
                //Readerは一度開いたら必ず閉じる。
                if (OleConn != null)
                {
                    OleConn.Close();
                }
                if (OleReader != null)
                {
                    OleReader.Close();
                }
            }
        }
        /// <summary>
        /// レポートデータすべてを読み込む
        /// </summary>
        /// <returns>失敗した場合の例外メッセージ、成功の場合は空の文字列</returns>
        public string ReportDataReadAll()
        {
            // ReportData is written literally throughout this query, unlike the others that use
            // m_TblName, so changing that field does not change this statement.
            string SQLStr = "SELECT [ReportData].[RengStartTime], [ReportData].[RengEndTime], [ReportData].[Standard], [ReportData].[SpO2MinScale], [ReportData].[SpO2MaxScale], [ReportData].[PulseMinScale], [ReportData].[PulseMaxScale], [ReportData].[TimeInterval], [ReportData].[SpO2Comment], [ReportData].[PulseComment], [InspectionData].[PatientId], [InspectionData].[Weight], [InspectionData].[Height], [InspectionData].[ReceptionDate], [InspectionData].[MeasurementDateTime], [InspectionData].[EndTime], [InspectionData].[Interval], [InspectionData].[Model], [InspectionData].[Sn],";
            SQLStr += " [PatientMst].[Name], [PatientMst].[BirthDate], [PatientMst].[Sex], [DepartmentMst].[Name], [DoctorMst].[Name], [ReportData].[Kotei]";
            // InspectionData and PatientMst are inner joins, so a report without a matching
            // inspection or patient returns no row and the method returns NOT KEY. DoctorMst and
            // DepartmentMst are left joins and their names may come back NULL.
            SQLStr += " FROM ((([ReportData] INNER JOIN [InspectionData] ON [ReportData].[InspectionId] = [InspectionData].[Id]) INNER JOIN PatientMst ON [InspectionData].[PatientId] = [PatientMst].[Id]) LEFT JOIN DoctorMst ON [InspectionData].[DoctorId] = [DoctorMst].[Id]) LEFT JOIN DepartmentMst ON [InspectionData].[DepartmentId] = [DepartmentMst].[Id]";
            SQLStr += " WHERE ((([ReportData].[InspectionId])=" + m_InspectionId + "))";
            OleDbConnection OleConn = null;
            OleDbDataReader OleReader = null;

            try
            {
                //データベースから値を索引する。
                OleConn = m_MyDb.Connect;
                OleDbCommand OleCmd = new OleDbCommand(SQLStr, OleConn);
                OleConn.Open();
                OleReader = OleCmd.ExecuteReader();

                if (OleReader.Read())
                {
                    // Reader indexes follow the SELECT list: 19 is PatientMst.Name, 22
                    // DepartmentMst.Name, 23 DoctorMst.Name and 24 Kotei. Inserting a column
                    // anywhere in the list shifts every index after it.
                    m_RengStartTime = OleReader.GetDateTime(0);
                    m_RengEndTime = OleReader.GetDateTime(1);
                    m_Standard = OleReader.GetInt32(2);
                    m_SpO2MinScale = OleReader.GetInt32(3);
                    m_SpO2MaxScale = OleReader.GetInt32(4);
                    m_PulseMinScale = OleReader.GetInt32(5);
                    m_PulseMaxScale = OleReader.GetInt32(6);
                    m_TimeInterval = OleReader.GetInt32(7);
                    m_SpO2Comment = OleReader.GetString(8);
                    m_PulseComment = OleReader.GetString(9);
                    m_PatientId = OleReader.GetInt32(10);
                    // Weight, Height, Interval and Sex are read with GetInt16, so those columns
                    // must hold 16-bit integers. Another type throws, and the exception message is
                    // returned.
                    m_Weight = OleReader.GetInt16(11);
                    m_Height = OleReader.GetInt16(12);
                    m_ReceptionDate= OleReader.GetDateTime(13);
                    m_MeasurementDateTime = OleReader.GetDateTime(14);
                    m_EndTime = OleReader.GetDateTime(15);
                    m_Interval = OleReader.GetInt16(16);
                    m_Model = OleReader.GetString(17);
                    m_Sn = OleReader.GetString(18);
                    m_PatientName = OleReader.GetString(19);
                    m_BirthDate = OleReader.GetDateTime(20);
                    m_Sex = OleReader.GetInt16(21);
                    // Only the two left-joined names are tested for NULL, and they become empty
                    // strings instead of throwing.
                    if (!OleReader.IsDBNull(22))
                    {
                        m_DepartmentName = OleReader.GetString(22);
                    }
                    else
                    {
                        m_DepartmentName ="";
                    }
                    if (!OleReader.IsDBNull(23))
                    {
                        m_DoctorName = OleReader.GetString(23);
                    }
                    else
                    {
                        m_DoctorName = "";
                    }
                    m_Kotei = OleReader.GetInt32(24);
                }
                else
                {
                    return "NOT KEY";
                }

                return "";

            }
            catch (System.Exception e)
            {
                //例外情報を返す。
                return e.Message;
            }

            finally
            {
                //Readerは一度開いたら必ず閉じる。
                if (OleConn != null)
                {
                    OleConn.Close();
                }
                if (OleReader != null)
                {
                    OleReader.Close();
                }
            }
        }
        /// <summary>
        /// マスクデータ読み込み
        /// </summary>
        /// <returns>失敗した場合の例外メッセージ、成功の場合は空の文字列</returns>
        public string MaskDataRead()
        {

            string SQLStr = "SELECT [StartTime],[EndTime] FROM [" + m_MaskTblName +
                                "] WHERE [InspectionId]=" + this.m_InspectionId;
            OleDbConnection OleConn = null;
            OleDbDataReader OleReader = null;
            // The list is cleared before the query. After a failure it is therefore empty or holds
            // only the rows read before the error.
            MaskClear();
            try
            {
                //データベースから値を索引する。
                OleConn = m_MyDb.Connect;
                OleDbCommand OleCmd = new OleDbCommand(SQLStr, OleConn);
                OleConn.Open();
                OleReader = OleCmd.ExecuteReader();

                // Every matching row is appended in the order the provider returns it, since the
                // SELECT has no ORDER BY.
                while (OleReader.Read())
                {
                    MaskAddList(OleReader.GetDateTime(0), OleReader.GetDateTime(1));
                }

                return "";

            }
            catch (System.Exception e)
            {
                //例外情報を返す。
                return e.Message;
            }

            finally
            {
                //Readerは一度開いたら必ず閉じる。
                if (OleConn != null)
                {
                    OleConn.Close();
                }
                if (OleReader != null)
                {
                    OleReader.Close();
                }
            }
        }
         /// <summary>
        /// マスクデータ読み込み
        /// </summary>
        /// <returns>失敗した場合の例外メッセージ、成功の場合は空の文字列</returns>
        public string MaskDataRead(ref ArrayList MaskList)
        {

            string SQLStr = "SELECT [StartTime],[EndTime] FROM [" + m_MaskTblName +
                                "] WHERE [InspectionId]=" + this.m_InspectionId;
            OleDbConnection OleConn = null;
            OleDbDataReader OleReader = null;
            // Clearing happens outside the try, so a null argument throws NullReferenceException
            // to the caller instead of returning a message. This overload never touches
            // m_MaskList.
            MaskList.Clear();
            try
            {
                //データベースから値を索引する。
                OleConn = m_MyDb.Connect;
                OleDbCommand OleCmd = new OleDbCommand(SQLStr, OleConn);
                OleConn.Open();
                OleReader = OleCmd.ExecuteReader();

                while (OleReader.Read())
                {
                    MaskList.Add(new CMaskList(OleReader.GetDateTime(0), OleReader.GetDateTime(1)));
                }

                return "";

            }
            catch (System.Exception e)
            {
                //例外情報を返す。
                return e.Message;
            }

            finally
            {
                //Readerは一度開いたら必ず閉じる。
                if (OleConn != null)
                {
                    OleConn.Close();
                }
                if (OleReader != null)
                {
                    OleReader.Close();
                }
            }
        }
        /// <summary>
        /// レポートデータを削除
        /// </summary>
        /// <returns>失敗した場合の例外メッセージ、成功の場合は空の文字列</returns>
        public string ReportDataDelete()
        {

            // Removes every ReportData row with the current id. When none match, the statement
            // still succeeds and an empty string is returned.
            string SQLStr = "DELETE FROM [" + m_TblName + "] WHERE [InspectionId] = " + this.m_InspectionId;
            OleDbConnection OleConn = null;
            OleDbDataReader OleReader = null;

            try
            {
                //データベースから値を索引する。
                OleConn = m_MyDb.Connect;
                OleDbCommand OleCmd = new OleDbCommand(SQLStr, OleConn);
                OleConn.Open();
                OleReader = OleCmd.ExecuteReader();

                return "";

            }
            catch (System.Exception e)
            {
                //例外情報を返す。
                return e.Message;
            }

            finally
            {
                //Readerは一度開いたら必ず閉じる。
                if (OleConn != null)
                {
                    OleConn.Close();
                }
                if (OleReader != null)
                {
                    OleReader.Close();
                }
            }
        }
        /// <summary>
        /// マスクデータを削除
        /// </summary>
        /// <returns>失敗した場合の例外メッセージ、成功の場合は空の文字列</returns>
        public string MaskDataDelete()
        {

            // Filters on m_InspectionId, which equals the m_MaskInspectionId used by MaskInsert
            // because both come from the MyInspectionId setter.
            string SQLStr = "DELETE FROM [" + m_MaskTblName + "] WHERE [InspectionId] = " + this.m_InspectionId;
            OleDbConnection OleConn = null;
            OleDbDataReader OleReader = null;

            try
            {
                //データベースから値を索引する。
                OleConn = m_MyDb.Connect;
                OleDbCommand OleCmd = new OleDbCommand(SQLStr, OleConn);
                OleConn.Open();
                OleReader = OleCmd.ExecuteReader();

                return "";

            }
            catch (System.Exception e)
            {
                //例外情報を返す。
                return e.Message;
            }

            finally
            {
                //Readerは一度開いたら必ず閉じる。
                if (OleConn != null)
                {
                    OleConn.Close();
                }
                if (OleReader != null)
                {
                    OleReader.Close();
                }
            }
        }
        #endregion
       /// <summary>
       /// Needs ReportDataReadAll to have loaded the measurement start, end and interval, and the
       /// mask list to be filled, before it runs. All result properties and arrays are
       /// overwritten on every call.
       /// </summary>
       public void ReportCalc(ArrayList DataList)
        {
            // A new CCalc is built on each call, so nothing computed in an earlier run carries
            // over inside it.
            CCalc Calc = new CCalc();
            // MyStartReng and MyEndReng are offsets from the measurement start, so that start must
            // already be loaded for these values to be meaningful.
            Calc.StartReng = this.MyStartReng;
            Calc.EndReng = this.MyEndReng;
            Calc.Intarval = this.m_Interval;
            Calc.Standard = this.m_Standard;
            Calc.StartTime = this.m_MeasurementDateTime;
            Calc.EndTime = this.m_EndTime;
            Calc.StartRengTime = this.m_RengStartTime;
            Calc.EndRengTime = this.m_RengEndTime;
            // CCalc's mask list is cleared and then refilled from m_MaskList, so the calculation
            // uses exactly the ranges held at this moment.
            Calc.MaskClearList();
            foreach (CMaskList DataMask in m_MaskList)
            {
                Calc.MaskAddList(DataMask.StartTime, DataMask.EndTime);
            }
            //SpO2のリスト
            RateSpO2ListClear();
            // Both rate lists are cleared before either is refilled. An exception from CCalc
            // leaves them empty or partly filled rather than holding the previous run's rows.
            RatePulseListClear();
            Calc.RateSpO2List(DataList);
            foreach (CRateSpO2List SpO2 in Calc.RateSpO2ListData)
            {
                RateSpO2ListkAddList(SpO2.SP02, SpO2.TotalTime, SpO2.Rate);
            }
            //脈拍数のリスト
            Calc.RatePulseList(DataList);
            foreach (CRatePulseList Pulse in Calc.RatePulseListData)
            {
                RatePulseListkAddList(Pulse.Pulse, Pulse.TotalTime, Pulse.Rate);
            }

            // Durations in seconds are added to this fixed midnight base. For durations under a
            // day, the time of day of the result equals the duration: 5400 seconds becomes
            // 01:30:00.
            System.DateTime TimeCal = new System.DateTime(2010, 7, 1, 0, 0, 0);
            // The SpO2 valid time is computed once and reused for the DateTime and seconds
            // properties and for the ratio check below.
            double dValid = Calc.ValidTime(DataList, (short)PARAMATER.SPO2);
            MySokuteTime = TimeCal.AddSeconds(Calc.MeasurementTime);
            MyKaisekiTime = TimeCal.AddSeconds(Calc.AnalysisTime);
            MyKaisekiSecond = Calc.AnalysisTime;
            MyYukouTime = TimeCal.AddSeconds(dValid);
            MyYukouSecond = dValid;
            //解析時間と有効時間を比較しての割合判定の正規化を行う
            if (dValid > Calc.AnalysisTime)
            {
                MyTimeRt = 1;
            }
            else
            {
                MyTimeRt = Calc.ValidTimeR(DataList, (short)PARAMATER.SPO2);
            }
            // NonTime is evaluated twice with the same arguments, once for each property.
            MyMukouTime = TimeCal.AddSeconds(Calc.NonTime(DataList, (short)PARAMATER.SPO2));
            MyMukouSecond = Calc.NonTime(DataList, (short)PARAMATER.SPO2);
            MyMukouRt = Calc.NonTimeR(DataList, (short)PARAMATER.SPO2);

            // The true flag is passed to every average, median, maximum and minimum call; SdValue
            // takes no such flag.
            MyAveragSpO2 = Calc.AverageValue(DataList, (short)PARAMATER.SPO2, true);
            MyCenterSpO2 = Calc.MedianValue(DataList, (short)PARAMATER.SPO2, true);
            MySdSpO2 = Calc.SdValue(DataList, (short)PARAMATER.SPO2);
            MyMaxSpO2 = Calc.MaxValue(DataList, (short)PARAMATER.SPO2, true);
            MyMinSpO2 = Calc.MinValue(DataList, (int)PARAMATER.SPO2, true);
            MyStanderdSpO2 = Calc.Standard;

            MyAveragPulse = Calc.AverageValue(DataList, (short)PARAMATER.PULSE, true);
            MyCenterPulse = Calc.MedianValue(DataList, (short)PARAMATER.PULSE, true);
            MySdPulse = Calc.SdValue(DataList, (short)PARAMATER.PULSE);
            MyMaxPulse = Calc.MaxValue(DataList, (short)PARAMATER.PULSE, true);
            MyMinPulse = Calc.MinValue(DataList, (int)PARAMATER.PULSE, true);

            // MyStandard with 0 as the lower bound gives the overall count and time below the
            // standard, apart from the four bands computed next.
            MyTeiNum = Calc.LowSpO2Num(DataList, MyStandard, 0);
            MyTeiTime = TimeCal.AddSeconds(Calc.LowSpO2Time(DataList, MyStandard, 0));
            MyTeiSecond = Calc.LowSpO2Time(DataList, MyStandard, 0);
            for (int x = 0; x < 4; x++)
            {
                m_TeiPt[x] = 0;
            }

            // Builds a four-step threshold ladder from the standard. A multiple of 5 steps
            // straight down by 5, and any other value first rounds down to a multiple of 5. A
            // standard of 90 gives 90, 85, 80, 75; a standard of 93 gives 93, 90, 85, 80.
            m_TeiPt[0] = MyStandard;
            if (m_TeiPt[0] % 5 == 0)
            {
                m_TeiPt[1] = m_TeiPt[0] - 5;
            }
            else
            {
                m_TeiPt[1] = m_TeiPt[0] / 5 * 5;
            }
            m_TeiPt[2] = m_TeiPt[1] - 5;
            m_TeiPt[3] = m_TeiPt[2] - 5;

            // Each band is passed as an adjacent pair of thresholds, and the last band runs from
            // m_TeiPt[3] down to 0. In the 90 example, band 3 is 75 to 0.
            m_TeiPtNum[0] = Calc.LowSpO2Num(DataList, m_TeiPt[0], m_TeiPt[1]);
            m_TeiPtNum[1] = Calc.LowSpO2Num(DataList, m_TeiPt[1], m_TeiPt[2]);
            m_TeiPtNum[2] = Calc.LowSpO2Num(DataList, m_TeiPt[2], m_TeiPt[3]);
            m_TeiPtNum[3] = Calc.LowSpO2Num(DataList, m_TeiPt[3], 0);

            m_TeiPTime[0] = Calc.LowSpO2Time(DataList, m_TeiPt[0], m_TeiPt[1]);
            m_TeiPTime[1] = Calc.LowSpO2Time(DataList, m_TeiPt[1], m_TeiPt[2]);
            m_TeiPTime[2] = Calc.LowSpO2Time(DataList, m_TeiPt[2], m_TeiPt[3]);
            m_TeiPTime[3] = Calc.LowSpO2Time(DataList, m_TeiPt[3], 0);

            // Array elements are passed by ref, so CCalc writes its four counts and four times
            // straight into m_DownNum and m_DownTime.
            Calc.LowSpO2DownNum(DataList, m_Kotei, ref m_DownNum[0], ref m_DownNum[1], ref m_DownNum[2], ref m_DownNum[3], ref m_DownTime[0], ref m_DownTime[1], ref m_DownTime[2], ref m_DownTime[3]);

        }

       public void close()
       {
           // Releases the CDb connection; call it after the last database method, since each of
           // them goes through m_MyDb.Connect.
           m_MyDb.ConnectClose();
       }

        #region 内部定義
        /// <summary>
        /// Created in the constructor and used by every database method through its Connect
        /// property.
        /// </summary>
        private CDb m_MyDb;
        /// <summary>
        /// CInspectionDataテーブルのIdフィールドにセットするための値。
        /// </summary>
        private int m_InspectionId;

        /// <summary>
        /// レングス開始時間
        /// </summary>
        private DateTime m_RengStartTime;
        /// <summary>
        /// レングス終了時間
        /// </summary>
        private DateTime m_RengEndTime;
        /// <summary>
        /// 基準低SpO2
        /// </summary>
        private int m_Standard;
        /// <summary>
        /// 低下持続
        /// </summary>
        private int m_Kotei;
        /// <summary>
        /// SpO2 グラフスケール最小値
        /// </summary>
        private int m_SpO2MinScale;
        /// <summary>
        /// SpO2 グラフスケール最大値
        /// </summary>
        private int m_SpO2MaxScale;
        /// <summary>
        /// 脈拍 グラフスケール最小値
        /// </summary>
        private int m_PulseMinScale;
        /// <summary>
        /// 脈拍 グラフスケール最大値
        /// </summary>
        private int m_PulseMaxScale;
        /// <summary>
        /// 時間グラフスケール間隔
        /// </summary>
        private int m_TimeInterval;
        /// <summary>
        /// SpO2コメント
        /// </summary>
        private string m_SpO2Comment;
        /// <summary>
        /// 脈拍コメント
        /// </summary>
        private string m_PulseComment;

        /// <summary>
        /// reportDataのテーブル名
        /// </summary>
        private string m_TblName = "ReportData";

        /// <summary>
        ///  DataMask テーブル名
        /// </summary>
        private string m_MaskTblName = "DataMask";

        /// <summary>
        /// 患者ID
        /// </summary>
        private int m_PatientId;
        /// <summary>
        /// 体重
        /// </summary>
        private short m_Weight;
        /// <summary>
        /// 身長
        /// </summary>
        private short m_Height;
        /// <summary>
        /// 受付年月日
        /// </summary>
        private DateTime m_ReceptionDate;
        /// <summary>
        /// 計測開始日時
        /// </summary>
        private DateTime m_MeasurementDateTime;
        /// <summary>
        /// 計測終了日時
        /// </summary>
        private DateTime m_EndTime;
        /// <summary>
        /// 記録間隔
        /// </summary>
        private short m_Interval;
        /// <summary>
        /// 機種
        /// </summary>
        private string m_Model;
        /// <summary>
        /// 機種製造番号
        /// </summary>
        private string m_Sn;
        /// <summary>
        /// 患者名
        /// </summary>
        private string m_PatientName;
        /// <summary>
        /// 生年月日
        /// </summary>
        private DateTime m_BirthDate;
        /// <summary>
        /// 性別
        /// </summary>
        private short m_Sex;
        /// <summary>
        /// 院内科名称
        /// </summary>
        private string m_DepartmentName;
        /// <summary>
        /// 医師名称
        /// </summary>
        private string m_DoctorName;

        ///DataMask計算用のマスクリスト
        private ArrayList m_MaskList = new ArrayList();

        ///計算用のリスト
        private ArrayList m_RateSpO2List = new ArrayList();

        ///計算用のリスト
        private ArrayList m_RatePulseList = new ArrayList();

        /// <summary>
        /// Written only by the MyInspectionId setter and read only by MaskInsert.
        /// </summary>
        private int m_MaskInspectionId;

        /// <summary>
        /// 計測開始時間
        /// </summary>
        private DateTime m_SokuteTime;
        /// <summary>
        /// レングス解析開始時間
        /// </summary>
        private DateTime m_KaisekiTime;
        /// <summary>
        /// レングス解析時間
        /// </summary>
        private double m_KaisekiSecond;
        /// <summary>
        /// 有効開始時間
        /// </summary>
        private DateTime m_YukouTime;
        /// <summary>
        /// 有効時間
        /// </summary>
        private double m_YukouSecond;
        /// <summary>
        /// 有効値割合
        /// </summary>
        private double m_TimeRt;
        /// <summary>
        /// 無効開始時間
        /// </summary>
        private DateTime m_MukouTime;
        /// <summary>
        /// 無効時間
        /// </summary>
        private double m_MukouSecond;
        /// <summary>
        /// 無効値割合
        /// </summary>
        private double m_MukouRt;

        /// <summary>
        /// SpO2平均
        /// </summary>
        private double m_AveragSpO2;
        /// <summary>
        /// SpO2中央
        /// </summary>
        private int m_CenterSpO2;
        /// <summary>
        /// SpO2標準偏差
        /// </summary>
        private double m_SdSpO2;
        /// <summary>
        /// SpO2最大
        /// </summary>
        private int m_MaxSpO2;
        /// <summary>
        /// SpO2最少
        /// </summary>
        private int m_MinSpO2;
        /// <summary>
        /// 基準低SpO2
        /// </summary>
        private int m_StanderdSpO2;

        /// <summary>
        /// 脈拍数平均値
        /// </summary>
        private double m_AveragPulse;
        /// <summary>
        /// 脈拍数中央値
        /// </summary>
        private int m_CenterPulse;
        /// <summary>
        /// 脈拍数標準偏差
        /// </summary>
        private double m_SdPulse;
        /// <summary>
        /// 脈拍数最大値
        /// </summary>
        private int m_MaxPulse;
        /// <summary>
        /// 脈拍数最少値
        /// </summary>
        private int m_MinPulse;

       /// <summary>
       /// （低下時間数・合計回数）
       /// </summary>
       private int m_TeiNum;
       /// <summary>
       /// （いくつ以下（低下時間数））
       /// </summary>
        private int[] m_TeiPt = new int[4];
       /// <summary>
       /// （低下割合）
       /// </summary>
        private int[] m_TeiPtNum = new int[4];
        /// <summary>
        /// （低下時間（残り））
        /// </summary>
        private double[] m_TeiPTime = new double[4];
        /// <summary>
        /// （（下降））
        /// </summary>
        private int[] m_DownNum = new int[4];
        /// <summary>
        /// （（下降））
        /// </summary>
        private int[] m_DownTime = new int[4];
        /// <summary>
        /// 低下持続開始時間
        /// </summary>
        private DateTime m_TeiTime;
        /// <summary>
        /// 低下持続時間
        /// </summary>
        private double m_TeiSecond;
        #endregion
    }
}
