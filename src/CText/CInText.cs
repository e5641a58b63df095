/*
 * Wraps a single TextBox in a user control so a form can set its size, length limit, IME mode,
 * multiline behavior and colors in one place. Setters store the value in a field and push it to
 * the inner box, while most getters read the box back. Focus changes swap the box background
 * between the normal and active colors. In single-line mode Enter and Escape are swallowed, and
 * the box's Validated event is re-raised as ValidatedOn.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace CText
{
    /// <summary>
    /// 文字列コントロール
    /// </summary>
    public class CInText : System.Windows.Forms.UserControl
    {
        //---------------------------------------------------------
        // 宣言
        //---------------------------------------------------------
        public event System.EventHandler ValidatedOn;
        private int m_Text_Width = 180;
        private int m_Text_Height = 20;
        private int m_MaxLength = 256;
        private bool m_MultiLine;
        private ScrollBars m_ScrollBars;
        private System.Windows.Forms.TextBox text;
        private ImeMode m_ImeMode = ImeMode.Hiragana;
        private Color m_BackColor = Color.White;
        /// <summary>
        /// Starts equal to the normal background, so gaining focus shows no visible highlight until
        /// textActiveColor or SetColor gives a different color.
        /// </summary>
        private Color m_ActiveColor = Color.White;
        private System.ComponentModel.Container components;
        private bool m_AcceptsReturn;


        public CInText()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public string TextValue
        {
            set { text.Text = value; }
            get { return text.Text; }
        }
        /// <summary>
        /// These pass-through getters read the inner box, so they report what the box actually
        /// holds rather than the last value assigned.
        /// </summary>
        public int TextWidth
        {
            set { m_Text_Width = value; text.Width = m_Text_Width; }
            get { return text.Width; }
        }
        public int TextHeight
        {
            set { m_Text_Height = value; text.Height = m_Text_Height; }
            get { return text.Height; }
        }
        public Color textBackColor
        {
            // Applies at once, even while the box has focus; in that case the active color is
            // covered until the next Enter, and Leave paints this color again.
            set { m_BackColor = value; this.text.BackColor = m_BackColor; }
            get { return this.text.BackColor; }
        }
        public Color textActiveColor
        {
            // Only stored here: the new color appears the next time the box gains focus, because
            // text_Enter is what applies it.
            set { m_ActiveColor = value; }
            get { return m_ActiveColor; }
        }
        public int MaxLength
        {
            set { m_MaxLength = value; text.MaxLength = value; }
            get { return text.MaxLength; }
        }
        public ImeMode TextImeMode
        {
            set { m_ImeMode = value; text.ImeMode = value; }
            get { return text.ImeMode; }
        }
        public bool MultiLine
        {
            set { m_MultiLine = value; text.Multiline = value; }
            get { return text.Multiline; }
        }
        public ScrollBars ScrollBars
        {
            set { m_ScrollBars = value; text.ScrollBars = value; }
            get { return text.ScrollBars; }
        }
        #region  Component Designer 生成のコード 

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。 
        /// </summary>


        private void InitializeComponent()
        {
            this.text = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // text
            // 
            this.text.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.text.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.text.Location = new System.Drawing.Point(0, 0);
            this.text.Name = "text";
            this.text.Size = new System.Drawing.Size(180, 22);
            this.text.TabIndex = 0;
            this.text.Validated += new System.EventHandler(this.text_Validated);
            this.text.Leave += new System.EventHandler(this.text_Leave);
            this.text.KeyPress += new KeyPressEventHandler(this.text_KeyPress);
            this.text.Enter += new System.EventHandler(this.text_Enter);
            // 
            // CInText
            // 
            this.AutoSize = true;
            this.Controls.Add(this.text);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.Name = "CInText";
            this.Size = new System.Drawing.Size(184, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void text_Enter(object sender, System.EventArgs e)
        {
            text.BackColor = m_ActiveColor;
        }

        private void text_Leave(object sender, System.EventArgs e)
        {
            text.BackColor = m_BackColor;
        }
        /// <summary>
        /// 文字列
        /// </summary>
        public string strText
        {
            get
            {
                return text.Text;
            }
            set
            {
                text.Text = value;
            }
        }
        /// <summary>
        /// 文字列
        /// </summary>
        public string GetValue()
        {
            // Any exception while reading the text becomes an empty string, so this call hands
            // back a string instead of throwing.
            try
            {
                return text.Text;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 改行コードを表示する・しないの設定。
        /// </summary>
        public bool AcceptsReturn
        {
            set
            {
                m_AcceptsReturn = value;
                text.AcceptsReturn = m_AcceptsReturn;
            }
            get { return text.AcceptsReturn; }
        }
        /// <summary>
        /// 文字入力コントロールにフォントとサイズを設定して表示する。
        /// </summary>
        /// <param name="FontName">フォント名称。</param>
        /// <param name="FontSize">フォントサイズ。</param>
        public void SetCtl(string FontName, short FontSize, int iMaxLen, bool bKanjiKbn)
        {
            // The font is replaced only for a non-empty name and a positive size. For example,
            // SetCtl("", 12, 0, false) keeps the font and the length limit and only turns the IME
            // off.
            if (FontName != null && FontName.Length > 0 && FontSize > 0)
            {
                text.Font = new Font(FontName, FontSize);
            }
            // bKanjiKbn picks the IME mode, true for Hiragana and false for off, and the field is
            // kept in step with the box.
            if (bKanjiKbn)
            {
                this.text.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
                m_ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            }
            else
            {
                this.text.ImeMode = System.Windows.Forms.ImeMode.Off;
                m_ImeMode = System.Windows.Forms.ImeMode.Off;
            }
            // A zero or negative limit leaves the current maximum length alone; otherwise it goes
            // through MaxLength so the stored field follows.
            if (iMaxLen > 0)
            { this.MaxLength = iMaxLen; }
        }
        /// <summary>
        /// 色設定
        /// </summary>
        public void SetColor(Color BackColor, Color ActiveColor)
        {
            // Goes through the properties, so the normal color is painted now and the active color
            // waits for the next focus.
            textBackColor = BackColor;
            textActiveColor = ActiveColor;
        }
        /// <summary>
        /// フォント名称とサイズ設定
        /// </summary>
        /// <param name="Name">フォント名称。</param>
        /// <param name="FontSize">フォントサイズ。</param>
        public void SetFont(string Name, short FontSize)
        {
            text.Font = new Font(Name, FontSize);
        }
        protected virtual void onValidatedOn()
        {
            // Raised with null event args, so handlers must not use the EventArgs parameter.
            if (ValidatedOn != null)
            {
                //イベントの呼出
                ValidatedOn(this, null);
            }
        }
        private void text_Validated(object sender, System.EventArgs e)
        {
            onValidatedOn();
        }
        private void text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Multiline boxes keep every key, so Enter can still reach the box there.
            if (text.Multiline == true)
            {
                return;
            }
            // Character 13 is carriage return (Enter) and 27 is Escape; marking them handled keeps
            // the single-line box from processing them.
            if (e.KeyChar == 13 ||
            e.KeyChar == 27)
            {
                e.Handled = true;
            }
        }

    }
}
