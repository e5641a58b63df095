/*
 * Computes summary statistics over a recording of SpO2 and pulse samples held as Struct.CCsvData
 * entries, each carrying an elapsed-time offset. Callers first set StartTime, the
 * StartReng/EndReng bounds, Intarval and any mask windows. Every statistic then passes its samples
 * through DataChk, which keeps only samples inside the bounds and outside all masks; the average,
 * median, min and max methods can skip that filter through ErrorChk. Only positive readings are
 * used, so a zero value is never part of a result. Counts become durations by multiplying by
 * Intarval, ratios divide by AnalysisTime, and the two distribution methods rebuild the lists
 * exposed by RateSpO2ListData and RatePulseListData.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Solnelor
{
    class CCalc
    {
        /// <summary>
        /// Data List Save Array
        /// </summary>
        private ArrayList m_MaskList = new ArrayList();
        /// <summary>
        /// Rebuilt from scratch by each RateSpO2List call, one CRateSpO2List entry per SpO2 bin,
        /// and handed out as the same instance through RateSpO2ListData.
        /// </summary>
        private ArrayList m_RateSpO2List = new ArrayList();
        /// <summary>
        /// Rebuilt from scratch by each RatePulseList call, 21 CRatePulseList entries, and handed
        /// out as the same instance through RatePulseListData.
        /// </summary>
        private ArrayList m_RatePulseList = new ArrayList();

        /// <summary>
        /// Recording start: DataChk turns every mask time into elapsed seconds relative to this
        /// value, and MeasurementTime measures from it, so it has to be set before masks are
        /// checked.
        /// </summary>
        private DateTime m_StartTime;
        private DateTime m_EndTime;
        /// <summary>
        /// Used only by AnalysisTime, the denominator of the ratio methods and the base of NonTime;
        /// DataChk filters by m_StartReng/m_EndReng instead, and nothing in this class ties the two
        /// pairs together, so callers set both.
        /// </summary>
        private DateTime m_StartRengTime;
        private DateTime m_EndRengTime;

        /// <summary>
        /// Inclusive bounds in elapsed seconds that DataChk compares each sample's ElapsedTime
        /// against.
        /// </summary>
        private double m_StartReng;
        private double m_EndReng;

        /// <summary>
        /// Sampling interval: every count-to-duration conversion multiplies by it, so leaving it at
        /// zero makes all those durations zero.
        /// </summary>
        private int m_Intarval;
        private int m_Standard;

        /// <summary>
        /// 計測解析情報Class
        /// </summary>
        /// <returns>void</returns>
        public void AllClearList()
        {
            // Empties the masks and both distribution lists; the times, range bounds and interval
            // keep their values.
            m_MaskList.Clear();
            m_RateSpO2List.Clear();
            m_RatePulseList.Clear();
        }
        /// <summary>
        /// マスク情報Class
        /// </summary>
        /// <returns>void</returns>
        public void MaskClearList()
        {
            m_MaskList.Clear();
        }
        /// <summary>
        /// マスク情報Class
        /// </summary>
        /// <returns>void</returns>
        public void MaskAddList(DateTime StartTime, DateTime EndTime)
        {
            // Masks may overlap or arrive in any order; DataChk rejects a sample that falls in any
            // one of them, so a duplicate mask changes nothing.
            m_MaskList.Add(new Struct.CMaskList(StartTime, EndTime));
        }
        /// <summary>
        /// 計測解析情報Class check
        /// </summary>
        /// <param name="ElapsedTime">経過時間</param>
        /// <returns>bool true or false</returns>
        public bool DataChk(int ElapsedTime)
        {
            int iStart;
            int iEnd;
            bool blRet = true;

            // Both bounds are inclusive: with StartReng 60 and EndReng 3600, ElapsedTime 60 and
            // 3600 pass while 59 and 3601 are rejected before any mask is looked at.
            if (ElapsedTime < m_StartReng)
            {
                return false;
            }
            if (ElapsedTime > m_EndReng)
            {
                return false;
            }

            // Each mask becomes a window in elapsed seconds from m_StartTime, truncated by the int
            // cast and inclusive at both ends. Example: StartTime 22:00:00 and a mask from
            // 22:10:00 to 22:12:30 give 600 to 750, so samples at 600, 700 and 750 are rejected.
            // With no masks an in-range sample always passes.
            foreach (Struct.CMaskList wkStCalc in m_MaskList)
            {
                iStart = (int)(wkStCalc.StartTime - m_StartTime).TotalSeconds;

                iEnd = (int)(wkStCalc.EndTime - m_StartTime).TotalSeconds;

                if (ElapsedTime >= iStart && ElapsedTime <= iEnd)
                {
                    blRet = false;
                    // One matching mask is enough to reject the sample, so the search stops there.
                    break;
                }
            }
            return blRet;
        }

        /// <summary>
        /// 計測解析情報Class
        /// </summary>
        /// <returns>DateTime ret</returns>
        public DateTime StartTime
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
        /// <summary>
        /// 計測解析情報Class
        /// </summary>
        /// <returns>DateTime ret</returns>
        public DateTime EndTime
        {
            get
            {
                return m_EndTime;
            }
            set
            {
                m_EndTime = value;
            }
        }
        /// <summary>
        /// 計測解析情報Class
        /// </summary>
        /// <returns>DateTime ret</returns>
        public DateTime StartRengTime
        {
            get
            {
                return m_StartRengTime;
            }
            set
            {
                m_StartRengTime = value;
            }
        }
        /// <summary>
        /// 計測解析情報Class
        /// </summary>
        /// <returns>DateTime ret</returns>
        public DateTime EndRengTime
        {
            get
            {
                return m_EndRengTime;
            }
            set
            {
                m_EndRengTime = value;
            }
        }
        /// <returns>double ret</returns>
        public double StartReng
        {
            get
            {
                return m_StartReng;
            }
            set
            {
                m_StartReng = value;
            }
        }
        /// <returns>double ret</returns>
        public double EndReng
        {
            get
            {
                return m_EndReng;
            }
            set
            {
                m_EndReng = value;
            }
        }
        /// <returns>int ret</returns>
        public int Intarval
        {
            get
            {
                return m_Intarval;
            }
            set
            {
                m_Intarval = value;
            }
        }
        /// <returns>int ret</returns>
        public int Standard
        {
            get
            {
                return m_Standard;
            }
            set
            {
                m_Standard = value;
            }
        }

        /// <summary>
        /// 年齢計算
        /// </summary>
        /// <param name="BirthDay">生年月日</param>
        /// <returns>int 年齢</returns>
        public int AgeCalc(DateTime BirthDay)
        {
            // Uses the local clock, so the result depends on when the call is made.
            DateTime dtNow = DateTime.Now;
            int intDate;
            int iTump;
            int iBirthD;

            // Starts from the difference in calendar years, then subtracts one below if this
            // year's birthday has not been reached yet.
            intDate = dtNow.Year - BirthDay.Year;
            // Month * 100 + day orders days within a year: month 3 day 14 gives 314 and month 3
            // day 15 gives 315. Born on 315 and called on 314, 314 < 315, so one year is taken
            // off; on the birthday itself nothing is subtracted.
            iTump = (dtNow.Month * 100) + dtNow.Day;
            iBirthD = (BirthDay.Month * 100) + BirthDay.Day;
            if (iTump < iBirthD) { intDate--; }
            return intDate;
        }

        /// <summary>
        /// BMI計算
        /// </summary>
        /// <param name="Weight">体重</param>
        /// <param name="Height">身長</param>
        /// <returns>double BMI</returns>
        public double BmiCalc(int Weight, int Height)
        {
            double dRet = 0;

            // Weight over height squared, scaled by 10000, with doubles to avoid integer division:
            // Weight 60 and Height 170 give 60 / 28900 * 10000 ≈ 20.76. Height 0 returns 0 instead
            // of dividing by zero.
            if (Height != 0) { dRet = (double)Weight / ((double)Height * (double)Height) * 10000; }
            return dRet;
        }

        /// <summary>
        /// 計測時間
        /// </summary>
        /// <returns>double 計測時間</returns>
        public double MeasurementTime
        {
            get
            {
                // Whole recording length in seconds; negative if EndTime is earlier than
                // StartTime.
                return (m_EndTime - m_StartTime).TotalSeconds;
            }
        }

        /// <summary>
        /// 解析範囲時間
        /// </summary>
        /// <returns>double 解析範囲時間</returns>
        public double AnalysisTime
        {
            get
            {
                // Length of the StartRengTime to EndRengTime window in seconds; NonTime,
                // ValidTimeR and NonTimeR all subtract from or divide by it.
                return (m_EndRengTime - m_StartRengTime).TotalSeconds;
            }
        }

        /// <summary>
        /// 有効時間計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <returns>double 有効時間</returns>
        public double ValidTime(ArrayList DataList, short DataKbn)
        {
            int iCount = 0;
            int iData;
            double dRet;

            // Counts samples that pass DataChk and have a positive value for the chosen channel; a
            // DataKbn that matches neither case counts nothing and yields 0.
            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (DataChk(wkCsvData.ElapsedTime))
                {
                    switch (DataKbn)
                    {
                        case (short)PARAMATER.SPO2:
                            if (wkCsvData.SP02 > 0)
                            {
                                iCount++;
                            }
                            break;
                        case (short)PARAMATER.PULSE:
                            if (wkCsvData.Pulse > 0)
                            {
                                iCount++;
                            }
                            break;
                    }
                }
            }
            // Each counted sample stands for one interval: 850 samples at Intarval 4 give 3400.
            iData = iCount * m_Intarval;
            dRet = (double)iData;

            return dRet;
        }

        /// <summary>
        /// 欠損時間計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <returns>double 欠損時間</returns>
        public double NonTime(ArrayList DataList, short DataKbn)
        {
            double dRet = 0;

            // Counts the same samples as ValidTime, but as a double so the product with m_Intarval
            // below is done in floating point.
            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (DataChk(wkCsvData.ElapsedTime))
                {
                    switch (DataKbn)
                    {
                        case (short)PARAMATER.SPO2:
                            if (wkCsvData.SP02 > 0)
                            {
                                dRet = dRet + 1;
                            }
                            break;
                        case (short)PARAMATER.PULSE:
                            if (wkCsvData.Pulse > 0)
                            {
                                dRet = dRet + 1;
                            }
                            break;
                    }
                }
            }
            // Missing time is the part of AnalysisTime the valid samples do not cover, floored at
            // zero: AnalysisTime 3600 with 850 samples at interval 4 gives 3600 - 3400 = 200,
            // while 1000 samples give 4000 > 3600 and so 0.
            if (this.AnalysisTime < dRet * m_Intarval) { return 0; }

            return this.AnalysisTime - (dRet * m_Intarval);
        }

        /// <summary>
        /// 有効時間割合計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <returns>double 有効時間割合</returns>
        public double ValidTimeR(ArrayList DataList, short DataKbn)
        {
            double dAnalysis = this.AnalysisTime;
            double dValid;

            double dRet = 0;

            dValid = this.ValidTime(DataList, DataKbn);

            // Fraction of the analysis window that is valid, e.g. 3400 / 3600 ≈ 0.944; a
            // zero-length window returns 0. ValidTime is not clamped, so the result is not bounded
            // by 1.
            if (dAnalysis != 0)
            {
                dRet = dValid / dAnalysis;
            }

            return dRet;
        }

        /// <summary>
        /// 欠損時間割合計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <returns>double 欠損時間割合</returns>
        public double NonTimeR(ArrayList DataList, short DataKbn)
        {
            double dAnalysis = this.AnalysisTime;
            double dNon;

            double dRet = 0;

            dNon = this.NonTime(DataList, DataKbn);

            // Fraction of the analysis window that is missing; for a positive window and
            // non-negative Intarval, NonTime lies between 0 and AnalysisTime, so this lies between
            // 0 and 1, and a zero-length window returns 0.
            if (dAnalysis != 0)
            {
                dRet = dNon / dAnalysis;
            }

            return dRet;
        }

        /// <summary>
        /// 平均値計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <param name="ErrorChk">True False</param>
        /// <returns>double 平均値</returns>
        public double AverageValue(ArrayList DataList, short DataKbn, bool ErrorChk)
        {
            double dTotal = 0;
            double dCount = 0;
            double dRet = 0;
            bool Valid;

            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                // With ErrorChk false DataChk is skipped, so the range bounds and masks are
                // ignored and every positive reading in the list is averaged.
                if (ErrorChk)
                {
                    Valid = this.DataChk(wkCsvData.ElapsedTime);
                }
                else
                {
                    Valid = true;
                }
                if (Valid)
                {
                    switch (DataKbn)
                    {
                        case (short)PARAMATER.SPO2:
                            if (wkCsvData.SP02 > 0)
                            {
                                dTotal = dTotal + wkCsvData.SP02;
                                dCount = dCount + 1;
                            }
                            break;
                        case (short)PARAMATER.PULSE:
                            if (wkCsvData.Pulse > 0)
                            {
                                dTotal = dTotal + wkCsvData.Pulse;
                                dCount = dCount + 1;
                            }
                            break;
                    }
                }
            }
            // Zero readings were never counted, so a list without any positive value returns 0
            // instead of dividing by zero.
            if (dCount > 0) { dRet = dTotal / dCount; }

            return dRet;
        }

        /// <summary>
        /// SD値計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <returns>double SD値</returns>
        public double SdValue(ArrayList DataList, short DataKbn)
        {
            double dRet = 0;
            double dVar = 0;
            double dTotal = 0;
            int iCount = 0;
            int iWk = 0;
            double dWk;

            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                // Unlike AverageValue and MedianValue there is no ErrorChk switch: the range and
                // mask filter always applies.
                if (DataChk(wkCsvData.ElapsedTime))
                {
                    switch (DataKbn)
                    {
                        case (short)PARAMATER.SPO2:
                            if (wkCsvData.SP02 > 0)
                            {
                                dTotal = dTotal + wkCsvData.SP02;
                                iCount = iCount + 1;
                            }
                            break;
                        case (short)PARAMATER.PULSE:
                            if (wkCsvData.Pulse > 0)
                            {
                                dTotal = dTotal + wkCsvData.Pulse;
                                iCount = iCount + 1;
                            }
                            break;
                    }
                }
            }
            if (iCount > 0)
            {
                // The second pass walks the same filtered samples and sums squared deviations from
                // the first-pass mean; dividing by the count gives the population variance, not
                // the sample variance. Example: readings 96 and 98 give mean 97, squared
                // deviations 1 and 1, variance 1 and SD 1.
                dWk = dTotal / iCount;
                dTotal = 0;
                iCount = 0;
                foreach (Struct.CCsvData wkCsvData in DataList)
                {
                    if (DataChk(wkCsvData.ElapsedTime))
                    {
                        // Reset for every sample so a zero or unmatched channel value is skipped
                        // by the iWk > 0 test below instead of reusing the previous reading.
                        iWk = 0;
                        switch (DataKbn)
                        {
                            case (short)PARAMATER.SPO2:
                                if (wkCsvData.SP02 > 0)
                                {
                                    iWk = wkCsvData.SP02;
                                }
                                break;
                            case (short)PARAMATER.PULSE:
                                if (wkCsvData.Pulse > 0)
                                {
                                    iWk = wkCsvData.Pulse;
                                }
                                break;
                        }
                        if (iWk > 0)
                        {
                            dTotal = dTotal + Math.Pow(iWk - dWk, 2);
                            iCount = iCount + 1;
                        }
                    }
                }
                // iCount is rebuilt in this pass from the same filters as the first, so it is at
                // least one here.
                dVar = dTotal / iCount;
                dRet = Math.Sqrt(dVar);
            }
            return dRet;
        }


        /// <summary>
        /// 中央値計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <param name="ErrorChk">True False</param>
        /// <returns>int 中央値</returns>
        public int MedianValue(ArrayList DataList, short DataKbn, bool ErrorChk)
        {
            int iCount = 0;
            int iMedian = 0;
            int[] iSave;
            int iWk;
            int i;
            int j;
            bool Valid;

            // The first pass only counts qualifying readings so the array can be sized exactly;
            // the fill pass below applies the same ErrorChk and positive-value filters, which
            // keeps the write index within that size.
            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (ErrorChk)
                {
                    Valid = this.DataChk(wkCsvData.ElapsedTime);
                }
                else
                {
                    Valid = true;
                }
                if (Valid)
                {
                    switch (DataKbn)
                    {
                        case (short)PARAMATER.SPO2:
                            if (wkCsvData.SP02 > 0)
                            {
                                iCount = iCount + 1;
                            }
                            break;
                        case (short)PARAMATER.PULSE:
                            if (wkCsvData.Pulse > 0)
                            {
                                iCount = iCount + 1;
                            }
                            break;
                    }
                }
            }
            if (iCount > 0)
            {
                iSave = new int[iCount];
                // Reused as the write index for the fill, ending at the same count as the first
                // pass.
                iCount = 0;

                foreach (Struct.CCsvData wkCsvData in DataList)
                {
                    if (ErrorChk)
                    {
                        Valid = this.DataChk(wkCsvData.ElapsedTime);
                    }
                    else
                    {
                        Valid = true;
                    }
                    if (Valid)
                    {
                        switch (DataKbn)
                        {
                            case (short)PARAMATER.SPO2:
                                if (wkCsvData.SP02 > 0)
                                {
                                    iSave[iCount] = wkCsvData.SP02;
                                    iCount = iCount + 1;
                                }
                                break;
                            case (short)PARAMATER.PULSE:
                                if (wkCsvData.Pulse > 0)
                                {
                                    iSave[iCount] = wkCsvData.Pulse;
                                    iCount = iCount + 1;
                                }
                                break;
                        }
                    }
                }
                // Bubble sort into ascending order; after pass i the last i elements are already
                // in place, which is why the inner bound shrinks with i.
                for (i = 1; i < iCount; i++)
                {
                    for (j = 0; j < iCount - i; j++)
                    {
                        if (iSave[j] > iSave[j + 1])
                        {
                            // 要素の値を入れ替える
                            iWk = iSave[j]; iSave[j] = iSave[j + 1]; iSave[j + 1] = iWk;
                        }
                    }
                }
                // 個数が奇数ならば配列の中央値を返し、
                // それ以外は配列の中央に近い２つの値の平均値を返す
                if (iCount % 2 == 1)
                {
                    // Odd count takes the middle element: sorted 95, 97, 98 gives index (3 - 1) /
                    // 2 = 1, value 97.
                    iMedian = iSave[(iCount - 1) / 2];
                }
                else
                {
                    // Integer division truncates the average of the two middle elements: 96 and 97
                    // give 96.
                    iMedian = (iSave[iCount / 2 - 1] + iSave[iCount / 2]) / 2;
                }
            }
            // Stays 0 when no reading qualified.
            return iMedian;
        }

        /// <summary>
        /// 最小値計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <param name="ErrorChk">True False</param>
        /// <returns>int 最小値</returns>
        public int MinValue(ArrayList DataList, int DataKbn, bool ErrorChk)
        {
            // Start value larger than any reading, so the first positive reading replaces it; it
            // is turned into 0 below when nothing qualified.
            int iMin = 999999;
            int iWk = 0;
            bool Valid = false;

            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (ErrorChk)
                {
                    Valid = this.DataChk(wkCsvData.ElapsedTime);
                }
                else
                {
                    Valid = true;
                }
                if (Valid)
                {
                    // DataKbn is an int here, unlike the short used by the other statistics, so
                    // the enum members are cast to int for the cases.
                    switch (DataKbn)
                    {
                        case (int)PARAMATER.SPO2:
                            iWk = wkCsvData.SP02;
                            break;
                        case (int)PARAMATER.PULSE:
                            iWk = wkCsvData.Pulse;
                            break;
                    }
                    // Non-positive readings are skipped, so 0 never becomes the minimum.
                    if (iWk > 0)
                    {
                        if (iWk < iMin)
                        {
                            iMin = iWk;
                        }
                    }
                }
            }
            // The start value surviving means no positive reading passed the filters, and 0 is
            // returned in that case.
            if (iMin == 999999)
            {
                iMin = 0;
            }
            return iMin;
        }

        /// <summary>
        /// 最大値計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="DataKbn">SPO2 or PULSE</param>
        /// <param name="ErrorChk">True False</param>
        /// <returns>int 最大値</returns>
        public int MaxValue(ArrayList DataList, short DataKbn, bool ErrorChk)
        {
            // Start value below any reading, replaced by the first positive reading and turned
            // into 0 below when nothing qualified.
            int iMax = -999999;
            int iWk = 0;
            bool Valid = false;

            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (ErrorChk)
                {
                    Valid = this.DataChk(wkCsvData.ElapsedTime);
                }
                else
                {
                    Valid = true;
                }
                if (Valid)
                {
                    switch (DataKbn)
                    {
                        case (short)PARAMATER.SPO2:
                            iWk = wkCsvData.SP02;
                            break;
                        case (short)PARAMATER.PULSE:
                            iWk = wkCsvData.Pulse;
                            break;
                    }
                    if (iWk > 0)
                    {
                        if (iWk > iMax)
                        {
                            iMax = iWk;
                        }
                    }
                }
            }
            // The start value surviving means no positive reading passed the filters.
            if (iMax == -999999)
            {
                iMax = 0;
            }
            return iMax;
        }

        /// <summary>
        /// ＱＯＬ　値計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="Standard">基準</param>
        /// <param name="Min">最小参照値</param>
        /// <returns>int ＱＯＬ　値</returns>
        public int LowSpO2Num(ArrayList DataList, int Standard, int Min)
        {
            int iCount = 0;
            int iRet = 0;

            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (DataChk(wkCsvData.ElapsedTime))
                {
                    iCount = iCount + 1;
                    // Counts filtered readings in the half-open band Min <= SpO2 < Standard: with
                    // Standard 90 and Min 80, readings 80 and 89 count but 79 and 90 do not. Zero
                    // readings are excluded even when Min is 0 or below.
                    if (wkCsvData.SP02 > 0 && Standard > wkCsvData.SP02 && Min <= wkCsvData.SP02)
                    {
                        iRet = iRet + 1;
                    }
                }
            }
            return iRet;
        }


        /// <summary>
        /// 低ＳＰＯ２　時間計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="Standard">基準</param>
        /// <param name="Min">最小参照値</param>
        /// <returns>int 時間</returns>
        public int LowSpO2Time(ArrayList DataList, int Standard, int Min)
        {
            int iCount = 0;
            int iRet = 0;

            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (DataChk(wkCsvData.ElapsedTime))
                {
                    iCount = iCount + 1;
                    if (wkCsvData.SP02 > 0 && Standard > wkCsvData.SP02 && Min <= wkCsvData.SP02)
                    {
                        iRet = iRet + 1;
                    }
                }
            }
            // Same count as LowSpO2Num turned into a duration: 25 readings at interval 4 give 100.
            return iRet * m_Intarval;
        }

        /// <summary>
        /// 低ＳＰＯ２　Down計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <param name="Kotei">0=全データ対象 それ以外=この値以下のデータのみ対象</param>
        /// <returns>int Down値</returns>
        public int LowSpO2DownNum(ArrayList DataList, int Kotei,
            ref int R2, ref int R3, ref int R4, ref int R5,
            ref int T2, ref int T3, ref int T4, ref int T5)
        {
            // All reference outputs are zeroed first, so each call reports only this list.
            R2 = 0;
            R3 = 0;
            R4 = 0;
            R5 = 0;
            T2 = 0;
            T3 = 0;
            T4 = 0;
            T5 = 0;

            // State machine over filtered positive readings: iMax/iMaxTime hold the level before a
            // fall and stay frozen while blDown is set, and iChk/iChkTime hold the previous
            // tracked reading, which during a fall is the lowest point so far.
            bool blDown = false;
            int iMax = 0;
            int iMaxTime = 0;
            int iChk = 0;
            int iChkTime = 0;
            int i = 0;

            // The two lists grow in step, one depth and one duration per dip, so the tally loop
            // can index tableDownTimes with its position in tableDown.
            ArrayList tableDown = new ArrayList();	// Down値可変長配列
            ArrayList tableDownTimes = new ArrayList();	// Down回数時間可変長配列

            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (DataChk(wkCsvData.ElapsedTime))
                {
                    if (wkCsvData.SP02 > 0)
                    {
                        // Kotei 0 tracks every reading; otherwise only readings at or below Kotei
                        // are tracked, and both branches run the same steps.
                        if (Kotei == 0)
                        {
                            // A reading below the held peak opens a dip; while one is open, the
                            // first reading above the previous one closes it with depth iMax -
                            // iChk and duration iChkTime - iMaxTime. Trace at 4 s steps: 97 at 0,
                            // 97 at 4, 95 at 8, 94 at 12, 96 at 16 records depth 97 - 94 = 3 and
                            // duration 12 - 4 = 8, and 96 becomes the new peak.
                            if (wkCsvData.SP02 < iMax && !blDown)
                            {
                                blDown = true;
                            }
                            else if (wkCsvData.SP02 > iChk)
                            {
                                if (blDown)
                                {
                                    tableDown.Add(iMax - iChk);
                                    tableDownTimes.Add(iChkTime - iMaxTime);
                                    iMax = wkCsvData.SP02;
                                    iMaxTime = wkCsvData.ElapsedTime;
                                    blDown = false;
                                }
                            }
                            // Outside a dip the peak follows every reading, so a flat run moves
                            // iMaxTime to the run's last sample and a rise lifts the peak.
                            if (!blDown)
                            {
                                iMax = wkCsvData.SP02;
                                iMaxTime = wkCsvData.ElapsedTime;
                            }
                            iChk = wkCsvData.SP02;
                            iChkTime = wkCsvData.ElapsedTime;
                        }
                        else if (wkCsvData.SP02 <= Kotei)
                        {
                            if (wkCsvData.SP02 < iMax && !blDown)
                            {
                                blDown = true;
                            }
                            else if (wkCsvData.SP02 > iChk)
                            {
                                if (blDown)
                                {
                                    tableDown.Add(iMax - iChk);
                                    tableDownTimes.Add(iChkTime - iMaxTime);
                                    iMax = wkCsvData.SP02;
                                    iMaxTime = wkCsvData.ElapsedTime;
                                    blDown = false;
                                }
                            }
                            if (!blDown)
                            {
                                iMax = wkCsvData.SP02;
                                iMaxTime = wkCsvData.ElapsedTime;
                            }
                            iChk = wkCsvData.SP02;
                            iChkTime = wkCsvData.ElapsedTime;
                        }
                        else
                        {
                            // A reading above Kotei ends tracking: a tracked previous reading is
                            // at most Kotei and so lower than this one, so any open dip is
                            // recorded, and all state is reset so the next tracked reading starts
                            // a fresh peak.
                            if (wkCsvData.SP02 > iChk)
                            {
                                if (blDown)
                                {
                                    tableDown.Add(iMax - iChk);
                                    tableDownTimes.Add(iChkTime - iMaxTime);
                                }
                            }
                            blDown = false;
                            iMax = 0;
                            iMaxTime = 0;
                            iChk = 0;
                            iChkTime = 0;
                        }
                    }
                }
            }
            // A dip still open when the data ends is recorded against the last tracked reading.
            if (iChk < iMax)
            {
                if (blDown)
                {
                    tableDown.Add(iMax - iChk);
                    tableDownTimes.Add(iChkTime - iMaxTime);
                }
            }
            // Depths equal to DOWN_2, DOWN_3 or DOWN_4 go to R2/T2, R3/T3 and R4/T4, and depths at
            // or above OVER_DOWN go to R5/T5. The checks are separate ifs, so a depth meeting
            // several adds to each, and a depth meeting none counts only in the return value.
            foreach (int iDown in tableDown)
            {

                if (iDown == (int)LowSpo2Down.DOWN_2)
                {
                    R2 = R2 + 1;
                    T2 = T2 + (int)tableDownTimes[i];
                }
                if (iDown == (int)LowSpo2Down.DOWN_3)
                {
                    R3 = R3 + 1;
                    T3 = T3 + (int)tableDownTimes[i];
                }
                if (iDown == (int)LowSpo2Down.DOWN_4)
                {
                    R4 = R4 + 1;
                    T4 = T4 + (int)tableDownTimes[i];
                }
                if (iDown >= (int)LowSpo2Down.OVER_DOWN)
                {
                    R5 = R5 + 1;
                    T5 = T5 + (int)tableDownTimes[i];
                }

                i++;
            }

            // Number of dips recorded, including those that matched no R/T pair.
            return i;

        }
        /// <summary>
        /// 積算酸素飽和度分布　計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <returns>string エラーメッセージ</returns>
        public string RateSpO2List(ArrayList DataList)
        {
            // The last bin collects readings at or below MAX_SPO2; each other bin holds a single
            // SpO2 value.
            int[] iList = new int[(int)RateSpO2List_array.MAX];
            int iWk;
            int iCount = 0;
            // Cleared first so RateSpO2ListData reflects only this call.
            m_RateSpO2List.Clear();
            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (DataChk(wkCsvData.ElapsedTime))
                {
                    if (wkCsvData.SP02 > 0)
                    {
                        if (wkCsvData.SP02 <= (int)RateSpO2List_Data.MAX_SPO2)
                        {
                            iList[(int)RateSpO2List_array.MAX - 1]++;
                            iCount++;
                        }
                        if (wkCsvData.SP02 <= (int)RateSpO2List_Data.STANDARD_SPO2 && wkCsvData.SP02 > (int)RateSpO2List_Data.MAX_SPO2)
                        {
                            // Readings above MAX_SPO2 and up to STANDARD_SPO2 go to bin
                            // STANDARD_SPO2 - SpO2, so a reading equal to STANDARD_SPO2 lands in
                            // bin 0 and each step lower moves one bin on. Readings above
                            // STANDARD_SPO2 meet neither test and are left out of iCount too, so
                            // they do not lower the shares.
                            iWk = (int)RateSpO2List_Data.STANDARD_SPO2 - wkCsvData.SP02;
                            iList[iWk]++;
                            iCount++;
                        }
                    }
                }
            }
            for (int i = 0; i < (int)RateSpO2List_array.MAX; i++)
            {
                if (iCount > 0)
                {
                    // Each entry is labelled STANDARD_SPO2 - i and carries the bin count times
                    // m_Intarval as a duration plus its share of counted readings; with nothing
                    // counted the share is 0 instead of a division by zero.
                    m_RateSpO2List.Add(new Struct.CRateSpO2List((int)RateSpO2List_Data.STANDARD_SPO2 - i, iList[i] * m_Intarval, (double)iList[i] / (double)iCount));
                }
                else
                {
                    m_RateSpO2List.Add(new Struct.CRateSpO2List((int)RateSpO2List_Data.STANDARD_SPO2 - i, iList[i] * m_Intarval, 0));
                }
            }
            // Empty input still fills every entry with zero durations before the message is
            // returned; an empty string means success.
            if (iCount == 0)
            {
                return "データが存在しません。";
            }
            return "";
        }
        /// <summary>
        /// 脈拍数分布　計算
        /// </summary>
        /// <param name="DataList">ArrayList csv Data class</param>
        /// <returns>string エラーメッセージ</returns>
        public string RatePulseList(ArrayList DataList)
        {
            // Only indices 0 to 20 are used, giving the 21 entries written below.
            int[] iBody = new int[22];
            int[] iList = new int[22];
            int iStep = 1;
            int iCount = 0;

            m_RatePulseList.Clear();

            // 中央値
            int pulseMed = MedianValue(DataList, (short)PARAMATER.PULSE, true);

            // Bins centre on the filtered pulse median: index 10 is the median, 9 down to 0 are
            // median + 1 to median + 10, and 11 to 20 are median - 1 to median - 10. With median
            // 70, iBody[0] is 80 and iBody[20] is 60.
            iBody[10] = pulseMed;

            for (int i = 9; i >= 0; --i)
            {
                iBody[i] = pulseMed + iStep;
                iStep++;
            }
            for (int i = 11; i <= 20; ++i)
            {
                iBody[i] = pulseMed - i + 10;
            }
            foreach (Struct.CCsvData wkCsvData in DataList)
            {
                if (DataChk(wkCsvData.ElapsedTime))
                {
                    if (wkCsvData.Pulse > 0)
                    {
                        // Edge bins are open-ended: with median 70, 80 or above goes to bin 0 and
                        // 60 or below to bin 20. The inner loop only covers 1 to 19, so each
                        // positive reading lands in exactly one bin and iCount equals the total
                        // across all bins.
                        if (wkCsvData.Pulse >= iBody[0])
                        {
                            iList[0]++;
                        }
                        for (int i = 1; i < 20; i++)
                        {
                            if (wkCsvData.Pulse == iBody[i])
                            {
                                iList[i]++;
                                break;
                            }
                        }
                        if (wkCsvData.Pulse <= iBody[20])
                        {
                            iList[20]++;
                        }
                        iCount++;
                    }
                }
            }
            for (int i = 0; i < 21; i++)
            {
                if (iCount > 0)
                {
                    m_RatePulseList.Add(new Struct.CRatePulseList(iBody[i], iList[i] * m_Intarval, (double)iList[i] / (double)iCount));
                }
                else
                {
                    // With no readings the labels are written as 0 instead of the median-based
                    // values.
                    m_RatePulseList.Add(new Struct.CRatePulseList(0, iList[i] * m_Intarval, 0));
                }
            }
            if (iCount == 0)
            {
                return "データが存在しません。";
            }
            return "";
        }
        /// <summary>
        /// Returns the list instance itself, so a later RateSpO2List or AllClearList call changes
        /// what a caller already holds.
        /// </summary>
        public ArrayList RateSpO2ListData
        {
            get
            {
                return m_RateSpO2List;
            }
        }
        /// <summary>
        /// Returns the list instance itself, so a later RatePulseList or AllClearList call changes
        /// what a caller already holds.
        /// </summary>
        public ArrayList RatePulseListData
        {
            get
            {
                return m_RatePulseList;
            }
        }

    }
}
