/*
 * Draws one horizontal stacked band. Each value added with AddList is a percentage of the plot
 * width. OnPaint lays the values end to end from the left margin and fills each segment with the
 * color at the same list position. DrowGraph invalidates the control to trigger painting, and
 * CleearList empties the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solnelor
{
	/// <summary>
	/// CGraphBand の概要の説明です。
	/// </summary>
	public class CGraphBand : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private ArrayList m_list = new ArrayList();

		private int m_LeftMargin		=  30;
		private int m_RightMargin		=  30;
		private int m_TopMargin			=  10;
		private int m_BtomMargin		=  30;

		private System.Drawing.Color m_GraphColor		= Color.Blue;
		private int m_GraphWidth		= 1;
		private System.Drawing.Color m_TextColor		= Color.Black;
		/// <summary>
		/// Five colors, indexed by the value's position in the list.
		/// </summary>
		private System.Drawing.Color[] m_BandGraphColor	= 
			new System.Drawing.Color[]{System.Drawing.Color.DodgerBlue, System.Drawing.Color.Yellow, System.Drawing.Color.LimeGreen, System.Drawing.Color.OrangeRed, System.Drawing.Color.LightYellow};

		

		public CGraphBand()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		// 線の太さ
		public int GraphWidth		{ get { return m_GraphWidth;} set { m_GraphWidth= value; } }
		public int LeftMargin		{ get { return m_LeftMargin;} set { m_LeftMargin	= value; } }
		public int RightMargin		{ get { return m_RightMargin;		} set { m_RightMargin	= value; } }
		public int TopMargin		{ get { return m_TopMargin;	} set { m_TopMargin	= value; } }
		public int BtomMargin		{ get { return m_BtomMargin;} set { m_BtomMargin	= value; } }

	
		// リストへ値を追加
		public void AddList(double axis) 
		{
			m_list.Add(axis);
		}

		// リストクリア
		public void CleearList() 
		{
			m_list.Clear();
		}

		//描画する
		public void DrowGraph()
		{
			Invalidate();
		}

		// 　描画
		protected override void OnPaint(PaintEventArgs e) 
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;

			Pen ScalePen     = new Pen(System.Drawing.Color.Black, 1);

			Point p = new System.Drawing.Point();
			Point preP = new System.Drawing.Point();

			// グラフ
			Pen GraphFramePen = new System.Drawing.Pen(this.Parent.ForeColor, 1);

			try
			{
				Rectangle Rect = new Rectangle(m_LeftMargin, m_TopMargin, this.Width - this.m_LeftMargin - this.RightMargin , this.Height - m_TopMargin - m_BtomMargin);
				g.DrawRectangle(GraphFramePen, Rect);

				// v is the running percentage total. Each segment spans from the previous end X to
				// the X of the new total.
				int i = 0;
				double v = 0;
				preP = GetPoint(v);
				foreach(double axis in m_list) 
				{

					v += axis;
					// Values of 0 or less still change the total and use up a color index, but
					// they draw nothing and leave preP where it was.
					if(axis > 0) 
					{
						p = GetPoint(v);

						using (Brush BandBrush = new SolidBrush(m_BandGraphColor[i]))
						{
							// Each segment fills the plot height, from TopMargin down to Height
							// minus BtomMargin.
							g.FillRectangle(BandBrush, preP.X, preP.Y, p.X - preP.X, this.Height - m_TopMargin - m_BtomMargin);
						}
						g.DrawRectangle(GraphFramePen, preP.X, preP.Y, p.X - preP.X, this.Height - m_TopMargin - m_BtomMargin);
						preP = p;
					}
					i ++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				GraphFramePen.Dispose();
				ScalePen.Dispose();
			} 
		}

		//** 座標位置取得
		private Point GetPoint(double axdis) 
		{

			//横位置
			int i, j;
			// This is the pixel count per percent. With width 260 and margins 30, a is 2, so a
			// total of 25 maps to x 30 + 50 = 80. Y is always TopMargin.
			double a = (this.Width - m_LeftMargin - m_RightMargin) / 100d;
			j = m_LeftMargin + (int)(axdis * a);
			i = TopMargin;
			return new System.Drawing.Point(j, i);
		}

	}
}
