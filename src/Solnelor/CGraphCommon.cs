/*
 * Keeps a fixed table of five band colours and hands them out by index.
 */
using System.Drawing;
using System.Data.OleDb;

namespace Solnelor
{
    class CGraphCommon
    {
        /// <summary>
        /// 黒の細線のペン
        /// </summary>
        private Pen m_blackPen = new Pen(Color.Black, 1);

        /// <summary>
        /// バンド表示の色
        /// </summary>
        private Color[] m_BandGraphColor = new Color[]{ Color.DodgerBlue, Color.Yellow, 
                                            Color.LimeGreen,Color.OrangeRed,Color.LightYellow};

        /// <summary>
        /// バンドグラフ表示用の色
        /// </summary>
        public Color BandGraphColor(int Indx)
        {
            // Indx must be 0 to 4; any other value throws IndexOutOfRangeException.
            return m_BandGraphColor[Indx];
        }
    }
}
