/*
 * Immutable record of a start time, an end time and an integer interval, fixed by the internal
 * constructor and exposed read-only.
 */
using System;

namespace Solnelor.Struct
{
    class CKeiTimeList
    {
        private DateTime m_StartTime;
        private DateTime m_EndTime;
        private int m_Interval;

        internal CKeiTimeList(DateTime StartTime, DateTime EndTime, int Interval)
        {
            m_StartTime = StartTime;
            m_EndTime = EndTime;
            m_Interval = Interval;
        }
        internal DateTime StartTime
        {
            get { return m_StartTime; }
        }
        internal DateTime EndTime
        {
            get { return m_EndTime; }
        }
        internal int Interval
        {
            get { return m_Interval; }
        }
    }

}
