/*
 * Draws a line graph on a user control: callers add data points, mask ranges and axis settings,
 * then call DrowGraph, and OnPaint renders everything from that stored state. GetPoint maps a
 * vertical value and a horizontal value to pixels inside the margins, and the lines, ticks and
 * masks all go through it. Horizontal values are read as seconds: ShowInterVal picks the tick
 * spacing from EndVal, and tick labels are times advanced by that many seconds. Setting a property
 * only stores it; nothing repaints until the control is invalidated, which DrowGraph does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using Solnelor.Struct;


namespace CGraphLine
{
    public partial class CGraphList :UserControl
    {
        /// <summary>
        /// OnPaint joins consecutive entries, so the line follows insertion order, not horizontal
        /// order.
        /// </summary>
        private List<CListInfo> m_list = new List<CListInfo>();
        /// <summary>
        /// Filled only by MaskAddList, so its elements are the CMaskList items that OnPaint's
        /// foreach casts to.
        /// </summary>
        private ArrayList m_Masklist = new ArrayList();

        /// <summary>
        /// Pixel gaps between the control edge and the plot frame; axis labels and titles are drawn
        /// inside these gaps.
        /// </summary>
        private int m_LeftMargin = 30;
        private int m_RightMargin = 30;
        private int m_TopMargin = 10;
        private int m_BtomMargin = 30;

        /// <summary>
        /// Vertical range; GetPoint clamps values to it, so points outside it are drawn on the
        /// frame edge.
        /// </summary>
        private double m_Min = 50;
        private double m_Max = 100;

        /// <summary>
        /// Horizontal range in the units of CListInfo.yoko; OnPaint reads it as seconds, and EndVal
        /// alone drives the tick spacing and the end label.
        /// </summary>
        private int m_Start = 0;
        private int m_End = 3600;

        /// <summary>
        /// Window for mask clipping: masks wholly outside it are skipped and the rest are cut to
        /// it.
        /// </summary>
        private DateTime m_StartTime = new DateTime(2010, 7, 1, 0, 0, 0);
        private DateTime m_EndTime = new DateTime(2010, 7, 1, 23, 59, 59);

        private string m_Title = "";
        private string m_XTitle = "SP02";
        private string m_YTitle = "%";
        private string m_YTitle2 = "(bps)";
        private Color m_GraphColor = Color.Blue;
        private int m_GraphWidth = 1;
        private Color m_TextColor = Color.Black;
        /// <summary>
        /// 0 draws no time labels, 1 draws the clock-time row, and 2 or more also draws the
        /// elapsed-time row beneath it.
        /// </summary>
        private int m_XTitleLine = 0;

        public CGraphList()
        {
            InitializeComponent();
        }

        public string GraphTitle
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        public string XTitle
        {
            get { return m_XTitle; }
            set { m_XTitle = value; }
        }

        public string YTitle
        {
            get { return m_YTitle; }
            set { m_YTitle = value; }
        }
        public string YTitle2
        {
            get { return m_YTitle2; }
            set { m_YTitle2 = value; }
        }

        public int XTitleLine
        {
            get { return m_XTitleLine; }
            set { m_XTitleLine = value; }
        }
        public Color GraphColor
        {
            get { return m_GraphColor; }
            set { m_GraphColor = value; }
        }
        public Color TextColor
        {
            get { return m_TextColor; }
            set { m_TextColor = value; }
        }

        public int GraphWidth
        {
            get { return m_GraphWidth; }
            set { m_GraphWidth = value; }
        }

        public int LeftMargin
        {
            get { return m_LeftMargin; }
            set { m_LeftMargin = value; }
        }
        public int RightMargin
        {
            get { return m_RightMargin; }
            set { m_RightMargin = value; }
        }
        public int TopMargin
        {
            get { return m_TopMargin; }
            set { m_TopMargin = value; }
        }
        public int BtomMargin
        {
            get { return m_BtomMargin; }
            set { m_BtomMargin = value; }
        }

        public double VerticalMin
        {
            get { return m_Min; }
            set { m_Min = value; }
        }
        public double VerticalMax
        {
            get { return m_Max; }
            set { m_Max = value; }
        }

        public int StartVal
        {
            get { return m_Start; }
            set { m_Start = value; }
        }
        public int EndVal
        {
            get { return m_End; }
            set { m_End = value; }
        }

        public DateTime StartTimeVal
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }

        public DateTime EndTimeVal
        {
            get { return m_EndTime; }
            set { m_EndTime = value; }
        }

        public int MaskListCount
        {
            get { return this.m_Masklist.Count; }
        }
        public void MaskClear()
        {
            this.m_Masklist.Clear();
        }
        /// <summary>
        /// Removes the most recently added mask, so repeated calls undo MaskAddList in reverse
        /// order; does nothing when the list is empty.
        /// </summary>
        public void MaskListRemove()
        {
            int cnt = this.m_Masklist.Count - 1;
            if (cnt >= 0)
            {
                this.m_Masklist.RemoveAt(cnt);
            }
        }

        #region グラフ作成前に必要なメソッド
        /// <summary>
        /// A non-positive axis is not plotted; OnPaint treats it as a break in the line.
        /// </summary>
        public void AddList(int axis, int yoko)
        {
            m_list.Add(new CListInfo(axis, yoko));
        }
        public void MaskAddList(DateTime StartTime, DateTime EndTime)
        {
            this.m_Masklist.Add(new CMaskList(StartTime, EndTime));
        }
        public void CleearList()
        {
            m_list.Clear();
        }
        #endregion

        #region グラフ描画
        /// <summary>
        /// Only invalidates, so the drawing happens in OnPaint on the next paint message.
        /// </summary>
        public void DrowGraph()
        {
            this.Invalidate();
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);

            int YInterVal;
            // Tick label time: the first row counts the clock time from StartTimeVal, the second
            // the elapsed time from midnight.
            DateTime d = new DateTime(2000, 1, 1, 0, 0, 0);
            string strFormat;
            double yp;
            SizeF stringSize;


            Graphics g = e.Graphics;

            int Bmin;
            Pen penAxZero = new Pen(Color.Black, 1);
            //ゼロ線用のペン
            Pen penAcZero = new Pen(Color.Green, 1);
            Point p;
            Point p0;
            bool oneflg = false;
            Brush br;
            Pen LinePen = new Pen(GraphColor, GraphWidth);
            // Text takes TextColor and the border the parent's ForeColor, so a parent must exist
            // before painting.
            Brush sBrush = new SolidBrush(TextColor);
            Pen borderPen = new Pen(Parent.ForeColor, 1);

            try
            {
                if ((m_Min < 0) && (m_Max > 0))
                {
                    // Bmin is the midpoint of the vertical range, rounded by adding 0.5 and
                    // truncating: with 50 and 100, 100 - 25 + 0.5 = 75.5 gives 75. It sets the
                    // middle label and the dotted middle line.
                    Bmin = (int)(m_Max - Math.Abs((m_Max - m_Min) / 2) + 0.5);
                }
                else
                {
                    Bmin = (int)(m_Max - Math.Abs((m_Max - m_Min) / 2) + 0.5);
                }


                // allX is the plot's horizontal centre; leftY sits a quarter of the way down the
                // plot: with Height 150 and margins 10 and 30, 10 + 55 - 27 = 38.
                int allX = LeftMargin + (this.Width - LeftMargin - RightMargin) / 2; //原点Xを求める
                p0 = GetPoint(Bmin, 0);
                int allY = p0.Y;//原点Yを求める
                int leftY = TopMargin + (this.Height - TopMargin - BtomMargin) / 2 - (this.Height - TopMargin - BtomMargin) / 4;
                SizeF stringBmin = g.MeasureString(String.Format("{0:0}", m_Min), this.Font);  //最小値の文字列長を測る
                SizeF stringBmin2 = g.MeasureString(String.Format("{0:0}", Bmin), this.Font);  //最小値の文字列長を測る
                SizeF stringBMax = g.MeasureString(String.Format("{0:0}", m_Max), this.Font);  //最大値の文字列長を測る

                // With the default EndVal of 3600 this gives 900, a tick every fifteen minutes;
                // EndVal of 0 or less gives 0, and the tick loops then never run.
                YInterVal = ShowInterVal(EndVal);
                // Spans under four minutes show seconds in the labels.
                if (EndVal < 4 * 60)
                {
                    strFormat = "{0:HH:mm:ss}";
                }
                else
                {
                    strFormat = "{0:HH:mm}";
                }
                if (XTitleLine > 0)
                {
                    //横軸の目盛り
                    d = StartTimeVal;
                    for (yp = 0; yp < EndVal; )
                    {
                        // Skips a tick lying within 40% of an interval of the end so it does not
                        // crowd the end label: EndVal 3000 with interval 900 draws 0, 900 and
                        // 1800, and skips 2700 because 300 < 360.
                        if (YInterVal * 0.4 <= EndVal - yp)
                        {
                            p = GetPoint(m_Min, yp);
                            stringSize = g.MeasureString(String.Format(strFormat, d), this.Font);
                            g.DrawString(String.Format(strFormat, d), this.Font, sBrush, p.X - stringSize.Width / 2, p.Y + 5);
                            g.DrawLine(penAxZero, p.X, p.Y, p.X, p.Y + 5);
                            oneflg = true;
                        }
                        yp += YInterVal;
                        d = d.AddSeconds(YInterVal);
                    }

                    // The end label appears only when at least one tick label was drawn; the end
                    // tick mark below is drawn either way.
                    if (oneflg == true)
                    {
                        p = GetPoint(m_Min, EndVal);
                        DateTime dt = StartTimeVal;
                        dt = dt.AddSeconds(EndVal);
                        stringSize = g.MeasureString(String.Format(strFormat, dt), this.Font);
                        g.DrawString(String.Format(strFormat, dt), this.Font, sBrush, p.X - stringSize.Width / 2, p.Y + 5);
                    }
                    p = GetPoint(m_Min, EndVal);
                    g.DrawLine(penAxZero, p.X, p.Y, p.X, p.Y + 5);

                }

                if (XTitleLine > 1)
                {
                    //横軸の目盛り
                    d = new DateTime(2000, 1, 1, 0, 0, 0);
                    for (yp = 0; yp < EndVal; )
                    {
                        if (YInterVal * 0.4 <= EndVal - yp)
                        {
                            p = GetPoint(m_Min, yp);
                            stringSize = g.MeasureString(String.Format(strFormat, d), this.Font);
                            // This row sits one text height below the clock-time row.
                            g.DrawString(String.Format(strFormat, d), this.Font, sBrush, p.X - stringSize.Width / 2, p.Y + 5 + stringSize.Height);
                            g.DrawLine(penAxZero, p.X, p.Y, p.X, p.Y + 5);
                            oneflg = true;
                        }
                        yp += YInterVal;
                        d = d.AddSeconds(YInterVal);
                    }

                    if (oneflg == true)
                    {
                        p = GetPoint(m_Min, EndVal);
                        // This row's end label is the elapsed time, counted from midnight like its
                        // ticks.
                        DateTime dt = new DateTime(2010, 7, 1, 0, 0, 0);
                        dt = dt.AddSeconds(EndVal);
                        stringSize = g.MeasureString(String.Format(strFormat, dt), this.Font);
                        g.DrawString(String.Format(strFormat, dt), this.Font, sBrush, p.X - stringSize.Width / 2, p.Y + 5 + stringSize.Height);
                    }
                }
                //左側の目盛り
                g.DrawString(String.Format("{0:0}", m_Min), this.Font, sBrush, LeftMargin - stringBmin.Width - 2, this.Height - BtomMargin - stringBmin.Height / 2 - stringBmin.Height / 3);
                // A range under 2 leaves out the middle label and the dotted middle line.
                if ((m_Max - m_Min) >= 2)
                {
                    g.DrawString(String.Format("{0:0}", Bmin), this.Font, sBrush, LeftMargin - stringBmin2.Width - 2, allY - 4);
                }
                g.DrawString(String.Format("{0:0}", m_Max), this.Font, sBrush, LeftMargin - stringBMax.Width - 2, TopMargin - stringBMax.Height / 2);

                //枠線
                Rectangle rect = new Rectangle(m_LeftMargin, m_TopMargin, this.Width - m_LeftMargin - RightMargin, this.Height - m_TopMargin - m_BtomMargin);
                g.DrawRectangle(borderPen, rect);
                //ここからタイトル表示
                SizeF sizeT;
                if (GraphTitle.Length > 0)
                {
                    sizeT = g.MeasureString(GraphTitle, this.Font);
                    g.DrawString(GraphTitle, this.Font, sBrush, allX - sizeT.Width / 2, 4);
                }
                if (YTitle.Length > 0)
                {
                    sizeT = g.MeasureString(YTitle, this.Font);
                    // Both Y titles are centred in the left margin, YTitle on leftY and YTitle2
                    // just below it.
                    g.DrawString(YTitle, this.Font, sBrush, LeftMargin / 2 - sizeT.Width / 2, leftY - sizeT.Height / 2);
                }
                if (YTitle2.Length > 0)
                {
                    sizeT = g.MeasureString(YTitle2, this.Font);
                    g.DrawString(YTitle2, this.Font, sBrush, LeftMargin / 2 - sizeT.Width / 2, leftY + sizeT.Height / 2);
                }
                if (XTitle.Length > 0)
                {
                    sizeT = g.MeasureString(XTitle, this.Font);
                    g.DrawString(XTitle, this.Font, sBrush, allX - sizeT.Width / 2, this.Height - BtomMargin + sizeT.Height + 2);
                }
                //線表示
                int max = m_list.Count;
                if (max > 0)
                {
                    Point[] points = new Point[max];
                    Point cp;
                    int idx = 0;


                    foreach (CListInfo cl in m_list)
                    {
                        //ここからグラフ本体
                        cp = GetPoint(cl.axis, cl.yoko);
                        // Positive axis values join the current run; any other value draws a green
                        // mark in the top margin at that x and flushes the run. DrawLines needs at
                        // least two points, so a run of one point is dropped.
                        if (cl.axis > 0)
                        {
                            points[idx] = cp;
                            idx++;
                        }
                        else
                        {//-1の時は体動の時

                            g.DrawLine(penAcZero, cp.X, 0, cp.X, TopMargin);
                            if (idx > 1)
                            {
                                Point[] po = new Point[idx];
                                for (int i = 0; i < idx; i++)
                                {
                                    po[i] = points[i];
                                }
                                g.DrawLines(LinePen, po);
                            }
                            idx = 0;
                        }
                    }
                    // Flushes the run left after the last entry.
                    if (idx > 1)
                    {
                        Point[] po = new Point[idx];
                        for (int i = 0; i < idx; i++)
                        {
                            po[i] = points[i];
                        }
                        g.DrawLines(LinePen, po);
                    }


                }
                //線表示ここまで
                penAxZero.DashStyle = DashStyle.Dot;
                // Dotted line across the plot at Bmin's height, drawn over the data lines.
                if ((m_Max - m_Min) >= 2)
                {
                    g.DrawLine(penAxZero, LeftMargin, allY, this.Width - RightMargin, allY);
                }

                DateTime dt1;
                DateTime dt2;

                //マスク
                br = new SolidBrush(Color.FromArgb(128, Color.Red));
                // Masks are painted last, as half-transparent red bands over the full plot height.
                foreach (CMaskList cm in m_Masklist)
                {
                    dt1 = cm.StartTime;
                    dt2 = cm.EndTime;

                    // Skips a mask with both ends before the window start, or both after the
                    // window end.
                    if ((m_StartTime > dt1) && (m_StartTime > dt2))
                    {
                        continue;
                    }
                    if ((m_EndTime < dt1) && (m_EndTime < dt2))
                    {
                        continue;
                    }

                    if (dt1 < m_StartTime)
                    {
                        dt1 = m_StartTime;
                    }
                    if (dt2 > m_EndTime)
                    {
                        dt2 = m_EndTime;
                    }
                    double pMy = 0;
                    Point[] po = new Point[2];
                    // Offsets are seconds from StartTimeVal, mapped through the StartVal to EndVal
                    // scale; only the X of each point is used.
                    pMy = (dt1 - m_StartTime).TotalSeconds;
                    po[0] = GetPoint(this.VerticalMax, pMy);
                    pMy = (dt2 - m_StartTime).TotalSeconds;
                    po[1] = GetPoint(this.VerticalMax, pMy);
                    Rectangle r1 = new System.Drawing.Rectangle(po[0].X, this.TopMargin, po[1].X - po[0].X, this.Height - TopMargin - BtomMargin);
                    e.Graphics.FillRectangle(br, r1);
                }
                br.Dispose();

                //ここまで

            }
            catch (Exception ex)
            {
                // Any exception while painting is shown in a message box and the rest of the
                // drawing is skipped; the finally block still frees the pens and the text brush.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                LinePen.Dispose();
                borderPen.Dispose();
                sBrush.Dispose();
                penAxZero.Dispose();
                penAcZero.Dispose();

            }

        }

        /// <summary>
        /// With Height 150, margins 10 and 30, and range 50 to 100, axdis 75 gives y = 150 - 110 *
        /// 25 / 50 - 30 = 65; with Width 593, margins 30 and 30, and range 0 to 3600, yoko 1800
        /// gives x = 266 + 30 = 296.
        /// </summary>
        private Point GetPoint(double axdis, double yoko)
        {
            if (axdis > m_Max)
            {
                axdis = m_Max;
            }
            if (axdis < m_Min)
            {
                axdis = m_Min;
            }
            int x, y;
            double Factor;

            Factor = GetLen(m_Min, m_Max);
            y = this.Height - (int)((this.Height - m_TopMargin - m_BtomMargin) * (axdis - m_Min) / Factor) - m_BtomMargin;
            Factor = GetLen(m_Start, m_End);
            // The horizontal value is not clamped, so values outside StartVal to EndVal land
            // outside the frame.
            x = (int)((this.Width - m_LeftMargin - m_RightMargin) * (yoko - m_Start) / Factor) + m_LeftMargin;

            return new System.Drawing.Point(x, y);

        }
        /// <summary>
        /// Inverse of GetPoint's x mapping, clamped to StartVal left of the plot and EndVal right
        /// of it: with Width 593 and range 0 to 3600, pixel 296 gives 3600 / 533 * 266, about
        /// 1796.6.
        /// </summary>
        private double GetPointToValue(int axdis)
        {
            double dRtn;
            if (axdis < m_LeftMargin)
            {
                dRtn = m_Start;
                return dRtn;
            }
            if (axdis > this.Width - m_RightMargin)
            {
                dRtn = m_End;
                return dRtn;
            }

            double fact = GetLen(m_LeftMargin, this.Width - this.m_RightMargin);
            double fact2 = GetLen(m_Start, m_End);

            dRtn = m_Start + (fact2 / fact) * (axdis - m_LeftMargin);

            return dRtn;

        }



        /// <summary>
        /// The absolute difference, so the order of the arguments does not matter.
        /// </summary>
        private double GetLen(double p1, double p2)
        {
            double MyLen = p1 - p2;
            return Math.Abs(MyLen);
        }

        /// <summary>
        /// Picks the largest listed interval whose three steps still fit in Time, giving at least
        /// three ticks when possible.
        /// </summary>
        private int ShowInterVal(int Time)
        {
            int result = 0;
            int[] ar;

            if (Time <= 0)
            {
                return 0;
            }
            if (Time > 0 && Time < 60)
            {
                // Under a minute, the loop starts at 8: Time 30 gives 8, since 8 * 3 = 24 fits;
                // Time 2 falls back to 1.
                ar = new int[] { 1, 2, 4, 8, 15 };
                result = ar[0];
                for (int i = 3; i >= 0; i--)
                {
                    if (ar[i] * 3 <= Time)
                    {
                        result = ar[i];
                        break;
                    }
                }
            }
            if (Time >= 60 && Time < 3600)
            {
                // Time 1800 gives 480, since 480 * 3 = 1440 fits and 900 * 3 does not.
                ar = new int[] { 15, 30, 60, 2 * 60, 4 * 60, 8 * 60, 15 * 60 };
                result = ar[6];
                for (int i = 6; i >= 0; i--)
                {
                    if (ar[i] * 3 <= Time)
                    {
                        result = ar[i];
                        break;
                    }
                }
            }
            else if (Time >= 3600)
            {
                // A full day of 86400 seconds gives 28800, since 28800 * 3 equals it exactly.
                ar = new int[] { 15 * 60, 30 * 60, 1 * 3600, 2 * 3600, 4 * 3600,8*3600,16 * 3600 };
                result = ar[6];
                for (int i = 6; i >= 0; i--)
                {
                    if (ar[i] * 3 <= Time)
                    {
                        result = ar[i];
                        break;
                    }
                }
            }
            return result;
        }
    }

}
