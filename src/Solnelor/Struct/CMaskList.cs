/*
 * A time range that CGraphList clips to its time window and paints as a translucent band over the
 * plot.
 */
using System;

namespace Solnelor.Struct
{
    class CMaskList
    {

        private DateTime m_StartTime;
        private DateTime m_EndTime;
        internal CMaskList(DateTime StartTime, DateTime EndTime)
        {
            m_StartTime = StartTime;
            m_EndTime = EndTime;
        }
        internal DateTime StartTime
        {
            get { return m_StartTime; }
        }
        internal DateTime EndTime
        {
            get { return m_EndTime; }
        }
    }
}
