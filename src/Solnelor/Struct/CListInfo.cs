/*
 * One CGraphList point: axis is the vertical value and yoko the horizontal one; a non-positive
 * axis breaks the line there.
 */
namespace Solnelor.Struct
{
    class CListInfo
    {

        private double m_axis;
        private int m_yoko;

        internal CListInfo(double axis, int yoko)
        {
            m_axis = axis;
            m_yoko = yoko;
        }

        internal double axis
        {
            get { return m_axis; }
        }
        internal int yoko
        {
            get { return m_yoko; }
        }
    }
}
