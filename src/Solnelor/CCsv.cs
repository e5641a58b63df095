/*
 * Reads a comma-separated file of SpO2 and heart-rate readings that can hold several recording
 * sections, each closed by a "Record interval (sec)" line. CsvListGet scans the whole file,
 * derives each section's start time from its "Last record time" and line count, adds to MyList the
 * sections for which CDbInspectionData.KeiTimeRead reports "NOT KEY", and sets MyModel from the
 * "Model" line. CsvRead then loads one section by index into MyDataList with running elapsed
 * times, and GetDataList copies those rows into a caller's list. Both readers return an empty
 * string on success and the exception message when the file cannot be opened.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Solnelor.Struct;
using Solnelor.Data;

namespace Solnelor
{
    class CCsv
    {
        /// <summary>
        /// Data List Save Array
        /// </summary>
        private System.Collections.ArrayList m_DataList = new System.Collections.ArrayList();
        /// <summary>
        /// Sections found by CsvListGet, appended on each call; DataListClea leaves it as it is.
        /// </summary>
        private System.Collections.ArrayList m_List = new System.Collections.ArrayList();

        /// <summary>
        /// Initial value for both times, set again by DataListClea.
        /// </summary>
        private DateTime m_StartTime = new DateTime(1900,1,1);
        private DateTime m_LastTime = new DateTime(1900,1,1);

        private string m_Model = "";

        /// <summary>
        /// Data List
        /// </summary>
        /// <returns>csv data info</returns>
        public System.Collections.ArrayList MyDataList
        {
            get
            {
                return m_DataList;
            }
        }
        public System.Collections.ArrayList MyList
        {
            get
            {
                return m_List;
            }
        }
        public DateTime MyStartTime
        {
            get
            {
                return m_StartTime;
            }
            set
            {
                m_StartTime = value;
            }
        }
        public DateTime MyLastTime
        {
            get
            {
                return m_LastTime;
            }
            set
            {
                m_LastTime = value;
            }
        }
        public String MyModel
        {
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
            }
        }

        /// <summary>
        /// Empties the loaded rows and resets both times; m_List and m_Model are not touched.
        /// </summary>
        public void DataListClea()
        {
            m_DataList.Clear();
            m_StartTime = DateTime.Parse("1900/01/01");
            m_LastTime = DateTime.Parse("1900/01/01");
        }

        /// <summary>
        /// DataList出力
        /// </summary>
        /// <param name="List">ArrayList csv Data class</param>
        /// <returns>bool 結果OK　or　NG</returns>
        public bool GetDataList(ref System.Collections.ArrayList List)
        {
            bool bRet = false;

            try
            {
                // The caller's list is cleared and filled with new CCsvData objects built from
                // each row's values; any exception gives false, possibly with the list partly
                // filled.
                List.Clear();
                foreach (CCsvData wkData in m_DataList)
                {
                    List.Add(new CCsvData(wkData.ElapsedTime, wkData.SP02, wkData.Pulse));
                }
                bRet = true;
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Csv Data Read List
        /// </summary>
        /// <param name="FileName">CsvFileName</param>
        /// <returns>エラーメッセージ</returns>
        public string CsvListGet(string FileName)
        {
            int ItemNumber = 0;
            int CsvLine = 0;
            int ListNo = 0;
            System.IO.StreamReader sr = null;
            int Intarvel = 0;
            int Data1,Data2;
            string model="";

            // Reset up front so MyModel stays empty when the file cannot be opened or carries no
            // known code.
            m_Model="";
            try
            {
                // An open failure is reported as the exception message instead of being thrown.
                sr = File.OpenText(FileName);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            CDbInspectionData inspectionData = new CDbInspectionData();
            // ItemNumber counts lines in the current section with a positive number in either of
            // the first two columns, CsvLine counts lines since the previous interval line other
            // than the "SpO2,HR" header, and ListNo is the section index.
            while (sr.Peek() != -1)
            {
                Data1 = 0;
                Data2 = 0;
                string line = sr.ReadLine();
                string[] aryWrok = line.Split(',');
                if (aryWrok[0] == "Model")
                {
                    model = aryWrok[1];
                }
                else
                {
                    // Times with only hours and minutes get ":00" appended, so the single
                    // ParseExact pattern accepts both forms. The parse uses the invariant culture, so
                    // its '/' is a slash in every culture.
                    if (aryWrok[0] == "Last record time" && aryWrok[1].Length > 10)
                    {
                        int iCnt = 0;
                        string tmpDay = aryWrok[1];
                        for (int i = 0; i < tmpDay.Length; i++)
                        {
                            if (tmpDay[i] == ':')
                            {
                                iCnt++;
                            }
                        }
                        if (iCnt == 1)
                        {
                            tmpDay = tmpDay + ":00";
                        }
                        //本来は最終レコード時間のはずだが、最終計測時間になってしまっているので、注意
                        m_LastTime = DateTime.ParseExact(tmpDay, "yyyy/M/d H:m:s", CultureInfo.InvariantCulture);
                    }
                    else if (aryWrok[0] == "Record interval (sec)" && aryWrok[1].Length > 0)
                    {
                        Intarvel = int.Parse(aryWrok[1]);
                        // Start is counted back from the last record time: CsvLine 101 with
                        // interval 4 puts it 400 s before m_LastTime. CsvLine includes the "Last
                        // record time" line itself, which also reaches the counting below.
                        m_StartTime = m_LastTime.AddSeconds(Intarvel * (CsvLine - 1) * -1);
                        // Sections without any positive reading are not listed, but ListNo still
                        // advances so indices match the section number CsvRead takes.
                        if (ItemNumber > 0)
                        {
                            inspectionData.MyKeiFileName = FileName;
                            inspectionData.MyKeiStartTime = m_StartTime;
                            inspectionData.MyKeiEndTime = m_LastTime;
                            string keiRet = inspectionData.KeiTimeRead();
                            if (keiRet == "NOT KEY")
                            {
                                m_List.Add(new CCsvList(ListNo, m_StartTime, m_LastTime, Intarvel));
                            }
                        }
                        ListNo++;
                        CsvLine = 0;
                        ItemNumber = 0;
                        continue;
                    }
                    else
                    {
                        if (aryWrok[0].Length > 0)
                        {
                            if (IsNumeric(aryWrok[0]))
                            {
                                Data1 = int.Parse(aryWrok[0]);
                            }
                        }
                    }
                    // The second column is read only when the line has one.
                    if (aryWrok.GetUpperBound(0) >= 1)
                    {
                        if (IsNumeric(aryWrok[1]))
                        {
                            Data2 = int.Parse(aryWrok[1]);
                        }
                    }
                    if ((Data1 > 0) || (Data2 > 0))
                    {
                        ItemNumber++;
                    }

                    if ((aryWrok[0] == "SpO2" && aryWrok[1] == "HR") == false)
                    {
                        CsvLine++;
                    }
                }
            }
            // Codes are matched in upper or lower case; any other code leaves MyModel empty.
            switch (model)
            {
                case "M":
                case "m":
                    m_Model = "LKL2800M";
                    break;
                case "MA":
                case "ma":
                    m_Model = "LKL2800MA";
                    break;
                case "MAC":
                case "mac":
                    m_Model = "LKL2800MAC";
                    break;
            }
                    sr.Close();
            inspectionData.close();

            return "";

        }
        /// <summary>
        /// Csv Data Read
        /// </summary>
        /// <param name="FileName">CsvFileName</param>
        /// <param name="no">案分番号</param>
        /// <returns></returns>
        public string CsvRead(string FileName, int no,int Interval, ref int ElapsedTime)
        {
            System.IO.StreamReader sr = null;
            int ItemNumber = 0;
            int Data1,Data2;

            try
            {
                sr = File.OpenText(FileName);
            }
            catch(Exception e)
            {
             return e.Message;
            }

            while (sr.Peek() != -1)
            {
                Data1 = 0;
                Data2 = 0;
                string line = sr.ReadLine();
                string[] aryWrok = line.Split(',');
                // Column headers and the Model line are never stored as rows; time and interval
                // lines are handled by their own branches.
                if ((aryWrok[0] == "SpO2" && aryWrok[1] == "HR") == false && aryWrok[0] != "Model")
                {
                    if (aryWrok[0] == "Last record time" && aryWrok[1].Length > 10)
                    {
                        int iCnt = 0;
                        string tmpDay = aryWrok[1];
                        for (int i = 0; i < tmpDay.Length; i++)
                        {
                            if (tmpDay[i] == ':')
                            {
                                iCnt++;
                            }
                        }
                        if (iCnt == 1)
                        {
                            tmpDay = tmpDay + ":00";
                        }
                        //本来は最終レコード時間のはずだが、最終計測時間になってしまっているので、注意
                        m_LastTime = DateTime.ParseExact(tmpDay, "yyyy/M/d H:m:s", CultureInfo.InvariantCulture);
                    }
                    else if (aryWrok[0] == "Record interval (sec)" && aryWrok[1].Length > 0)
                    {
                        // ItemNumber counts interval lines seen so far, so section no is the rows
                        // after the no-th interval line; section 0 is the rows before the first
                        // one.
                        ItemNumber++;
                        continue;
                    }
                    else
                    {
                        // Once the next section starts, reading stops.
                        if (ItemNumber > no)
                        {
                            break;
                        }
                        if (ItemNumber >= no)
                        {
                            if (aryWrok[0].Length > 0)
                            {
                                if (IsNumeric(aryWrok[0]))
                                {
                                    Data1 = int.Parse(aryWrok[0]);
                                }
                            }
                            if (aryWrok.GetUpperBound(0) >= 1)
                            {
                                if (IsNumeric(aryWrok[1]))
                                {
                                    Data2 = int.Parse(aryWrok[1]);
                                }
                            }
                            // Each row gets the current ElapsedTime and advances it by Interval;
                            // since it is passed by reference the caller sees where it ended, e.g.
                            // 0 with Interval 4 over 3 rows leaves 12. Non-numeric fields are
                            // stored as 0.
                            m_DataList.Add(new CCsvData(ElapsedTime, Data1, Data2));
                            ElapsedTime += Interval;
                        }
                    }
                }
            }
            sr.Close();
            return "";
        }

        /// <summary>
        /// Double.TryParse with NumberStyles.Any and a null provider, so the current culture's
        /// number format decides what counts as numeric.
        /// </summary>
        public static bool IsNumeric(string stTarget)
        {
            double dNullable;
            return Double.TryParse(stTarget, System.Globalization.NumberStyles.Any,
              null, out dNullable);
        }
    }
}
