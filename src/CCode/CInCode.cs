/*
 * Wraps one text box as a reusable code-entry control. KeyPress filters typed characters by the
 * format code in m_iFormatKbn. Validating enforces an exact length when fixed length is on, and
 * only then does Validated raise ValidatedOn. Entering the box paints it in the active color and
 * raises EnterOn, and leaving it restores the background color. Most settings pass straight to the
 * text box, while the format, fixed-length flag and active color live only in fields that the
 * event handlers read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCode
{
	/// <summary>
	/// CInCode の概要の説明です。
	/// </summary>
	public class CInCode : System.Windows.Forms.UserControl
	{
		// 離脱イベント
		public event System.EventHandler EnterOn;
		/// <summary>
		/// Raised after the text box passes validation. Like EnterOn, it is sent with null
		/// EventArgs, so handlers must not read e.
		/// </summary>
		public event System.EventHandler ValidatedOn;
	
		private System.Windows.Forms.TextBox txtCode;
		/// <summary>
		/// Records the last width assigned through TextWidth; the same holds for the height field
		/// below. The getters read the text box itself, so these fields start at 140 and 20 even
		/// though the designer sizes the box 144 by 22.
		/// </summary>
		private int m_Text_Width = 140;
		private int m_Text_Height = 20;
		private char m_PasswordChar;
		// 文字長さ
		private int m_MaxLength = 8;
		// 文字長さ固定
		private bool m_bFixedLen = false;	
		// 文字形式（1:英数字、2:数字、3:番号、4:日付）
		private short m_iFormatKbn = 1;		
		// バックカラー
		private System.Drawing.Color m_BackColor = Color.White;
		// アクティブカラー
		private System.Drawing.Color m_ActiveColor = Color.White;
	
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CInCode()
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
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Password文字
		public char TextPasswordChar
		{
			set{
				m_PasswordChar = value;
				// The getter reads the text box rather than this field, so both always report the
				// same value.
				txtCode.PasswordChar = m_PasswordChar;
			}
			get{
				return txtCode.PasswordChar;
			}
		}

		// テキストボックス幅
		public int TextWidth
		{
			set{
				m_Text_Width = value;
				txtCode.Width = m_Text_Width;
			}	
			get{
				return txtCode.Width;
			}
		}

		// テキストボックス高さ
		public int TextHeight
		{
			set{
				m_Text_Height = value;
				txtCode.Height = m_Text_Height;
			}
			get{
				return txtCode.Height;
			}
		}

		// 文字長さ
		public int TextMaxLength
		{
			set{
				m_MaxLength = value;
				// Updates both the length used by the fixed-length check and the text box's own
				// typing limit.
				txtCode.MaxLength = value;
			}
			get{	
				return txtCode.MaxLength;
			}
		}

		// 文字長さ固定
		public bool TextFixedLen
		{
			set{
				// Read only by txtCode_Validating.
				m_bFixedLen = value;
			}
			get{	
				return m_bFixedLen;
			}
		}

		// 文字形式（1:英数字、2:数字、3:番号、4:日付）
		public short TextFormatKbn
		{
			set{
				// Read by txtCode_KeyPress on every keystroke. The handler also knows code 5, for
				// times typed with ':'.
				m_iFormatKbn = value;
			}
			get{	
				return m_iFormatKbn;
			}
		}		
		
		// バックカラー
		public System.Drawing.Color TextBackColor
		{
			set{
				m_BackColor = value;
				// Applied at once, and kept in the field so that Leave can restore it after the
				// active color.
				txtCode.BackColor = value;
			} 
			get{
				return m_BackColor;
			}
		}

		// アクティブカラー
		public System.Drawing.Color TextActiveColor
		{
			set{
				// Only stored here; txtCode_Enter applies it to the box.
				m_ActiveColor = value;
			} 
			get{
				return m_ActiveColor;
			}
		}
		

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.txtCode = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtCode
			// 
			this.txtCode.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtCode.Location = new System.Drawing.Point(0, 0);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(144, 22);
			this.txtCode.TabIndex = 0;
			this.txtCode.Validated += new System.EventHandler(this.txtCode_Validated);
			this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
			this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
			this.txtCode.Enter += new System.EventHandler(this.txtCode_Enter);
			this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);
			// 
			// CInCode
			// 
			this.AutoSize = true;
			this.Controls.Add(this.txtCode);
			this.Name = "CInCode";
			this.Size = new System.Drawing.Size(150, 25);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	
		//** コード入力テキストボックスを入力してから認証する
		protected virtual void onEnterOn() {
			// Invokes the delegates.
			if (EnterOn != null)
				EnterOn(this, null);
		}

		private void txtCode_Enter(object sender, System.EventArgs e)
		{
			// Applies the active color, which is white unless TextActiveColor or SetColor changed
			// it.
			txtCode.BackColor = m_ActiveColor;		// アクティブカラー
			onEnterOn();
		}

		//** 英数のみテキスト入力ができるようにする
		private void txtCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting e.Handled drops the character. Each case allows digits plus its own
			// separators, backspace (0x08) and carriage return (0x0D). Case 1 also allows ASCII
			// letters and the characters . - _ +. A format code outside 1 to 5 filters nothing.
			switch (m_iFormatKbn)				
			{
				case 1:				// 英数字
					if ((e.KeyChar < '0' || e.KeyChar > '9') &&
						(e.KeyChar < 'A' || e.KeyChar > 'Z') &&
						(e.KeyChar < 'a' || e.KeyChar > 'z')) {
						if ((e.KeyChar != 0x08) &&
						(e.KeyChar != 0x0D) &&
						(e.KeyChar != '.') &&
						(e.KeyChar != '-') &&
						(e.KeyChar != '_') &&
						(e.KeyChar != '+')){
							e.Handled = true;
						}
					}
					break;
				case 2:				// 数字
					if ((e.KeyChar < '0' || e.KeyChar > '9')) {
						if ((e.KeyChar != 0x08) &&
						(e.KeyChar != 0x0D) &&
						(e.KeyChar != '.') &&
						(e.KeyChar != '-')){
							e.Handled = true;
						}
					}
					break;
				case 3:				// 番号（80-1234）
					if ((e.KeyChar < '0' || e.KeyChar > '9')) {
						if ((e.KeyChar != '-') &&
						(e.KeyChar != 0x08) &&			
						(e.KeyChar != 0x0D)){
							e.Handled = true;
						}
					}
					break;
				case 4:				// 日付（2007/12/01）
					if ((e.KeyChar < '0' || e.KeyChar > '9')) {
						if ((e.KeyChar != '/') &&
						(e.KeyChar != 0x08) &&			
						(e.KeyChar != 0x0D)){
							e.Handled = true;
						}
					}
					break;
				case 5:				// 時間（12:01）
					if ((e.KeyChar < '0' || e.KeyChar > '9')) {
						if ((e.KeyChar != ':') &&
						(e.KeyChar != 0x08) &&			
						(e.KeyChar != 0x0D)){
							e.Handled = true;
						}
					}
					break;
			}
			// エンターまたはエスケープキーを押すとビープ音を鳴らさないようにする。
			if ((e.KeyChar == 0x0D) || (e.KeyChar == (char)Keys.Escape)) 
			{
				// This runs after the format check, so Enter is swallowed even though every case
				// lets it through. Escape is swallowed under every format.
				e.Handled = true;
			}
		}

		private void txtCode_Leave(object sender, System.EventArgs e)
		{
			// Leaving always restores the stored background, which undoes the active color set on
			// Enter.
			txtCode.BackColor = m_BackColor;		// バックカラー
		}

		//** チェック

		// 入力Check
		private void txtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 入力された文字
			string sTxtStr = txtCode.Text;
			int iTxtLen = sTxtStr.Length;
			
			// 長さチェック
			if (m_bFixedLen && (iTxtLen != 0) && (m_MaxLength != iTxtLen)) {
				// The check applies only when fixed length is on and the box is not empty. It
				// compares against m_MaxLength, which stays 8 until TextMaxLength is assigned. For
				// example, with length 8, "1234" shows the message, while "12345678" or an empty
				// box passes.
				MessageBox.Show("文字数が誤っています。","",MessageBoxButtons.OK);
				// Cancelling keeps focus in the control and stops Validated, so ValidatedOn is not
				// raised for a rejected entry.
				e.Cancel = true;
			}
		}

		//** コード入力テキストボックスを認証した
		protected virtual void onValidatedOn() {
			// Invokes the delegates.
			if (ValidatedOn != null)
				ValidatedOn(this, null);
		}

		private void txtCode_Validated(object sender, System.EventArgs e)
		{
			onValidatedOn();
		}

		// テキスト入力
		public string code
		{
			get{
				return txtCode.Text;
			}
			set{
				txtCode.Text = value;
			}
		}

		// 年月日取得
		public System.DateTime GetDate
		{
			get{
				// Parses with Convert.ToDateTime under the current culture and throws
				// FormatException for text that is not a date; check DateChk first.
				return Convert.ToDateTime(txtCode.Text);
			}
		}
	
		// 年月日チェック
		public bool DateChk
		{
			get{
				try 
				{
					// Performs the same conversion as GetDate, but turns any exception into false.
					Convert.ToDateTime(txtCode.Text);
					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		// コードコントロールのテキストボックスの設定情報セット
		public void SetCtl(string FontName, 	// フォント名
						short FontSize, 		// フォントサイズ
						int iMaxLen, 			// 長さ
						bool bPassword, 		// パスワード入力
						bool bFixedLen, 		// 長さ固定
						short iFormatKbn)		// 形式区分
		{
			// The font changes only when a name is given and the size is positive; otherwise the
			// current font stays.
			if (!string.IsNullOrEmpty(FontName) && FontSize > 0) 
			{
				txtCode.Font= new System.Drawing.Font(FontName, FontSize);
			}

			// This can only turn masking on, using '*'. Passing false leaves any existing password
			// character in place.
			if (bPassword) 
			{
				TextPasswordChar = '*';
			}	

			// A non-positive length leaves both the text box limit and the fixed-length target
			// unchanged.
			if (iMaxLen > 0)
			{
				TextMaxLength = iMaxLen;
			}
	
			// Fixed length and format are always overwritten, so passing 0 as the format turns key
			// filtering off.
			TextFixedLen = bFixedLen;
			TextFormatKbn = iFormatKbn;
		}		

		// テキストボックスの色設定情報セット
		public void SetColor(System.Drawing.Color BackColor, 	// バックカラー
							System.Drawing.Color ActiveColor)	// アクティブカラー				
		{
			m_BackColor = BackColor;
			// The background takes effect at once, while the active color waits for the next
			// Enter.
			txtCode.BackColor = m_BackColor;
			m_ActiveColor = ActiveColor;
		}	

		// テキストボックスのフォント変更
		public void SetFont(string Name,		// フォント名
							short FontSize)		// フォントサイズ
		{
			// Unlike SetCtl, this makes no check on the name or size; the Font constructor throws
			// ArgumentException for a non-positive size.
			txtCode.Font = new System.Drawing.Font(Name, FontSize);
		}	
	}
}
