/*
 * Draws a chart control with oxygen saturation in an upper frame and pulse rate in a lower frame,
 * both plotted against one horizontal axis of elapsed seconds running from StartVal to EndVal.
 * Callers add samples with AddList and set ranges, margins and colors through the properties, then
 * call DrowGraph. OnPaint rebuilds the whole picture from that state, turning values into pixels
 * through GetSp02Point and GetPulsePoint. Band height is recomputed on Load and Resize. A
 * left-button drag over the plot records the press and release pixels and raises StartMaskOn. Mask
 * ranges stored in clock time are shaded over the plot.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnelor.Struct;

namespace Solnelor
{
    public class CGraphData : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Samples stored as CCsvData. OnPaint joins them in list order, and nothing here sorts
        /// them by elapsed time.
        /// </summary>
        private ArrayList m_list = new ArrayList();
        /// <summary>
        /// CMaskList ranges in clock time. They are clipped against m_StartTime and m_EndTime when
        /// they are shaded.
        /// </summary>
        private ArrayList m_Masklist = new ArrayList();
        /// <summary>
        /// Margins in pixels around the plot, and the left margin also holds the scale labels and
        /// titles. The frames always start at y 4, so the top margin only moves the SpO2 maximum
        /// label, the SpO2 title, the mask shading and the press test.
        /// </summary>
        private int m_LeftMargin = 30;
        private int m_RightMargin = 30;
        private int m_TopMargin = 10;
        private int m_BtomMargin = 30;
        /// <summary>
        /// Value range of each band. Readings outside the range are clamped to the band edge. When
        /// a range spans less than 2, the midline and its label are left out.
        /// </summary>
        private double m_MinSp02 = 50;
        private double m_MaxSp02 = 100;
        private double m_MinPulse = 50;
        private double m_MaxPulse = 100;
        /// <summary>
        /// Press and release x positions in pixels, set by the mouse drag. A value of 0 in
        /// m_StartMask means no drag is in progress.
        /// </summary>
        private double m_StartMask = 0;
        private double m_EndMask = 0;
        /// <summary>
        /// Pixel height of each band, computed in CGraphData_Load. It stays 0 until Load has fired.
        /// </summary>
        private int m_Height = 0;
        /// <summary>
        /// Horizontal axis range in seconds. Every pixel mapping divides by the distance between
        /// these two values.
        /// </summary>
        private int m_Start = 0;
        private int m_End = 3600;
        /// <summary>
        /// A value of 0 draws no time labels and 1 draws a row of elapsed times. A value of 2 or
        /// more adds a second row of clock times that starts at m_StartTime.
        /// </summary>
        private int m_XTitleLine = 0;
        /// <summary>
        /// Clock window. Its start is the base of the second label row, and both ends decide which
        /// masks are shaded and where they are clipped.
        /// </summary>
        private DateTime m_StartTime = new DateTime(2010, 7, 1, 0, 0, 0);
        private DateTime m_EndTime = new DateTime(2010, 7, 1, 23, 59, 59);
        private string m_Title = "";
        private string m_YPulseTitle = "Pulse";
        private string m_YPulseTitle2 = "(Bps)";
        private string m_YSpO2Title = "SP02";
        private string m_YSpO2Title2 = "%";
        private System.Drawing.Color m_GraphColor = Color.Blue;
        private int m_GraphWidth = 1;
        private System.Drawing.Color m_TextColor = Color.Black;
        private System.Drawing.Color m_GraphColorSpO2 = Color.Red;
        private System.Drawing.Color m_GraphColorPulse = Color.Blue;

        /// <summary>
        /// Raised on mouse release after a drag that ended at a different x than it started.
        /// Handlers should read StartMaskChg and EndMaskChg while they handle it, because
        /// StartMaskVal is reset to 0 straight after.
        /// </summary>
        public event System.EventHandler StartMaskOn;

        /// <summary>
        /// Passes null as the event data.
        /// </summary>
        protected virtual void onStartMaskOn()
        {
            if ((this.StartMaskOn != null)) {
                this.StartMaskOn(this, null);
            }
        }

        public CGraphData()
        {
            //---------------------this call is required by the Windows Form Designer----------------//
            InitializeComponent();
            //---------------------add any initialization after the InitializeComponent() call----------------//
        }

        public string GraphTitle
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }
        public string YPulseTitle
        {
            get
            {
                return m_YPulseTitle;
            }
            set
            {
                m_YPulseTitle = value;
            }
        }
        public string YPulseTitle2
        {
            get
            {
                return m_YPulseTitle2;
            }
            set
            {
                m_YPulseTitle2 = value;
            }
        }
        public string YSpO2Title
        {
            get
            {
                return m_YSpO2Title;
            }
            set
            {
                m_YSpO2Title = value;
            }
        }
        public string YSpO2Title2
        {
            get
            {
                return m_YSpO2Title2;
            }
            set
            {
                m_YSpO2Title2 = value;
            }
        }
        public int XTitleLine
        {
            get
            {
                return m_XTitleLine;
            }
            set
            {
                m_XTitleLine = value;
            }
        }

        public System.Drawing.Color GraphColor
        {
            get
            {
                return m_GraphColor;
            }
            set
            {
                m_GraphColor = value;
            }
        }
        public System.Drawing.Color GraphColorSpO2
        {
            get
            {
                return m_GraphColorSpO2;
            }
            set
            {
                m_GraphColorSpO2 = value;
            }
        }
        public System.Drawing.Color GraphColorPulse
        {
            get
            {
                return m_GraphColorPulse;
            }
            set
            {
                m_GraphColorPulse = value;
            }
        }

        public System.Drawing.Color TextColor
        {
            get
            {
                return m_TextColor;
            }
            set
            {
                m_TextColor = value;
            }
        }
        public int GraphWidth
        {
            get
            {
                return m_GraphWidth;
            }
            set
            {
                m_GraphWidth = value;
            }
        }

        public int LeftMargin
        {
            get
            {
                return m_LeftMargin;
            }
            set
            {
                m_LeftMargin = value;
            }
        }
        public int RightMargin
        {
            get
            {
                return m_RightMargin;
            }
            set
            {
                m_RightMargin = value;
            }
        }
        public int TopMargin
        {
            get
            {
                return m_TopMargin;
            }
            set
            {
                m_TopMargin = value;
            }
        }
        public int BtomMargin
        {
            get
            {
                return m_BtomMargin;
            }
            set
            {
                m_BtomMargin = value;
            }
        }

        public double VerticalMinSp02
        {
            get
            {
                return m_MinSp02;
            }
            set
            {
                m_MinSp02 = value;
            }
        }
        public double VerticalMaxSp02
        {
            get
            {
                return m_MaxSp02;
            }
            set
            {
                m_MaxSp02 = value;
            }
        }
        public double VerticalMinPulse
        {
            get
            {
                return m_MinPulse;
            }
            set
            {
                m_MinPulse = value;
            }
        }
        public double VerticalMaxPulse
        {
            get
            {
                return m_MaxPulse;
            }
            set
            {
                m_MaxPulse = value;
            }
        }

        /// <summary>
        /// EndVal also sets the tick interval and the label format in OnPaint. Tick positions
        /// always run from 0 up to EndVal.
        /// </summary>
        public int StartVal
        {
            get
            {
                return m_Start;
            }
            set
            {
                m_Start = value;
            }
        }
        public int EndVal
        {
            get
            {
                return m_End;
            }
            set
            {
                m_End = value;
            }
        }
        public DateTime StartTimeVal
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
        public DateTime EndTimeVal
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
        /// Pixel x of the mouse press, set by PointChk. It is not a time.
        /// </summary>
        public double StartMaskVal
        {
            get
            {
                return m_StartMask;
            }
            set
            {
                m_StartMask = value;
            }
        }
        /// <summary>
        /// Turns the press pixel into an axis value in seconds. A pixel outside the plot gives
        /// StartVal or EndVal.
        /// </summary>
        public double StartMaskChg
        {
            get
            {
                return GetPointToValue((int)m_StartMask);
            }
        }

        /// <summary>
        /// Raw pixel x of the mouse release, stored without clamping.
        /// </summary>
        public double EndMaskVal
        {
            get
            {
                return m_EndMask;
            }
            set
            {
                m_EndMask = value;
            }
        }
        /// <summary>
        /// Turns the release pixel into an axis value in the same way StartMaskChg does for the
        /// press.
        /// </summary>
        public double EndMaskChg
        {
            get
            {
                return GetPointToValue((int)m_EndMask);
            }
        }

        /// <summary>
        /// The control is not redrawn until DrowGraph or some other invalidation.
        /// </summary>
        public void AddList(int ElapsedTime, int SP02, int Pulse)
        {
            m_list.Add(new CCsvData(ElapsedTime, SP02, Pulse));
        }
        /// <summary>
        /// While the sample list is empty, the mouse handlers ignore clicks.
        /// </summary>
        public void CleearList()
        {
            m_list.Clear();
        }
        /// <summary>
        /// Masks stay in clock time and become pixels only during paint.
        /// </summary>
        public void MaskAddList(DateTime StartTime, DateTime EndTime)
        {
            m_Masklist.Add(new CMaskList(StartTime, EndTime));
        }
        public int MaskListCount
        {
            get { return m_Masklist.Count; }
        }
        /// <summary>
        /// Returns the live list, so any change made through it shows on the next paint.
        /// </summary>
        public ArrayList MaskList
        {
            get { return m_Masklist; }
        }
        public void MaskClear()
        {
            m_Masklist.Clear();
        }
        /// <summary>
        /// Drops the mask added last. Does nothing when the list is empty.
        /// </summary>
        public void MaskListRemove()
        {
            int chk = m_Masklist.Count - 1;
            if (chk >= 0)
            {
                m_Masklist.RemoveAt(chk);
            }
        }
        /// <summary>
        /// Negative indexes are ignored. An index past the end makes ArrayList.RemoveAt throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void MaskListRemove(int Indx)
        {
            if (Indx >= 0)
            {
                m_Masklist.RemoveAt(Indx);
            }
        }

        /// <summary>
        /// Only queues a repaint. The drawing itself happens later in OnPaint.
        /// </summary>
        public void DrowGraph()
        {
            this.Invalidate();
        }
        /// <summary>
        /// Draws in a fixed order: time labels and ticks, scale labels, both frames, titles,
        /// waveforms, dotted midlines and finally masks. Because masks come last, they lie over
        /// everything else. Any exception is shown in a message box, and the pens and brush are
        /// disposed in finally.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // Base time for the first label row. Only the time of day is formatted, so the labels
            // read as elapsed time counted from 00:00:00.
            DateTime startT = new DateTime(2000, 1, 1, 0, 0, 0);

            System.Drawing.Graphics gra = e.Graphics;
            System.Drawing.Pen lp = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            System.Drawing.Point ap = new System.Drawing.Point();
            System.Drawing.Pen wiPen = new System.Drawing.Pen(System.Drawing.Color.Green, 1);
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(m_TextColor);

            int Interv;
            int i;
            string strFormat;
            System.Drawing.SizeF sf;
            System.Drawing.SizeF sf2;
            System.Drawing.SizeF sf3;
            bool Kbn = false;

            System.Drawing.Pen GraphPenSpO2 = new System.Drawing.Pen(GraphColorSpO2, GraphWidth);
            System.Drawing.Pen GraphPenPulse = new System.Drawing.Pen(GraphColorPulse, GraphWidth);
            // The frame color comes from the parent's ForeColor. The control must therefore sit
            // inside a parent when it paints, and this line runs before the try block.
            System.Drawing.Pen WakuPen = new System.Drawing.Pen(this.Parent.ForeColor, 1);

            try
            {
                //--------------------------横軸時間表示-------------------------------
                Interv = ShowInterVal(EndVal);
                // Below 240 seconds the labels include seconds. From 240 seconds up they show only
                // hours and minutes.
                if (EndVal < 240)
                {
                    strFormat = "{0:HH:mm:ss}";
                }
                else
                {
                    strFormat = "{0:HH:mm}";
                }

                if (XTitleLine > 0)
                {
                    // A tick is skipped when less than 0.4 of an interval is left before EndVal,
                    // so it does not crowd the end label. Example with EndVal 1000 and Interv 240:
                    // ticks fall at 0, 240, 480 and 720, and 960 is dropped because 40 < 96. When
                    // EndVal is 0 or less, Interv is 0 but the loop never runs.
                    for (i = 0; i < EndVal; i += Interv)
                    {
                        if (Interv * 0.4 <= EndVal - i)
                        {
                            ap = GetPulsePoint(m_MinPulse, i);
                            sf = gra.MeasureString(string.Format(strFormat, startT), this.Font);
                            gra.DrawString(string.Format(strFormat, startT), this.Font, brush, ap.X - sf.Width / 2f, ap.Y + 5);
                            gra.DrawLine(lp, ap.X, ap.Y, ap.X, ap.Y + 5);
                            Kbn = true;
                        }
                        // The label time moves on by one interval on every pass, including passes
                        // whose tick was skipped.
                        startT = startT.AddSeconds(Interv);
                    }
                    // The end label is drawn only if at least one tick label was drawn. The second
                    // row reuses Kbn for the same test.
                    if (Kbn)
                    {
                        ap = GetPulsePoint(m_MinPulse, EndVal);
                        // Another midnight base. Only the time part is shown, so the label reads
                        // as EndVal in elapsed time.
                        DateTime dt = new DateTime(2010, 7, 1, 0, 0, 0);
                        dt = dt.AddSeconds(EndVal);
                        sf = gra.MeasureString(string.Format(strFormat, dt), this.Font);
                        gra.DrawString(string.Format(strFormat, dt), this.Font, brush, ap.X - sf.Width / 2f, ap.Y + 5);
                    }
                    // The end tick mark is drawn even when no labels were drawn.
                    if (EndVal > 0)
                    {
                        ap = GetPulsePoint(m_MinPulse, EndVal);
                        gra.DrawLine(lp, ap.X, ap.Y, ap.X, ap.Y + 5);
                    }
                }
                //---------------------1行表示の下に時間表示----------------------
                if (XTitleLine > 1)
                {
                    // The second row counts from StartTimeVal, so it shows clock times. It is
                    // drawn one text height below the first row.
                    startT = StartTimeVal;
                    for (i = 0; i < EndVal; i += Interv)
                    {
                        if (Interv * 0.4 <= EndVal - i)
                        {
                            ap = GetPulsePoint(m_MinPulse, i);
                            sf = gra.MeasureString(string.Format(strFormat, startT), this.Font);
                            gra.DrawString(string.Format(strFormat, startT), this.Font, brush, ap.X - sf.Width / 2f, ap.Y + 5 + sf.Height);
                        }
                        startT = startT.AddSeconds(Interv);
                    }
                    if (Kbn)
                    {
                        ap = GetPulsePoint(m_MinPulse, EndVal);
                        DateTime dt = StartTimeVal;
                        dt = dt.AddSeconds(EndVal);
                        sf = gra.MeasureString(string.Format(strFormat, dt), this.Font);
                        gra.DrawString(string.Format(strFormat, dt), this.Font, brush, ap.X - sf.Width / 2f, ap.Y + 5 + sf.Height);
                    }
                }

                //-------------------波形表示下の基準数字を表示----------------------------
                i = (int)(m_MaxSp02 - Math.Abs((m_MaxSp02 - m_MinSp02) / 2) + 0.5);
                // Midpoint of the SpO2 range, rounded half up. For 50 to 100 it is 100 - 25 + 0.5
                // = 75.5, which gives 75. The pixel y of that value places the middle label.
                ap = GetSp02Point(i, 0);
                Interv = ap.Y;
                sf = gra.MeasureString(string.Format("{0:0}", m_MinSp02), this.Font);
                sf2 = gra.MeasureString(string.Format("{0:0}", i), this.Font);
                // The middle label, like the dotted midline, appears only when the range spans at
                // least 2.
                if (m_MaxSp02 - m_MinSp02 >= 2)
                {
                    gra.DrawString(string.Format("{0:0}", i), this.Font, brush, m_LeftMargin - sf2.Width - 2, Interv - 4);
                }
                sf3 = gra.MeasureString(string.Format("{0:0}", m_MaxSp02), this.Font);
                // Labels are right-aligned 2 px left of the plot. The minimum is centered on y
                // m_Height and the maximum starts at the top margin.
                gra.DrawString(string.Format("{0:0}", m_MinSp02), this.Font, brush, m_LeftMargin - sf.Width - 2, m_Height - sf.Height / 2);
                gra.DrawString(string.Format("{0:0}", m_MaxSp02), this.Font, brush, m_LeftMargin - sf3.Width - 2, m_TopMargin);

                // Pulse uses the same rounding. Its labels sit beside the lower band, whose frame
                // starts at m_Height + 11.
                i = (int)(m_MaxPulse - System.Math.Abs((m_MaxPulse - m_MinPulse) / 2) + 0.5);
                ap = GetPulsePoint(i, 0);
                Interv = ap.Y;
                sf = gra.MeasureString(string.Format("{0:0}", m_MinPulse), this.Font);
                sf2 = gra.MeasureString(string.Format("{0:0}", i), this.Font);
                if (m_MaxPulse - m_MinPulse >= 2)
                {
                    gra.DrawString(string.Format("{0:0}", i), this.Font, brush, m_LeftMargin - sf2.Width - 2, Interv - 4);
                }
                sf3 = gra.MeasureString(string.Format("{0:0}", m_MaxPulse), this.Font);
                // The text is centered on 2 * m_Height + 9, close to the lower band's bottom edge
                // at 2 * m_Height + 11.
                gra.DrawString(string.Format("{0:0}", m_MinPulse), this.Font, brush, m_LeftMargin - sf.Width - 2, m_Height + m_Height + 7 + 2 - sf.Height / 2);
                gra.DrawString(string.Format("{0:0}", m_MaxPulse), this.Font, brush, m_LeftMargin - sf3.Width - 2, m_Height + 7 + 4);

                //----------------------枠表示-----------------------------
                Rectangle re = new Rectangle(m_LeftMargin, 4, this.Width - m_LeftMargin - RightMargin, m_Height);
                // The upper frame starts at y 4 and the lower one at m_Height + 11, which leaves a
                // 7 px strip between them. Both span the width between the margins, the same span
                // the point methods map to.
                gra.DrawRectangle(WakuPen, re);
                re = new Rectangle(m_LeftMargin, m_Height + 7 + 4, this.Width - m_LeftMargin - RightMargin, m_Height);
                gra.DrawRectangle(WakuPen, re);

                System.Drawing.SizeF sf4;
                //-----------------------脈拍数表示-------------------
                int iPoint = m_Height + 7 + (m_Height / 2) - (m_Height / 4);
                // Titles are centered in the left margin around iPoint, which lies m_Height / 2 -
                // m_Height / 4 below the band top. With integer division that is 25 for a height
                // of 100. The name goes above that point and the unit below it.
                if (m_YPulseTitle.Length > 0)            //title
                {
                    sf4 = gra.MeasureString(m_YPulseTitle, this.Font);
                    gra.DrawString(m_YPulseTitle, this.Font, brush, LeftMargin / 2 - sf4.Width / 2f, iPoint - sf4.Height / 2f - 8);
                }
                if (m_YPulseTitle2.Length > 0)           //単位
                {
                    sf4 = gra.MeasureString(m_YPulseTitle2, this.Font);
                    gra.DrawString(m_YPulseTitle2, this.Font, brush, LeftMargin / 2 - sf4.Width / 2f, iPoint + sf4.Height / 2f - 10);
                }
                //-------------------酸素濃度表示---------------------
                iPoint = m_TopMargin + (m_Height / 2) - (m_Height / 4);
                // The SpO2 titles follow the same layout, measured from the top margin.
                if (m_YSpO2Title.Length > 0)
                {
                    sf4 = gra.MeasureString(m_YSpO2Title, this.Font);
                    gra.DrawString(m_YSpO2Title, this.Font, brush, LeftMargin / 2 - sf4.Width / 2f, iPoint - sf4.Height / 2f - 4);
                }
                if (m_YSpO2Title2.Length > 0)
                {
                    sf4 = gra.MeasureString(m_YSpO2Title2, this.Font);
                    gra.DrawString(m_YSpO2Title2, this.Font, brush, LeftMargin / 2 - sf4.Width / 2f, iPoint + sf4.Height / 2f - 6);

                }

                //--------------------波形表示-----------------------
                int ax;
                // Each array is as long as the sample count, which is the most points one run can
                // hold.
                int ii = m_list.Count;
                if (ii > 0)
                {
                    System.Drawing.Point[] PulsePoint = new System.Drawing.Point[ii];
                    System.Drawing.Point[] Sp02Point = new System.Drawing.Point[ii];
                    System.Drawing.Point cp = new System.Drawing.Point();
                    ax = 0;
                    int bx = 0;
                    // Each sample extends two runs of points, one per band. A reading of zero or
                    // less ends its run: a green mark is drawn at that x. The run so far is drawn
                    // as a polyline only if it has at least two points, so a lone point never
                    // shows.
                    foreach (object lst1 in m_list)
                    {
                        // Items enter the private list only through AddList, so this cast always
                        // finds a CCsvData.
                        CCsvData CSD = lst1 as CCsvData;
                        //ナビは　ELAPSETIMEで昇順に表示されていなかったため　１秒単位の表示とする
                        cp = GetPulsePoint(CSD.Pulse, CSD.ElapsedTime);
                        if (CSD.Pulse > 0)
                        {
                            PulsePoint[ax] = cp;
                            ax++;
                        }
                        else
                        {
                            // The pulse gap mark goes in the 4 px strip above the upper frame.
                            gra.DrawLine(wiPen, cp.X, 0, cp.X, 4);
                            if (ax > 1)
                            {
                                System.Drawing.Point[] dp = new System.Drawing.Point[ax];
                                for (i = 0; i < ax; i++)
                                {
                                    dp[i] = PulsePoint[i];
                                }
                                gra.DrawLines(GraphPenPulse, dp);
                            }
                            ax = 0;
                        }

                        cp = GetSp02Point(CSD.SP02, CSD.ElapsedTime);
                        if (CSD.SP02 > 0)
                        {
                            Sp02Point[bx] = cp;
                            bx++;
                        }
                        else
                        {
                            // The SpO2 gap mark goes in the 7 px strip between the two frames.
                            gra.DrawLine(wiPen, cp.X, m_Height + 7 + 4, cp.X, m_Height + 7);
                            if (bx > 1)
                            {
                                System.Drawing.Point[] dp = new System.Drawing.Point[bx];
                                for (i = 0; i < bx; i++)
                                {
                                    dp[i] = Sp02Point[i];
                                }
                                gra.DrawLines(GraphPenSpO2, dp);
                            }
                            bx = 0;
                        }
                    }
                    // Draws the runs still open after the last sample, using the same two-point
                    // rule.
                    if (ax > 1)
                    {
                        System.Drawing.Point[] dp = new System.Drawing.Point[ax];
                        for (i = 0; i < ax; i++)
                        {
                            dp[i] = PulsePoint[i];
                        }
                        gra.DrawLines(GraphPenPulse, dp);
                    }
                    if (bx > 1)
                    {
                        System.Drawing.Point[] dp = new System.Drawing.Point[bx];
                        for (i = 0; i < bx; i++)
                        {
                            dp[i] = Sp02Point[i];
                        }
                        gra.DrawLines(GraphPenSpO2, dp);
                    }
                }

                //----------------波形表示の基準点---------------
                i = (int)(m_MaxPulse - System.Math.Abs((m_MaxPulse - m_MinPulse) / 2) + 0.5);
                // Dotted midlines at the same rounded midpoints as the labels. The dash style is
                // set only here, so the tick marks drawn earlier stay solid.
                ap = GetPulsePoint(i, 0);
                lp.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                if (m_MaxPulse - m_MinPulse >= 2)
                {
                    gra.DrawLine(lp, m_LeftMargin, ap.Y, this.Width - RightMargin, ap.Y);
                }
                i = (int)(m_MaxSp02 - System.Math.Abs((m_MaxSp02 - m_MinSp02) / 2) + 0.5);
                ap = GetSp02Point(i, 0);
                if (m_MaxSp02 - m_MinSp02 >= 2)
                {
                    gra.DrawLine(lp, m_LeftMargin, ap.Y, this.Width - RightMargin, ap.Y);
                }

                //----------------マスク--------------
                System.Drawing.SolidBrush mask = new SolidBrush(Color.FromArgb(64, 255, 0, 0));
                {
                    double dd;
                    System.Drawing.Point[] PbPoint = new System.Drawing.Point[2];
                    // A mask is skipped when it lies wholly before m_StartTime or wholly after
                    // m_EndTime. Otherwise it is clipped to that window and turned into seconds
                    // from m_StartTime, which are mapped on the same axis as sample times. Only
                    // the x of GetPulsePoint is used. Example: window starts 10:00, mask 10:15 to
                    // 10:30, axis 0 to 3600 over 600 px, left margin 30. The strip runs from x 180
                    // to x 330.
                    foreach (CMaskList CML in m_Masklist)
                    {
                        System.Drawing.Rectangle dr;
                        DateTime dt1 = CML.StartTime;
                        DateTime dt2 = CML.EndTime;
                        if (m_StartTime > dt1 && m_StartTime > dt2)
                        {
                            continue;
                        }
                        if (m_EndTime < dt1 && m_EndTime < dt2)
                        {
                            continue;
                        }
                        if (dt1 < m_StartTime) dt1 = m_StartTime;
                        if (dt2 > m_EndTime) dt2 = m_EndTime;
                        dd = (dt1 - m_StartTime).TotalSeconds;
                        PbPoint[0] = GetPulsePoint(m_MaxPulse, dd);
                        dd = (dt2 - m_StartTime).TotalSeconds;
                        PbPoint[1] = GetPulsePoint(m_MaxPulse, dd);
                        // The strip runs from the top margin down to the bottom margin, covering
                        // both bands and the gap. It is filled in red with alpha 64.
                        dr = new Rectangle(PbPoint[0].X, m_TopMargin, PbPoint[1].X - PbPoint[0].X, this.Height - m_TopMargin - m_BtomMargin);
                        e.Graphics.FillRectangle(mask, dr);
                    }
                    mask.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown to the user instead of being thrown. Drawing stops at the step
                // that failed.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                GraphPenSpO2.Dispose();
                GraphPenPulse.Dispose();
                WakuPen.Dispose();
                lp.Dispose();
                wiPen.Dispose();
                brush.Dispose();
            }
        }
        /// <summary>
        /// 頭～脈拍数
        /// </summary>
        /// <param name="axdis"></param>
        /// <param name="yoko"></param>
        /// <returns></returns>
        private System.Drawing.Point GetPulsePoint(double axdis, double yoko)
        {
            // Values outside the pulse range are clamped so the line stays inside its frame.
            if (axdis > m_MaxPulse)
            {
                axdis = m_MaxPulse;
            }
            if (axdis < m_MinPulse)
            {
                axdis = m_MinPulse;
            }

            int ax, ay;
            //脈拍数
            double len = GetLen(m_MinPulse, m_MaxPulse);
            // The lower band runs from m_Height + 11 at the maximum down to 2 * m_Height + 11 at
            // the minimum. With height 100 and range 50 to 100, a pulse of 75 gives 211 - 50 =
            // 161.
            ay = m_Height + m_Height + 11 - (int)((m_Height) * (axdis - m_MinPulse) / len);

            //時間
            len = GetLen(m_Start, m_End);
            // Time is not clamped, so seconds before StartVal or after EndVal fall outside the
            // plot. With width 660, margins of 30 and axis 0 to 3600, 1800 s gives 600 * 0.5 + 30
            // = 330.
            ax = (int)((this.Width - m_LeftMargin - m_RightMargin) * (yoko - m_Start) / len) + m_LeftMargin;
            return new System.Drawing.Point(ax, ay);
        }
        /// <summary>
        /// 頭～ＳｐＯ２
        /// </summary>
        /// <param name="axdis"></param>
        /// <param name="yoko"></param>
        /// <returns></returns>
        private System.Drawing.Point GetSp02Point(double axdis, double yoko)
        {
            if (axdis > m_MaxSp02)
            {
                axdis = m_MaxSp02;
            }
            if (axdis < m_MinSp02)
            {
                axdis = m_MinSp02;
            }

            int ax, ay;
            //ＳｐＯ２
            double len = GetLen(m_MinSp02, m_MaxSp02);
            // The upper band runs from y 4 at the maximum to m_Height + 4 at the minimum. With
            // height 100 and range 50 to 100, a value of 75 gives 104 - 50 = 54.
            ay = 4 + (m_Height)-(int)((m_Height) * (axdis - m_MinSp02) / len);

            //時間
            len = GetLen(m_Start, m_End);
            ax = (int)((this.Width - m_LeftMargin - m_RightMargin) * (yoko - m_Start) / len) + m_LeftMargin;
            return new System.Drawing.Point(ax, ay);
        }
        /// <summary>
        /// ポイントから時間に変換
        /// </summary>
        /// <param name="axdis"></param>
        /// <returns></returns>
        private double GetPointToValue(int axdis)
        {
            double ret;
            // Reverses the horizontal mapping. Pixels left of the plot give StartVal, pixels right
            // of it give EndVal, and those in between scale linearly. With width 660, margins of
            // 30 and axis 0 to 3600, x 330 gives 3600 / 600 * 300 = 1800.
            if (axdis < m_LeftMargin)
            {
                ret = m_Start;
                return ret;
            }
            if (axdis > this.Width - m_RightMargin)
            {
                ret = m_End;
                return ret;
            }

            double idis = GetLen(m_LeftMargin, this.Width - m_RightMargin);
            double chg = GetLen(m_Start, m_End);
            ret = (m_Start) + (chg / idis * (axdis - m_LeftMargin));
            return ret;
        }
        /// <summary>
        /// 座標チェック
        /// StartEndKbnは、スタート＝１，エンド＝２
        /// xy＝＞XYポンター座標
        /// </summary>
        /// <param name="StartEndKbn"></param>
        /// <returns></returns>
        private int PointChk(int StartEndKbn, int x, int y)
        {
            int ret = 0;
            // A kind of 1 handles the release point, and any other value handles the press point;
            // MouseDown passes 0. On release, an x equal to the stored press x cancels the drag:
            // StartMaskVal is zeroed and -1 is returned. Any other x is clamped into the plot's
            // horizontal span.
            if (StartEndKbn == 1)
            {
                if (StartMaskVal == x)
                {
                    StartMaskVal = 0;
                    return -1;
                }
                if (x < m_LeftMargin)
                {
                    ret = m_LeftMargin;
                    return ret;
                }
                if (x > this.Width - m_RightMargin)
                {
                    ret = this.Width - m_RightMargin;
                    return ret;
                }
                ret = x;
                return ret;
            }
            // On press, a point outside the plot rectangle clears StartMaskVal and returns -1. A
            // point inside stores x as StartMaskVal. The y position is checked only in this
            // branch.
            if (x < m_LeftMargin || x > this.Width - m_RightMargin)
            {
                StartMaskVal = 0;
                return -1;
            }
            if (y < m_TopMargin || y > this.Height - m_BtomMargin)
            {
                StartMaskVal = 0;
                return -1;
            }
            StartMaskVal = x;
            ret = x;
            return ret;
        }
        /// <summary>
        /// 時間間隔を返す
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        private int ShowInterVal(int Time)
        {
            int Inter = 0;
            // Picks the largest candidate interval whose triple still fits in Time, so the span
            // holds at least three intervals whenever some candidate fits. Zero or negative time
            // returns 0.
            if (Time <= 0)
            {
                return (0);
            }

            //時間間隔を設定
            int[] it;
            // Under a minute, only 1, 2, 4 and 8 are tried, with 1 as the fallback. Time 30 gives
            // 8, since 8 * 3 = 24 fits.
            if (Time > 0 && Time < (1 * 60))
            {
                it = new int[] { 1, 2, 4, 8, 15 };
                Inter = it[0];
                for (int i = 3; i >= 0; i--)
                {
                    if (it[i] * 3 <= Time)
                    {
                        Inter = it[i];
                        break;
                    }
                }
            }
            // From one minute to under an hour the candidates run from 15 s to 15 min. Time 600
            // gives 120: 240 * 3 = 720 is too large and 120 * 3 = 360 fits.
            if (Time >= (1 * 60) && Time < (60 * 60))
            {
                it = new int[] { 15, 30, 60, 2 * 60, 4 * 60, 8 * 60, 15 * 60 };
                Inter = it[6];
                for (int i = 6; i >= 0; i--)
                {
                    if (it[i] * 3 <= Time)
                    {
                        Inter = it[i];
                        break;
                    }
                }
            }
            else if (Time >= (60 * 60))
            {
                // An hour or more uses candidates from 15 min to 16 h. 3600 gives 900, and 86400
                // gives 28800.
                it = new int[] { 15 * 60, 30 * 60, 60 * 60, 2 * 60 * 60, 4 * 60 * 60, 8 * 60 * 60, 16 * 60 * 60 };
                Inter = it[6];
                for (int i = 6; i >= 0; i--)
                {
                    if (it[i] * 3 <= Time)
                    {
                        Inter = it[i];
                        break;
                    }
                }
            }
            return Inter;
        }
        /// <summary>
        /// 2点間の長さを求める
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private double GetLen(double p1, double p2)
        {
            // Returns the absolute distance, so argument order does not matter.
            double ret = p1 - p2;
            return Math.Abs(ret);
        }

        private void CGraphData_Load(object sender, EventArgs e)
        {
            // Runs on both Load and Resize. It subtracts the bottom margin, the 4 px top strip and
            // 6 px more, then halves the rest. Height 250 with bottom margin 30 gives (250 - 30 -
            // 10) / 2 = 105.
            m_Height = (this.Height - m_BtomMargin - 4 - 3 - 3) / 2;
        }

        private void CGraphData_MouseDown(object sender, MouseEventArgs e)
        {

            // Mouse input is ignored while there are no samples.
            if (m_list.Count == 0)
            {
                return;
            }

            //左ボタンがクリックされた時
            if (e.Button == MouseButtons.Left)
            {
                // Sets StartMaskVal to the press x when it is inside the plot, or to 0 when it is
                // outside.
                PointChk(0, e.X, e.Y);
                if (StartMaskVal > 0)
                {
                    // The red marker is drawn straight onto the screen, outside OnPaint, so the
                    // next repaint erases it. The repaint on release is one such.
                    System.Drawing.Graphics gra = this.CreateGraphics();
                    System.Drawing.Pen wiPen = new System.Drawing.Pen(System.Drawing.Color.Red, 1);
                    gra.DrawLine(wiPen, (int)StartMaskVal, m_TopMargin, (int)StartMaskVal, m_Height + m_Height + 7 + m_TopMargin);
                    wiPen.Dispose();
                    gra.Dispose();
                }
            }
        }

        private void CGraphData_MouseUp(object sender, MouseEventArgs e)
        {

            if (m_list.Count == 0)
            {
                return;
            }

            // Acts only when the press landed inside the plot.
            if (StartMaskVal > 0)
            {
                double chg = GetPointToValue((int)StartMaskVal);
                // Release x clamped to the plot, or -1 when it equals the press x.
                double x = PointChk(1, e.X, e.Y);
                if (x >= 0)
                {
                    x = GetPointToValue((int)x);
                    if (chg > x)
                    {
                        double dd = chg;
                        chg = x;
                        x = dd;
                    }

                    m_StartTime.AddSeconds(chg);
                    m_StartTime.AddSeconds(x);
                    // EndMaskVal keeps the raw release x. The event fires before StartMaskVal is
                    // cleared, so handlers still see both positions.
                    EndMaskVal = e.X;
                    onStartMaskOn();
                    StartMaskVal = 0;
                }
                else
                {
                    // PointChk has already cleared StartMaskVal for a release at the press x. Only
                    // the release x is kept, and no event fires.
                    EndMaskVal = e.X;
                }
                // The repaint also wipes the temporary red marker.
                DrowGraph();
            }
        }

        #region コンポーネント デザイナで生成されたコード 

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。 
        /// </summary> 
        /// 
        //----------------------コンポーネント初期化---------------------------//
        private System.ComponentModel.IContainer components;
        //----------------------コンポーネント破棄＆メモリ解放---------------------------//
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: a 9 pt font. Load and Resize both go to CGraphData_Load, and the two
        /// mouse handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CGraphData 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CGraphData";
            this.Load += new System.EventHandler(this.CGraphData_Load);
            this.Resize += new System.EventHandler(this.CGraphData_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CGraphData_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CGraphData_MouseUp);
            this.ResumeLayout(false);

        }
    }
}
#endregion
