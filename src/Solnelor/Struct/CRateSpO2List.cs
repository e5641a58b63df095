using System.Collections.Generic;
using System.Windows.Forms;

namespace Solnelor.Struct
{
    //**********************************************************************
    /// <summary>
    /// SpO2 Rate List
    /// </summary>
    //**********************************************************************
    class CRateSpO2List
    {
        /// <summary>
        /// SpO2 Value
        /// </summary>
        private int m_SpO2;

        /// <summary>
        /// Total time
        /// </summary>
        private int m_TotalTime;

        /// <summary>
        /// Rate Value
        /// </summary>
        private double m_Rate;


        /// <summary>
        /// The getter name uses a zero, not the letter O, so callers must spell it SP02.
        /// </summary>
        internal int SP02
        {
            get { return m_SpO2; }
        }
        internal int TotalTime
        {
            get { return m_TotalTime; }
        }
        /// <summary>
        /// Rate is a double while SpO2 and TotalTime are ints; the unit of TotalTime is not fixed
        /// by this class.
        /// </summary>
        internal double Rate
        {
            get { return m_Rate; }
        }

        //**********************************************************************
        /// <summary>
        /// Constractor define
        /// </summary>
        /// <param name="SpO2">SpO2 Value</param>
        /// <param name="TotalTime">Total time</param>
        /// <param name="Rate">Rate Value</param>
        //**********************************************************************
        internal CRateSpO2List(int SpO2, int TotalTime, double Rate)
        {
            // Values are stored as given with no range check, so out-of-range SpO2 or negative
            // times pass through.
            m_SpO2 = SpO2;
            m_TotalTime = TotalTime;
            m_Rate = Rate;
        }
    }
}
