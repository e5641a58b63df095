/*
 * Draws a bar chart of the items added with AddList. Each item's axis value sets a bar's height
 * within the VerticalMin to VerticalMax range, and its yoko value is printed under the bar. A
 * polyline joins the running totals of the axis values at the bar centres. The properties only
 * store values and nothing redraws until the control paints again, so callers change the data and
 * then ask for a repaint themselves. OnPaint lays out the frame, scale labels and titles from the
 * margins and control size, then sizes the bars to fill the plot width, turning values into pixels
 * through GetGraphLen.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace CGraphHst
{
    /// <summary>
    /// 棒グラフコントロール
    /// </summary>
    public class CGraphHst : System.Windows.Forms.UserControl
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds Solnelor.Struct.CListInfo items in insertion order; each item becomes one bar, drawn
        /// left to right in that order.
        /// </summary>
        private ArrayList m_list = new ArrayList();

        public CGraphHst()
        {
            // この呼び出しは Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();
        }

        #region プロパティ(表示)・メソッド

        /// <summary>
        /// Pixel gaps between the control edge and the plot frame; the scale labels sit in the left
        /// one and the X title in the bottom one.
        /// </summary>
        private int m_LeftMargin = 30;
        private int m_RightMargin = 30;
        private int m_TopMargin = 10;
        private int m_BtomMargin = 30;
        private int m_GraphNum;
        private float m_GraphWidth;
        /// <summary>
        /// Value range mapped onto the plot height; values outside it are clamped, and Min and Max
        /// must differ or the scale divides by zero.
        /// </summary>
        private double m_Min = 50.0;
        private double m_Max = 100.0;
        private string m_Title = "ヒストグラム";
        private string m_XTitle = "SP02";
        private string m_YTitle = "%";
        private Color m_GraphColor = Color.LightBlue;
        private Color m_TextColor = Color.Black;

        /// <summary>
        /// グラフの表題
        /// </summary>
        public string GraphTitle
        {
            get { return this.m_Title; }
            set { this.m_Title = value; }
        }

        /// <summary>
        /// 横軸のタイトル
        /// </summary>
        public string XTitle
        {
            get { return this.m_XTitle; }
            set { this.m_XTitle = value; }
        }

        /// <summary>
        /// 縦軸のタイトル
        /// </summary>
        public string YTitle
        {
            get { return this.m_YTitle; }
            set { this.m_YTitle = value; }
        }



        // プロパティ
        /// <summary>
        /// グラフの本数
        /// </summary>
        public int GraphNum
        {
            get { return this.m_GraphNum; }
            set { this.m_GraphNum = value; }
        }

        /// <summary>
        /// グラフの幅
        /// </summary>
        public float GraphWidth
        {
            // OnPaint overwrites this with the plot width divided by the item count whenever the
            // list holds items, so a value set from outside lasts only until the next paint with
            // data.
            get { return this.m_GraphWidth; }
            set { this.m_GraphWidth = value; }
        }

        /// <summary>
        /// グラフの色
        /// </summary>
        public Color GraphColor
        {
            get { return this.m_GraphColor; }
            set { this.m_GraphColor = value; }
        }

        /// <summary>
        /// 文字列の色
        /// </summary>
        public Color TextColor
        {
            get { return this.m_TextColor; }
            set { this.m_TextColor = value; }
        }

        /// <summary>
        /// 左余白
        /// </summary>
        public int LeftMargin
        {
            set { this.m_LeftMargin = value; }
            get { return this.m_LeftMargin; }
        }

        /// <summary>
        /// 右余白
        /// </summary>
        public int RightMargin
        {
            set { this.m_RightMargin = value; }
            get { return this.m_RightMargin; }
        }

        /// <summary>
        /// 上余白
        /// </summary>
        public int TopMargin
        {
            set { this.m_TopMargin = value; }
            get { return this.m_TopMargin; }
        }

        /// <summary>
        /// 下余白
        /// </summary>
        public int BtomMargin
        {
            set { this.m_BtomMargin = value; }
            get { return this.m_BtomMargin; }
        }

        /// <summary>
        /// 変域最低値（Y軸）
        /// </summary>
        public double VerticalMin
        {
            set { this.m_Min = value; }
            get { return this.m_Min; }
        }
        /// <summary>
        /// 変域最高値（Y軸）
        /// </summary>
        public double VerticalMax
        {
            set { this.m_Max = value; }
            get { return this.m_Max; }
        }

        public void AddList(double axis, int yoko)
        {
            // Duplicates are kept; the order of calls is the left-to-right order of the bars and
            // of the running total.
            this.m_list.Add(new Solnelor.Struct.CListInfo(axis, yoko));
        }

        public void ClearList()
        {
            this.m_list.Clear();
        }

        // 画面描写
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics gh;
            Pen pen;

            gh = e.Graphics;

            double sgt;          //センター値

            // Centre of the plot area; with the designer size 336 by 150 and the default margins,
            // cx = 30 + 276 / 2 = 168 and cy = 10 + 110 / 2 = 65.
            int cx = LeftMargin + (this.Width - LeftMargin - RightMargin) / 2;
            int cy = TopMargin + (this.Height - TopMargin - BtomMargin) / 2;
            // sgt is the value halfway between VerticalMin and VerticalMax, labelled at the plot's
            // vertical centre; with the defaults it is 100 - |100 - 50| / 2 = 75.
            if (m_Min < 0 && m_Max > 0)
            {
                sgt = m_Max - Math.Abs((m_Max - m_Min) / 2);
            }
            else
            {
                sgt = m_Max - Math.Abs((m_Max - m_Min) / 2);
            }

            SizeF stf, ctf, ltf;
            // Labels are measured first so each can be right-aligned 2 pixels left of the frame;
            // the format {0:0} rounds to a whole number.
            stf = gh.MeasureString(String.Format("{0:0}", m_Min), this.Font);
            ctf = gh.MeasureString(String.Format("{0:0}", sgt), this.Font);
            ltf = gh.MeasureString(String.Format("{0:0}", m_Max), this.Font);

            Brush bs;
            // Text takes TextColor and the frame pen the parent's ForeColor, so the control must
            // already be placed on a parent before it paints.
            bs = new SolidBrush(this.m_TextColor);
            // The min label is centred on the frame's bottom edge, the middle label sits near cy,
            // and the max label is centred on the top edge.
            gh.DrawString(String.Format("{0:0}", m_Min), this.Font, bs, m_LeftMargin - stf.Width - 2, this.Height - m_BtomMargin - stf.Height / 2);
            gh.DrawString(String.Format("{0:0}", sgt), this.Font, bs, m_LeftMargin - ctf.Width - 2, cy - 4);
            gh.DrawString(String.Format("{0:0}", m_Max), this.Font, bs, m_LeftMargin - ltf.Width - 2, m_TopMargin - ltf.Height / 2);


            pen = new Pen(this.Parent.ForeColor, 1);	 // 親の前景色のペン
            Rectangle r = new Rectangle(m_LeftMargin, m_TopMargin, this.Width - m_LeftMargin - m_RightMargin, this.Height - m_TopMargin - m_BtomMargin);
            gh.DrawRectangle(pen, r);

            SizeF tf;
            if (GraphTitle.Length > 0)
            {
                tf = gh.MeasureString(GraphTitle, this.Font);
                gh.DrawString(GraphTitle, this.Font, bs, cx - tf.Width / 2, 4);
            }
            if (YTitle.Length > 0)
            {
                tf = gh.MeasureString(YTitle, this.Font);
                gh.DrawString(YTitle, this.Font, bs, LeftMargin / 2 - tf.Width / 2, 1);
            }
            if (XTitle.Length > 0)
            {
                tf = gh.MeasureString(XTitle, this.Font);
                // The X title sits below the bar labels, one text height plus 2 pixels under the
                // frame's bottom edge.
                gh.DrawString(XTitle, this.Font, bs, cx - tf.Width / 2, this.Height - m_BtomMargin + tf.Height + 2);
            }

            // 棒グラフ
            SolidBrush sb = new SolidBrush(m_GraphColor);

            float n1 = m_list.Count;
            if (n1 > 0)
            {
                // The largest yoko stands for the widest bar label; a list whose values are all
                // below -10000 keeps the start value.
                int ma_yoko = -10000;       // 最大幅（横軸上の座標の最大値）
                foreach (Solnelor.Struct.CListInfo cb1 in m_list)
                {
                    if (ma_yoko < cb1.yoko)
                        ma_yoko = cb1.yoko;
                }
                SizeF off_sf = gh.MeasureString(String.Format("{0:0}", ma_yoko), this.Font);
                int haba = this.Width - m_LeftMargin - RightMargin;
                // Bars share the plot width evenly; an int width over a float count divides as
                // float, e.g. 276 / 10 = 27.6 pixels per bar.
                this.GraphWidth = haba / n1;
                // hv compares label width with bar width and picks the label spacing below: up to
                // 0.75 every bar is labelled, above that up to 2 every second bar, and above 2
                // every fourth.
                float hv = off_sf.Width / this.GraphWidth;
                int i = 0;
                double wa_yoko = 0;
                Point[] pts = new Point[m_list.Count];
                foreach (Solnelor.Struct.CListInfo cb in m_list)
                {
                    // Running total of the axis values; its point sits at the bar centre at the
                    // total's height and is clamped like any value, so once the total reaches
                    // VerticalMax the line stays flat at the top.
                    wa_yoko += cb.axis;
                    int n2 = GetGraphLen(wa_yoko);
                    PointF pt = new PointF(m_LeftMargin + i * GraphWidth + GraphWidth/2, this.Height - m_BtomMargin - n2);
                    pts[i] = new Point((int)pt.X, (int)pt.Y);
                    // The bar itself uses only this item's value; e.g. with the defaults and a
                    // plot height of 110, axis 75 gives 110 * 25 / 50 = 55 pixels.
                    n2 = GetGraphLen(cb.axis);
                    pt = new PointF(m_LeftMargin + i * GraphWidth, this.Height - m_BtomMargin);
                    // Bars grow upward from the frame's bottom edge; a value at or below
                    // VerticalMin gives height 0.
                    gh.FillRectangle(sb, pt.X, pt.Y - n2, GraphWidth, n2);
                    gh.DrawRectangle(pen, pt.X, pt.Y - n2, GraphWidth, n2);   // 数値欄のライン
                    
                    int mod2 = i % 2;
                    int mod4 = i % 4;
                    tf = gh.MeasureString(String.Format("{0:0}", cb.yoko), this.Font);
                    float ss = GraphWidth / 2 - tf.Width / 2;
                    if (hv <= 0.75)
                    {
                        gh.DrawString(String.Format("{0:0}", cb.yoko), this.Font, bs, pt.X + ss, pt.Y + 5);
                    }
                    else if (hv > 0.75 && hv <= 2 && mod2 == 0)
                    {
                        gh.DrawString(String.Format("{0:0}", cb.yoko), this.Font, bs, pt.X + ss, pt.Y + 5);
                    }
                    else if (hv > 2 && mod4 == 0)
                    {
                        gh.DrawString(String.Format("{0:0}", cb.yoko), this.Font, bs, pt.X + ss, pt.Y + 5);
                    }

                    i++;
                }

                // DrawLines needs at least two points, so a single item draws its bar without a
                // line.
                if (pts.Length > 1)
                {
                    gh.DrawLines(pen, pts);  // 折れ線を書く
                }
            }
            Pen lpen = new Pen(Color.Black, 1);
            lpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // Dotted guide across the plot at cy, level with the middle scale label.
            gh.DrawLine(lpen, m_LeftMargin, cy, this.Width - m_RightMargin, cy); // 基本のライン

            //------------ DisPose 
              pen.Dispose();
              // These and the pen above are created on every paint and freed before it returns.
              sb.Dispose();
              bs.Dispose();
              lpen.Dispose();
  
        }
        /// <summary>
        /// グラフの高さを変換
        /// </summary>
        private int GetGraphLen(double axdis)
        {
            // Clamps the value into the range, then scales its distance above VerticalMin to the
            // plot height in pixels, truncating toward zero; when VerticalMax is above VerticalMin
            // it maps to the full plot height.
            if( axdis > m_Max ) axdis = m_Max;
            if( axdis < m_Min ) axdis = m_Min;

            double hani;
            int yn;

            hani = GetLen( this.m_Min, this.m_Max );
            yn = (int)((Height - TopMargin - BtomMargin) *(axdis - m_Min) / hani);
            
            return yn;
        }

        private double GetLen( double p1, double p2 )
        {
            // Absolute difference, so the order of the arguments does not matter.
            double d = p1 - p2;
            return Math.Abs(d);
        }
        #endregion

        #region VS.NET Generated Code
        /// <summary> 
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CGraphHst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CGraphHst";
            this.Size = new System.Drawing.Size(336, 150);
            this.ResumeLayout(false);
        }
        /// <summary> 使用されているリソースをすべてクリーンアップします。 </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
