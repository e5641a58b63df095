/*
 * Draws two stacked plots from a list of timed readings, with SP02 in the upper frame and pulse in
 * the lower one. The user can drag two vertical bars that mark a start and an end on the time
 * axis. AddList fills the list, DrowGraph invalidates, and OnPaint maps each reading to pixels
 * through GetSp02Point or GetPulsePoint. A left press near a bar selects it via PointChk; the
 * release converts X back to a time, stores it and raises StartRengOn or EndRengOn. m_Height, set
 * on Load and Resize, is shared by all the mapping code.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Solnelor.Struct;

namespace CGraphRenge
{
	/// <summary>
	/// CGraphRenge の概要の説明です。
	/// </summary>
	public class CGraphRenge : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Pixel tolerance: a press counts as a hit within 2 pixels of a bar, and the clickable
		/// plot area is widened by the same amount on each side.
		/// </summary>
		static private double GOSA = 2;		//マウス座標から実数への変換時の誤差

		private ArrayList m_list = new ArrayList();

		private int m_LeftMargin		=  30;
		private int m_RightMargin		=  30;
		private int m_TopMargin			=  10;
		private int m_BtomMargin		=  30;
		private double m_MinSp02		=  50;
		private double m_MaxSp02		= 100;
		private double m_MinPulse		=  50;
		private double m_MaxPulse		= 100;
		/// <summary>
		/// Current start and end bar positions on the time axis, in the same units as m_Start and
		/// m_End.
		/// </summary>
		private double m_StartReng;
		private double m_EndReng;
		/// <summary>
		/// Identifies the bar being dragged: -1 for none, 0 for the start bar, 1 for the end bar.
		/// MouseDown sets it and every MouseUp resets it.
		/// </summary>
		private short m_RengKbn			= -1;

		/// <summary>
		/// Height of each of the two frames in pixels. It stays 0 until Load or Resize runs.
		/// </summary>
		private int m_Height;		// 縦
		/// <summary>
		/// Time axis range, in the same units as ElapsedTime. X maps linearly between these two
		/// values across the plot width.
		/// </summary>
		private int m_Start			=   0;	// X軸開始時間
		private int m_End			= 3600;	// X軸終了時間

		private System.DateTime m_StartTime = new System.DateTime(2010, 7, 1, 0, 0, 0);	// X軸開始時間
		private System.DateTime m_EndTime	= new System.DateTime(2010, 7, 1,23,59, 59);	// X軸終了時間
	
		private string	m_Title		= "";
		private string	m_XTitle	= "SP02";
		private string	m_YTitle	= "%";
		private int		m_XTitleLine= 0;
		private System.Drawing.Color m_GraphColor		= Color.Blue;
		private int		m_GraphWidth		= 1;
		private System.Drawing.Color m_TextColor		= Color.Black;
		private System.Drawing.Color m_GraphColorSpO2	= Color.Red;
		private System.Drawing.Color m_GraphColorPulse	= Color.Blue;
	
		// 値取得
		public event System.EventHandler StartRengOn;
		/// <summary>
		/// Both events are raised after the user moves a bar, with null EventArgs; read
		/// StartRengVal or EndRengVal to get the new value.
		/// </summary>
		public event System.EventHandler EndRengOn;
		

		public CGraphRenge()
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
				if(components != null)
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
			this.SuspendLayout();
			// 
			// CGraphRenge
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.Name = "CGraphRenge";
			this.Load += new System.EventHandler(this.CGraphRenge_Load);
			this.Resize += new System.EventHandler(this.CGraphRenge_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CGraphRenge_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CGraphRenge_MouseUp);
			this.ResumeLayout(false);
		}
		#endregion

		// ▲レンジ開始の値取得
		protected virtual void onStartRengOn() {
			// Invokes the delegates.
			if (StartRengOn != null)
				StartRengOn (this, null);
		}

		// ▼レンジ終了の値取得
		protected virtual void onEndRengOn() {
		// Invokes the delegates.
			if (EndRengOn != null)
				EndRengOn (this, null);
		}

		public string GraphTitle	{ get { return m_Title;		} set { m_Title		= value; } }
		// 横タイトル
		public string XTitle		{ get { return m_XTitle;	} set { m_XTitle	= value; } }

		// 縦タイトル
		public string YTitle		{ get { return m_YTitle;	} set { m_YTitle	= value; } }
		public int XTitleLine		{ get { return m_XTitleLine;} set { m_XTitleLine = value; }}

		// 線色
		public Color GraphColor		{ get { return m_GraphColor;} set { m_GraphColor= value; } }
		// グラフ色ＳｐｌＦ
		public Color GraphColorSpO2	{ get { return m_GraphColorSpO2;	} set { m_GraphColorSpO2	= value; } }
		// グラフ色脈拍
		public Color GraphColorPulse{ get { return m_GraphColorPulse;	} set { m_GraphColorPulse	= value; } }

		// 文字色
		public Color TextColor		{ get { return m_TextColor;	} set { m_TextColor	= value; } }
		// 線の太さ
		public int GraphWidth		{ get { return m_GraphWidth;} set { m_GraphWidth= value; } }
		public int LeftMargin		{ get { return m_LeftMargin;} set { m_LeftMargin	= value; } }
		public int RightMargin		{ get { return m_RightMargin;		} set { m_RightMargin	= value; } }
		public int TopMargin		{ get { return m_TopMargin;	} set { m_TopMargin	= value; } }
		public int BtomMargin		{ get { return m_BtomMargin;} set { m_BtomMargin	= value; } }
		public double VerticalMinSp02	{ get { return m_MinSp02;} set { m_MinSp02	= value; } }
		public double VerticalMaxSp02	{ get { return m_MaxSp02;	} set { m_MaxSp02	= value; } }
		public double VerticalMinPulse	{ get { return m_MinPulse;} set { m_MinPulse	= value; } }
		public double VerticalMaxPulse	{ get { return m_MaxPulse;} set { m_MaxPulse	= value; } }
		public int StartVal			{ get { return m_Start;		} set { m_Start		= value; } }
		public int EndVal			{ get { return m_End;		} set { m_End		= value; } }
		public System.DateTime StartTimeVal	{ get { return m_StartTime;		} set { m_StartTime		= value; } }
		public System.DateTime EndTimeVal	{ get { return m_EndTime;		} set { m_EndTime		= value; } }
		public double StartRengVal	{ get { return m_StartReng;	} set { m_StartReng = value; } }
		public double EndRengVal		{ get { return m_EndReng;	} set { m_EndReng	= value; } }


	
		// リストへ値を追加
		public void AddList(int ElapsedTime, int SP02, int Pulse) 
		{
			// No sorting is done, so the points, and the lines between them, follow the order in
			// which readings are added.
			m_list.Add(new CCsvData(ElapsedTime, SP02, Pulse));
		}

		// リストクリア
		public void CleearList() 
		{
			m_list.Clear();
		}

		private void CGraphRenge_Load(object sender, EventArgs e)
		{
			// Resize is wired to this handler too. Each frame gets half the control height minus
			// 7. For a height of 100, m_Height is 43, so the upper frame spans y 4 to 47 and the
			// lower one y 54 to 97.
			m_Height = Height / 2 - 7;
		}

		//描画する
		public void DrowGraph()
		{
			// Painting happens later in OnPaint; call this after AddList or after changing
			// properties.
			Invalidate();
		}

		// 　描画
		protected override void OnPaint(PaintEventArgs e) 
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;

			Pen ScaleBasePen = new Pen(System.Drawing.Color.Black, 3);
			Pen ScalePen     = new Pen(System.Drawing.Color.Black, 1);

			Point ScaleBasePoint = new Point();
			Pen MajorLinePen = new Pen(System.Drawing.Color.Green, 1);

			// グラフ
			Pen GraphFramePen = new System.Drawing.Pen(this.Parent.ForeColor, 1);
			// The frames do not use TopMargin or BtomMargin. The upper frame starts at y 4 and the
			// lower at m_Height plus 11, each m_Height tall.
			Rectangle Rect = new Rectangle(m_LeftMargin, 4, this.Width - this.m_LeftMargin - this.RightMargin , m_Height);
			g.DrawRectangle(GraphFramePen, Rect);
			Rect = new Rectangle(m_LeftMargin, m_Height + 7 + 4, this.Width - m_LeftMargin - this.RightMargin , m_Height);
			g.DrawRectangle(GraphFramePen, Rect);

			Pen GraphPenSpO2	= new System.Drawing.Pen(GraphColorSpO2	, GraphWidth);
			Pen GraphPenPulse	= new System.Drawing.Pen(GraphColorPulse, GraphWidth);
			try
			{
				// Readings are split into runs. A value of 0 or less ends the current run and
				// draws a short green tick at its X. A run is drawn only if it has at least two
				// points, since DrawLines needs two. The arrays are reused, with the counters
				// reset after each break.
				int Rowcne = this.m_list.Count;
				if(Rowcne > 0) 
				{

					Point[] PulsePoint = new Point[Rowcne];
					Point[] Sp02Point  = new Point[Rowcne];
					Point point = new System.Drawing.Point();

					int CntPulse = 0;	//脈拍の有効データ件数
					int CntSp02 = 0;	//ＳｐＯ２の有効データ件数

					foreach(object v in m_list) 
					{
						CCsvData cCsv = v as CCsvData;
						// The pulse point is computed even for a gap reading, because its X places
						// the tick.
						point = GetPulsePoint(cCsv.Pulse, cCsv.ElapsedTime);
						if(cCsv.Pulse > 0) 
						{
							//** 脈拍
							PulsePoint[CntPulse] = point;
							CntPulse ++;
						} else {
							g.DrawLine(MajorLinePen, point.X, 0, point.X, 4);
							if(CntPulse > 1) 
							{
								Point[] PulsePointArray = new Point[CntPulse];
								for(int i=0; i< CntPulse; i ++) 
								{
									PulsePointArray[i] = PulsePoint[i];
								}
								g.DrawLines(GraphPenPulse, PulsePointArray);
							}
							CntPulse = 0;
						}

						//** ＳｐＯ２
						point = GetSp02Point(cCsv.SP02, cCsv.ElapsedTime);
						if(cCsv.SP02 > 0) 
						{
							Sp02Point[CntSp02] = point;
							CntSp02 ++;
						} else {
							g.DrawLine(MajorLinePen, point.X, this.Height / 2, point.X, this.Height / 2 + 4);
							if(CntSp02 > 1) 
							{
								Point[] Sp02PointArray = new Point[CntSp02];
								for(int i=0; i< CntSp02; i ++) 
								{
									Sp02PointArray[i] = Sp02Point[i];
								}
								g.DrawLines(GraphPenSpO2, Sp02PointArray);
							}
							CntSp02 = 0;
						}
					}
		
					//** 脈拍、SpO２グラフ描画
					if(CntPulse > 1) 
					{
						// Draws any runs still open after the last reading, with the same
						// two-point minimum.
						Point[] PulsePointArray = new Point[CntPulse];
						for(int i=0; i< CntPulse; i ++) 
						{
							PulsePointArray[i] = PulsePoint[i];
						}
						g.DrawLines(GraphPenPulse, PulsePointArray);
					}
					if(CntSp02 > 1) 
					{
						Point[] Sp02PointArray = new Point[CntSp02];
						for(int i=0; i< CntSp02; i ++) 
						{
							Sp02PointArray[i] = Sp02Point[i];
						}
						g.DrawLines(GraphPenSpO2, Sp02PointArray);
					}

				}

				// スタートライン
				ScaleBasePoint = GetSp02Point(m_MinSp02, this.m_StartReng);
				// The start bar runs down to the bottom of the lower frame. GetSp02Point is used
				// only for its X, so the SP02 argument does not affect the result.
				g.DrawLine(ScaleBasePen, ScaleBasePoint.X, 4, ScaleBasePoint.X, m_Height + m_Height + 7 + 4);
				// エンドライン
				ScaleBasePoint = GetSp02Point(m_MinSp02, this.m_EndReng);
				g.DrawLine(ScaleBasePen, ScaleBasePoint.X , m_TopMargin, ScaleBasePoint.X, m_Height + m_Height + 7 + 4);
			}
			catch(Exception ex)
			{
				// A drawing error is shown to the user instead of being passed on, and the finally
				// block still disposes every pen.
				MessageBox.Show(ex.Message);
			}
			finally
			{

				GraphPenSpO2.Dispose();
				GraphPenPulse.Dispose();
				ScaleBasePen.Dispose();
				GraphFramePen.Dispose();
				ScalePen.Dispose();
				MajorLinePen.Dispose();
			} 
		}

		//** ＳｐＯ２   座標位置取得
		private Point GetSp02Point(double axdis, double yoko) 
		{

			//　最大アバゥトで処理　[最大アバゥト以下で発生エラーしてしまうため　]
			if (axdis > m_MaxSp02) axdis = m_MaxSp02;
			// Values are clamped to the vertical range before mapping, so out-of-range readings
			// sit on the frame edge.
			if (axdis < m_MinSp02) axdis = m_MinSp02;

			//縦位置
			int i, j;
			double a = GetLen(m_MinSp02, m_MaxSp02);
			// Y counts upward from the frame bottom at 4 + m_Height. With the default range 50 to
			// 100 and m_Height 43, an SP02 of 75 gives 47 - (int)21.5 = 26.
			i = 4 + m_Height - (int)(m_Height * (axdis - m_MinSp02) / a);

			//横位置
			a = GetLen(m_Start, m_End);
			// X scales the plot width by the fraction of the time range. With width 300, margins
			// 30 and range 0 to 3600, time 1800 gives 240 * 0.5 + 30 = 150.
			j = (int)((this.Width - m_LeftMargin - m_RightMargin) * (yoko - m_Start) / a)+ m_LeftMargin;
			return new System.Drawing.Point(j, i);
		}

		//** 脈拍   座標位置取得
		private Point GetPulsePoint(double axdis, double yoko) 
		{
			//　最大アバゥトで処理　[最大アバゥト以下で発生エラーしてしまうため　]
			if (axdis > m_MaxPulse) axdis = m_MaxPulse;
			if (axdis < m_MinPulse) axdis = m_MinPulse;

			//縦位置
			int i, j;
			double a = GetLen(m_MinPulse, m_MaxPulse);
			// Uses the same mapping in the lower frame, whose bottom is 2 * m_Height + 11. With
			// m_Height 43, a pulse of 100 gives 97 - 43 = 54, which is the frame top.
			i = m_Height + m_Height + 7 + 4 - (int)(m_Height * (axdis - m_MinPulse) / a);

			//横位置
			a = GetLen(m_Start, m_End);
			j = (int)((this.Width - m_LeftMargin - m_RightMargin) * (yoko - m_Start) / a)+ m_LeftMargin;

			return new System.Drawing.Point(j, i);
		}

		//Ｘ軸座標から実数に変換
		private double GetPointToValue(int axdis) {
			// This is the inverse of the X mapping. Presses left or right of the plot area snap to
			// m_Start or m_End.
			if(axdis < m_LeftMargin) 
			{
				return m_Start;
			}
			if(axdis > this.Width - m_RightMargin) 
			{
				return m_End;
			}

			double Len = GetLen(m_LeftMargin, this.Width - m_RightMargin);
			double SinLen = GetLen(m_Start, m_End);
			// With width 300 and margins 30, X 150 gives 0 + (3600 / 240) * 120 = 1800.
			return m_Start + ((SinLen / Len) * (axdis - m_LeftMargin));
		}

		//引数二つの差を出す
		private double GetLen(double p1, double p2) 
		{
			// Returns the absolute difference, so the order of the arguments does not matter.
			double Len = p1 - p2;
			return Math.Abs(Len);
		}

		//マウスダウン
		private void CGraphRenge_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			//マウスが左ボタンが押されているか
			if (e.Button == MouseButtons.Left) 
			{		
				// Only a left press can start a drag. PointChk picks the bar, or returns -1 for
				// none.
				m_RengKbn = PointChk(e.X, e.Y);
			}
		}

		//マウスアップ
		private void CGraphRenge_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			// A release with no bar selected does nothing; otherwise the release X becomes the
			// candidate value.
			if(m_RengKbn >= 0) 
			{
				double value = GetPointToValue(e.X);
				if(m_RengKbn == 0) 
				{
					// The start must stay strictly before the end. A rejected drop keeps the old
					// value and raises no event.
					if(value < EndRengVal) 
					{		// 終了レンジより前に指定されているか
						StartRengVal = value;
						onStartRengOn();
					} else {
						MessageBox.Show("開始レンジが終了レンジを超えています。");
					}
				} else {
					if(value > StartRengVal) 
					{		// 開始レンジより後に指定されているか
						EndRengVal = value;
						onEndRengOn();
					} else {
						MessageBox.Show("終了レンジが開始レンジより前に設定されました。");
					}
				}
				// The drag ends and the graph is redrawn whether or not the new value was
				// accepted.
				m_RengKbn = -1;
				DrowGraph();
			}
		}

		//座標からスタートバーとエンドバーをクリックしているかのチェック
 		private short PointChk(int x, int y) 
		{

			// Rejects presses outside the plot width widened by GOSA, or above TopMargin, or below
			// Height minus BtomMargin.
			if(x < m_LeftMargin - GOSA || x > this.Width - m_RightMargin + GOSA)
				return -1;
			if(y < m_TopMargin ||y > this.Height - m_BtomMargin)
				return -1;

			Point p = GetSp02Point(m_MinSp02, StartRengVal);
			double StartLen = GetLen(p.X, x); 
			p = GetSp02Point(m_MinSp02, EndRengVal);
			double EndLen = GetLen(p.X, x);
			// The nearer bar wins if it is within 2 pixels. If both bars are the same distance
			// away, for example when they share an X, neither is picked and -1 is returned.
			if(StartLen < EndLen && StartLen <= GOSA)
				return 0;					//スタートバー
			if(StartLen > EndLen && EndLen <= GOSA)
				return 1;					//エンドバー

			return -1;
		}

	}
}
