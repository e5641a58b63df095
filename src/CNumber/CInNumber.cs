/*
 * A Windows Forms user control that wraps one TextBox for numeric entry. It filters keystrokes,
 * then on Validating rejects a misplaced minus sign, unparsable text or a value outside
 * MinData..MaxData, and on Validated stores the value, redisplays it formatted and raises
 * ValidatedOn. On Enter the text is rewritten without group separators, the active color is
 * applied and the current value is copied into the save field, so the NumberSave properties give
 * the value held when focus arrived. Keta sets the decimal places, and MinData, MaxData, FormatKbn
 * and Keta only take effect at the next format or check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CNumber
{
	public class CInNumber : System.Windows.Forms.UserControl
	{
		
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

        private System.Windows.Forms.TextBox txtNumber;

		//数値
		private double m_dNumber = 0;
		/// <summary>
		/// Defaults to 0, so the minus key is blocked and negative values are rejected until
		/// MinData is set below zero.
		/// </summary>
		private double m_dMin;
		private double m_dMax = 9999999.0;
		//小数点以下の桁数
		private short m_iKeta = 0;
		private int m_Text_Width = 120;

		private short m_iFormatKbn = 1;
		private int m_Text_Height = 20;
		private int m_MaxLength = 20;
		private System.Drawing.Color m_BackColor = Color.White;
		private System.Drawing.Color m_ActiveColor = Color.White;
		/// <summary>
		/// Filled on Enter by parsing the freshly formatted text, so it holds the value from before
		/// editing; the int, long and short views below truncate it, e.g. 2.7 gives 2.
		/// </summary>
		private double m_dNumberSave;
		private EventHandler m_ValidatedOn;

		public event EventHandler ValidatedOn
		{
			add 
			{
				// Handlers accumulate here; onValidatedOn invokes all of them in one call.
				this.m_ValidatedOn = (EventHandler) Delegate.Combine(this.m_ValidatedOn, value);
			}
			remove
			{
				this.m_ValidatedOn = (EventHandler) Delegate.Remove(this.m_ValidatedOn, value);
			}
		}

		public CInNumber()
		{
			// この呼び出しは、Windows.Forms コンポーネント デザイナで必要です。
			InitializeComponent();

		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public int TextWidth
		{
			get
			{
				return this.txtNumber.Width;
			}
			set
			{
				m_Text_Width = value;
				this.txtNumber.Width = m_Text_Width;
			}
		}
		
		public int TextHeight
		{
			get{return this.txtNumber.Height;}
			set
			{
				m_Text_Height = value;
				this.txtNumber.Height = m_Text_Height;
			}			
		}

		public double MinData
		{
			get{return m_dMin;}
			set{m_dMin = value;}
		}
		public double MaxData
		{
			get{return m_dMax;}
			set{m_dMax = value;}
		}

		public short FormatKbn
		{
			get{return m_iFormatKbn;}
			set{m_iFormatKbn = value;}
		}

		public short Keta
		{
			get{return m_iKeta;}
			set{m_iKeta = value;}
		}
		
		public int MaxLength
		{
			get{
				return this.txtNumber.MaxLength;
			}
			set{
				this.m_MaxLength = value;
				this.txtNumber.MaxLength = value;
			}
		}
		
		public System.Drawing.Color TextBackColor
		{
			get{
				return this.m_BackColor;
			}			
			set{
				this.m_BackColor = value;
				this.txtNumber.BackColor = value;
			}
		}
		public System.Drawing.Color TextActiveColor
		{
			get{
				return this.m_ActiveColor;
			}			
			set{
				this.m_ActiveColor = value;
			}
		}

		public double dblNumberSave
		{
			get{
				return this.m_dNumberSave;
			}
		}

		public int intNumberSave
		{
			get{
				return (int)this.m_dNumberSave;
			}
		}
		
		public long longNumberSave
		{
			get{
				return (long)this.m_dNumberSave;
			}
		}

		public short shortNumberSave
		{
			get{
				return (short)this.m_dNumberSave;
			}
		}


		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtNumber
            // 
            this.txtNumber.AllowDrop = true;
            this.txtNumber.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber.Location = new System.Drawing.Point(0, 0);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(120, 22);
            this.txtNumber.TabIndex = 0;
            this.txtNumber.Text = "0";
            this.txtNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber.Validated += new System.EventHandler(this.txtNumber_Validated);
            this.txtNumber.Leave += new System.EventHandler(this.txtNumber_Leave);
            this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            this.txtNumber.Enter += new System.EventHandler(this.txtNumber_Enter);
            this.txtNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtNumber_Validating);
            // 
            // CInNumber
            // 
            this.AutoSize = true;
            this.Controls.Add(this.txtNumber);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CInNumber";
            this.Size = new System.Drawing.Size(123, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		//
		//サブルーチン
		//
		private void txtNumber_Enter(object sender, System.EventArgs e)
		{
			// Builds the format from Keta without grouping, e.g. Keta 2 gives "{0:0.00}" and
			// 1234.5 shows as "1234.50", which is easier to edit than the grouped display.
			string setFormat;
			setFormat = "{0:0";
			if(m_iKeta > 0)
			{
				setFormat = setFormat + ".";
				for(short i = 0;i<m_iKeta;i++)
				{
					setFormat =  setFormat + "0";
				}
			}

			setFormat = setFormat + "}";
			this.txtNumber.Text = String.Format(setFormat,m_dNumber);
			
			this.txtNumber.BackColor = m_ActiveColor;

			// If parsing fails, the save field keeps its earlier value.
			this.GetVal(ref this.m_dNumberSave);
		}

		/// <summary>
		/// Digits, backspace (8) and Enter (13) pass the first test. '.' and '-' pass unless
		/// MinData &gt;= 0 blocks '-' or Keta 0 blocks '.'. Every other key, Escape (27) included,
		/// is marked handled so the box does not insert it.
		/// </summary>
		private void txtNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar >= '0' && e.KeyChar <= '9')
			{

			}
			else
			{
				if(e.KeyChar == 8 || e.KeyChar == 13)
				{
							
				}
				else
				{
					if(e.KeyChar == '.' || e.KeyChar == '-')
					{

					}
					else
					{
						e.Handled = true;
					}

					//｢-｣禁止
					if(m_dMin >= 0.0)
					{
						if(e.KeyChar == '-')
						{
							e.Handled = true;
						}
					}

					//小数点以下を認めない場合は小数点入力禁止
					if(m_iKeta == 0)
					{
						if(e.KeyChar == '.')
						{
							e.Handled = true;
						}
					}
				}

			}

			// Enter passed the filter above but is still swallowed here so it never reaches the
			// text.
			if(e.KeyChar == 13)
			{
				e.Handled = true;
			}
			else if(e.KeyChar == 27)
			{
				e.Handled = true;
			}
		}

		private void txtNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
			//下記のﾁｪｯｸで、例えば｢2-｣,｢-3｣はNGにする
			int index;
			string s = this.txtNumber.Text;

			string s1;
			// Starts at index 1, so only a minus at position 0 escapes this check; "2-" fails at
			// index 1.
			for(index = 1;index < this.txtNumber.Text.Length;index++)
			{
				s1 = s.Substring(index,1);
				if(s1 == "-")
				{
					System.Windows.Forms.MessageBox.Show("入力値が誤っています。", "", System.Windows.Forms.MessageBoxButtons.OK );
					e.Cancel=true;
					return;
				}
			}

			// Empty text parses as 0 and is then range-checked, so with MinData 1 a blank box is
			// rejected; Cancel keeps focus in the box.
			double dVal = 0;
			bool bRtn = this.GetVal(ref dVal);
			if(bRtn == false)
			{
				System.Windows.Forms.MessageBox.Show("入力値が誤っています。", "", System.Windows.Forms.MessageBoxButtons.OK );
				e.Cancel = true;
				return;
			}
			// Both bounds are inclusive.
			if(dVal > this.m_dMax || dVal < this.m_dMin)
			{
				System.Windows.Forms.MessageBox.Show("入力値が誤っています。", "", System.Windows.Forms.MessageBoxButtons.OK );
				e.Cancel = true;
			}
		}

		protected virtual void onValidatedOn()
		{
			if (this.m_ValidatedOn != null)
			{
				// Sends null EventArgs, so handlers must not use e.
				this.m_ValidatedOn(this, null);
				return;
			}
		}

		private void txtNumber_Validated(object sender, System.EventArgs e)
		{
			double dVal = 0.0;
			bool bRtn;

			bRtn = this.GetVal(ref dVal);

			if(bRtn == true)
			{
				this.m_dNumber = dVal;

				this.SetNumberDsp();
			}
			
			// Raised even if parsing failed and the stored number was left unchanged.
			this.onValidatedOn();
		}

		private void txtNumber_Leave(object sender, System.EventArgs e)
		{
			this.txtNumber.BackColor = this.m_BackColor;
		}

		private bool GetVal(ref double dVal)
		{
			try
			{
				if(this.txtNumber.Text.Length > 0)
				{
					dVal = System.Convert.ToDouble(this.txtNumber.Text);
				}
				else
				{
					dVal = 0;
				}
	
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// These setters store and redisplay the value but neither range-check it nor update the
		/// save field.
		/// </summary>
		public double dblNumber
		{
			get{return m_dNumber;}
			set{
				this.m_dNumber = value;
				this.SetNumberDsp();
			}
		}
		public int intNumber
		{
			get{return (int)m_dNumber;}
			set{
				this.m_dNumber = value;				
				this.SetNumberDsp();
			}
		}
		public long longNumber
		{
			get{return ((long)m_dNumber);}
			set{
				this.m_dNumber = value;
				this.SetNumberDsp();
			}
		}
		public short shortNumber
		{
			get{return ((short)m_dNumber);}
			set{
				this.m_dNumber = value;
				this.SetNumberDsp();
			}
		}
	
		/// <summary>
		/// FormatKbn 1 adds grouping, e.g. Keta 2 gives "{0:#,0.00}" and 1234.5 shows as
		/// "1,234.50"; any other value formats as on Enter.
		/// </summary>
		private void SetNumberDsp()
		{
			string setFormat;

			if(this.m_iFormatKbn == 1)
			{
				setFormat = "{0:#,0";
				if(m_iKeta > 0)
				{
					setFormat = setFormat + ".";
					for(short i = 0;i<m_iKeta;i++)
					{
						setFormat =  setFormat + "0";
					}
				}
				
				setFormat = setFormat + "}";
				this.txtNumber.Text = String.Format(setFormat,m_dNumber);
			}
			else
			{
				setFormat = "{0:0";
				if(m_iKeta > 0)
				{
					setFormat = setFormat + ".";
					for(short i = 0;i<m_iKeta;i++)
					{
						setFormat =  setFormat + "0";
					}
				}
				
				setFormat = setFormat + "}";
				this.txtNumber.Text = String.Format(setFormat,m_dNumber);
			}
			
		}

		public void SetCtl(string FontName
			,short FontSize
			,double dMax
			,double dMin
			,short iFormat
			,short iKeta)
		{
			// The font is replaced only for a non-empty name and a positive size; the other
			// settings are stored without redrawing the text.
			if(!string.IsNullOrEmpty(FontName) && FontSize > 0)
			{
				this.txtNumber.Font = new System.Drawing.Font(FontName,FontSize);
			}
			this.MaxData = dMax;
			this.MinData= dMin;
			this.FormatKbn = iFormat;
			this.Keta = iKeta;
		}

		public void SetColor(System.Drawing.Color BackColor
			, System.Drawing.Color ActiveColor)
		{
			this.m_BackColor = BackColor;
			// The back color is shown at once through TextBackColor, while the active color waits
			// for the next Enter.
			this.TextBackColor = this.m_BackColor;
			this.m_ActiveColor = ActiveColor;
		}

		public void SetFont(string Name
			, short FontSize)
		{
			this.txtNumber.Font = new System.Drawing.Font(Name,FontSize);
		}

	}
}
