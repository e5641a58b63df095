/*
 * Wraps one Button in a user control so a form can set its size, caption, colour and font through
 * this control and react to its clicks. Each property setter stores the value and copies it to the
 * inner button at once. A click on the button is passed on as the ButtonOn event, with this
 * control as the sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CButtonJob
{
    /// <summary>
    /// ボタンコントロール
    /// </summary>
    public class CButtonJob : System.Windows.Forms.UserControl
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button;

        public CButtonJob()
        {
            InitializeComponent();
        }

        #region variable

        /// <summary>
        /// Start values that match the size and caption the designer gives the button.
        /// </summary>
        private int m_Button_Width = 85;
        private int m_Button_Height = 30;
        private string m_Button_Title = "検索";
        private Color m_BackColor = SystemColors.Control;

        #endregion

        #region プロパティ

        public string ButtonTitle
        {
            get { return m_Button_Title; }
            // The caption is copied to the button at once, so the field and the button stay in
            // step.
            set { m_Button_Title = value; button.Text = m_Button_Title; }
        }
        public int ButtonWidth
        {
            get { return m_Button_Width; }
            set { m_Button_Width = value; button.Width = m_Button_Width; }
        }

        public int ButtonHeight
        {
            get { return m_Button_Height; }
            set { m_Button_Height = value; button.Height = m_Button_Height; }
        }

        public Color ButtonBackColor
        {
            // Reads from the button rather than the field, so it reports the colour the button
            // really shows.
            get { return button.BackColor; }
            set { m_BackColor = value; button.BackColor = value; }
        }
        #endregion

        #region event

        public event EventHandler ButtonOn;

        protected virtual void onButtonOn()
        {
            // With no subscriber the click is dropped; handlers get this control as sender and
            // null in place of event data.
            if (ButtonOn != null)
                ButtonOn(this, null);
        }


        #endregion

        #region クリック

        /// <summary>
        /// ボタン
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            onButtonOn();
        }
        #endregion

        #region Method

        /// <summary>
        /// ボタンのフォント・背景色・表示文字列の設定
        /// </summary>
        public void SetTextCtl(string FontName, short FontSize, Color BackColor, string strText)
        {
            // The font is changed only for a non-empty name and a positive size; otherwise the
            // current font stays, and the colour and caption are still applied.
            if (!string.IsNullOrEmpty(FontName) && FontSize > 0)
            {
                button.Font = new Font(FontName, FontSize);
            }

            // Goes through the properties so both the stored field and the inner button are
            // updated.
            ButtonBackColor = BackColor;
            ButtonTitle = strText;
        }

        /// <summary>
        /// ボタンのフォントの設定
        /// </summary>
        public void SetFont(string Name, short FontSize)
        {
            // Unlike SetTextCtl, this does not check the name or size before building the font.
            button.Font = new Font(Name, FontSize);
        }

        #endregion

        #region Designer Generated Code

        /// <summary> 使用されているリソースをすべてクリーンアップします。 </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button.Location = new System.Drawing.Point(0, 0);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(85, 30);
            this.button.TabIndex = 0;
            this.button.Text = "検索";
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // CButtonJob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button);
            this.Name = "CButtonJob";
            this.Size = new System.Drawing.Size(88, 33);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
