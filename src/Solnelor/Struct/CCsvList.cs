/*
 * Holds a number, a start time, an end time and an interval. They are set once through the
 * internal constructor and read back through get-only properties. Nothing here checks that the end
 * follows the start or that the interval is positive.
 */
using System;

namespace Solnelor.Struct
{
    class CCsvList
    {
        private int m_No;
        private DateTime m_StartTime;
        private DateTime m_EndTime;
        private int m_Interval;

        internal CCsvList(int No, DateTime StartTime, DateTime EndTime, int Interval)
        {
            m_No = No;
            m_StartTime = StartTime;
            m_EndTime = EndTime;
            m_Interval = Interval;
        }
        internal int no
        {
            get
            { return m_No; }
        }
        internal DateTime StartTime
        {
            get
            { return m_StartTime; }
        }
        internal DateTime EndTime
        {
            get
            { return m_EndTime; }
        }
        internal int Interval
        {
            get
            { return m_Interval; }
        }

    }
}
