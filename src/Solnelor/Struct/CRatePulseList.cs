/*
 * Immutable Pulse and TotalTime integers and a Rate double, set once by the internal constructor
 * and readable only inside the assembly.
 */
namespace Solnelor.Struct
{
    class CRatePulseList
    {

        private int m_Pulse;
        private int m_TotalTime;
        private double m_Rate;

        internal CRatePulseList(int Pulse, int TotalTime, double Rate)
        {
            m_Pulse = Pulse;
            m_TotalTime = TotalTime;
            m_Rate = Rate;
        }

        internal int Pulse
        {
            get { return m_Pulse; }
        }
        internal int TotalTime
        {
            get { return m_TotalTime; }
        }
        internal double Rate
        {
            get { return m_Rate; }
        }
    }
}
