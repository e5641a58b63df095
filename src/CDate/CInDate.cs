/*
 * A date-entry user control that wraps one DateTimePicker and keeps its own copy of the chosen
 * date in m_date. That copy is refreshed when the picker validates, or when the date is set
 * through daDate or Setyymmdd, and callers read it back through daDate or Getyymmdd. Focus changes
 * swap the picker's background between the active and normal colours. After the picker validates,
 * the control raises ValidatedOn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CDate
{
    // 日付入力ユーザコントロール
    public partial class CInDate : UserControl
    {
        public CInDate()
        {
            InitializeComponent();
            // Seed the stored date from the picker's initial value, so daDate returns a valid date
            // before any validation has run.
            m_date = date.Value;
        }

        #region "プロパティ"
        //日付
        public int DateWidth
        {
            get
            {
                return date.Width;
            }
            set
            {
                m_Date_Width = value;
                date.Width = m_Date_Width;
            }
        }
        public int DateHeight
        {
            get
            {
                return date.Height;
            }
            set
            {
                m_Date_Height = value;
                date.Height = m_Date_Height;
            }
        }
        public DateTimePickerFormat FormatKbn 
        {
            get
            {
                return date.Format;
            }
            set
            {
                m_FormatKbn = value;
                date.Format = value;
            }
        }
        public string CustomFormat
        {
            get
            {
                return date.CustomFormat;
            }
            set
            {
                m_CustomFormat = value;
                date.CustomFormat = value;
                // A format string of two or more characters switches the picker to Custom, so the
                // string takes effect without also setting FormatKbn.
                if (value.Length > 1)
                {
                    date.Format = DateTimePickerFormat.Custom;
                }
            }
        }
        //BackColor      
        public Color dateBackColor
        {
			get
			{
				return m_BackColor;
			}
			set
            {
				m_BackColor = value;
                date.BackColor = value;
			}
		}
        //ActiveColor      
        public Color dateActiveColor 
        {
			get
			{
				return m_ActiveColor;
			}
			set
            {
				// Only stored here; date_Enter applies it when the picker gains focus.
				m_ActiveColor = value;
			}
		}
        public event EventHandler ValidatedOn;
        #endregion

        #region "変数"
        /// <summary>
        /// The committed date, separate from date.Value, which can change while the user is still
        /// editing.
        /// </summary>
        DateTime m_date;
        int m_Date_Width = 120;
        int m_Date_Height = 20;
        Color m_BackColor = Color.White;
        Color m_ActiveColor = Color.White;
        DateTimePickerFormat m_FormatKbn = DateTimePickerFormat.Long; 
        string m_CustomFormat = "yyyy/MM/dd"; 
        #endregion

        #region "コントロールイベント"
        //日付コントロール取得時背景色変更
        private void date_Enter(object sender, EventArgs e)
        {
            date.BackColor = m_ActiveColor;
        }
        //日付コントロールvalidate
        private void date_Validating(object sender, CancelEventArgs e)
        {
            // Copy the picker's value when it validates, so daDate reflects the date the user
            // committed rather than one still being edited.
            m_date = date.Value;
            return;
        }
        //日付コントロールvalidated
        protected virtual void onValidatedOn()
        {
            // Raised with null event args, so handlers must not rely on e.
            if (ValidatedOn != null)
                ValidatedOn(this, null);
        }
        private void date_Validated(object sender, EventArgs e)
        {
            onValidatedOn();
        }

        //日付コントロールlost時背景色変更
        private void date_Leave(object sender, EventArgs e)
        {
            date.BackColor = m_BackColor;
        }
        #endregion

        #region "public 関数"
        /// <summary>
        /// Ignores the call when the name is empty or the size is not positive, leaving the current
        /// font unchanged.
        /// </summary>
        public void SetCtl(string FontName, short FontSize)
        {
			if (!string.IsNullOrEmpty(FontName) && FontSize > 0)
            {
                date.Font = new System.Drawing.Font(FontName, FontSize);
            }
        }
        //コントロール色
        public void SetColor(Color BackColor,Color ActiveColor) 
        {
			dateBackColor = BackColor;
			dateActiveColor = ActiveColor;
		}
        //コントロール動的フォント設定
        public void SetFont(string Name, short FontSize) {
			date.Font = new System.Drawing.Font(Name, FontSize);
		}

        //データセット
        public DateTime daDate
        {
            get
			{
				return m_date;
			}
			set
			{
                // Values earlier than the picker's MinDate (1900/01/01 from the designer) are
                // silently ignored, so both the picker and the stored date stay unchanged.
                if (date.MinDate <= value)
				{
                    date.Value = value;
					m_date = value;
				}
			}
		}
        //データセット
        public void Setyymmdd(short yy, short mm, short dd)
        {
            // DateTime throws on an impossible date such as month 13 or February 30, before the
            // picker or the stored date is touched.
            DateTime tmp = new DateTime(yy, mm, dd, 0, 0, 0);
            date.Value = tmp;
            m_date = tmp;
		}

        //データ取得
        public bool Getyymmdd(ref int iyy, ref int imm, ref int idd)
        {
            // The out values come from the stored date, not the picker, so an edit that has not
            // yet validated is not returned.
            bool chk = true;
            try
            {
                iyy = m_date.Year;
                imm = m_date.Month;
                idd = m_date.Day;
            }
            catch
            {
                chk = false;
            }
            return chk;
        }

        #endregion

        private void date_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) and Esc (27) are marked handled so the picker does not act on them.
            if (e.KeyChar == 13
             || e.KeyChar == 27)	// Esc
                e.Handled = true;
        }
    }
}
