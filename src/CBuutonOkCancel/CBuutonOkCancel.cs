/*
 * A user control that pairs the two designer-built buttons and turns their clicks into its own
 * OkButtonOn and CancelButtonOn events. The title, size and colour properties write through to the
 * buttons and read back from them, so the buttons' state is what callers see; the m_ fields only
 * keep the last value set. A click runs the private handler, which calls the protected virtual
 * raiser, which fires the event only when it has subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CBuutonOkCancel
{
    public partial class CBuutonOKCancel : System.Windows.Forms.UserControl
    {
        private int m_Button_Width = 20;
        private int m_Button_Height = 20;
        private string m_OK_Title = "実行";
        private string m_Cancel_Title = "キャンセル";
        private System.Drawing.Color m_BackColor = System.Drawing.SystemColors.Control;
        /// <summary>
        /// Raised with this control as sender and a null EventArgs, so handlers must not read e.
        /// </summary>
        public event System.EventHandler OkButtonOn;
        public event System.EventHandler CancelButtonOn;
        public CBuutonOKCancel()
        {
            this.InitializeComponent();
        }

        public string OkTitle
        {
            get
            {
                return this.buttonOk.Text;
            }
            set
            {
                m_OK_Title = value;
                buttonOk.Text = m_OK_Title;
            }
        }

        public string CancelTitle
        {
            get
            {
                return this.buttonCancel.Text;
            }
            set
            {
                m_Cancel_Title = value;
                buttonCancel.Text = m_Cancel_Title;
            }
        }

        /// <summary>
        /// Sets both buttons to the same width without moving either one; the getter reports only
        /// the OK button's width.
        /// </summary>
        public int ButtonWidth
        {
            get
            {
                return this.buttonOk.Width;
            }
            set
            {
                m_Button_Width = value;
                buttonOk.Width = m_Button_Width;
                buttonCancel.Width = m_Button_Width;
            }
        }
        public int ButtonHeight
        {
            get
            {
                return this.buttonOk.Height;
            }
            set
            {
                m_Button_Height = value;
                buttonOk.Height = m_Button_Height;
                buttonCancel.Height = m_Button_Height;
            }
        }

        /// <summary>
        /// Colours both buttons, not the control itself; the getter reads the OK button.
        /// </summary>
        public System.Drawing.Color BarckColor
        {
            get
            {
                return this.buttonOk.BackColor;
            }
            set
            {
                m_BackColor = value;
                buttonOk.BackColor = value;
                buttonCancel.BackColor = value;
            }
        }
        /// <summary>
        /// Gives each button its own new regular font of FontSize points in the named family.
        /// </summary>
        public void  SetFont(string Name, short FontSize)
        {
            this.buttonOk.Font = new System.Drawing.Font(Name, FontSize);
            this.buttonCancel.Font = new System.Drawing.Font(Name, FontSize);
        }


        /// <summary>
        /// A subclass can override this to act on the click before, or instead of, raising
        /// OkButtonOn.
        /// </summary>
        protected virtual void onOkButtonOn()
        {
            if (this.OkButtonOn != null)
            {
                this.OkButtonOn(this, null);
            }
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.onOkButtonOn();
        }

        protected virtual void onCancelButtonOn()
        {
            if (this.CancelButtonOn != null)
            {
                this.CancelButtonOn(this, null);
            }
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.onCancelButtonOn();
        }

    }
}
