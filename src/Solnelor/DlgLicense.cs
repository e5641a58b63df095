/*
 * Decides whether the application may run, using a license file in the database folder plus a
 * key-entry dialog. On load, the dialog checks the file. If it holds a registered line, the dialog
 * closes at once with Run set. If it does not, the dialog offers a 3-day evaluation counted from
 * the file's creation time. A valid 12-digit key is saved to settings, its first 9 digits are
 * written to the file, and UserKbn is set. The caller reads Run and UserKbn after the dialog
 * closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CCode;

namespace Solnelor
{
    public partial class DlgLicense : Form
    {
        /// <summary>
        /// Set true only when a valid license, evaluation use or a valid key lets the program
        /// continue.
        /// </summary>
        bool m_Run = false;
        /// <summary>
        /// True only after a key is accepted in this dialog; evaluation use leaves it false.
        /// </summary>
        bool m_UserKbn = false;
        public DlgLicense()
        {
            InitializeComponent();
        }
        public bool Run
        {
            get { return m_Run; }
        }
        public bool UserKbn
        {
            get { return m_UserKbn; }
        }
        public bool LisenseFileChk()
        {
            //-------------------------------
            //ライセンスファイル有りの判定
            //-------------------------------
            string lfile = Properties.Settings.Default.DbPath + "\\" + Properties.Settings.Default.LicenseFile;
            if (System.IO.File.Exists(lfile))
                return true;
            return false;
        }
        public bool LisenseChk()
        {
            //-------------------------------
            //ライセンスの判定
            //-------------------------------
            bool ret = false;
            string lfile = Properties.Settings.Default.DbPath + "\\" + Properties.Settings.Default.LicenseFile;
            if (LisenseFileChk())
            {
                StreamReader sr = new StreamReader(lfile, Encoding.GetEncoding("Shift_JIS"));
                string tmp;
                while ((tmp = sr.ReadLine()) != null)
                {
                    // A registered line is exactly 11 characters: the 9 key digits written by
                    // LisenseFileSet plus two random digits. The empty line written for evaluation
                    // never matches.
                    if (tmp.Length == 11)
                    {
                        ret = true;
                    }
                }
                sr.Close();
            }
            return ret;
        }
        public DateTime LisenseFileDateGet()
        {
            //-------------------------------
            //ライセンスファイルの日付を読む
            //-------------------------------
            string lfile = Properties.Settings.Default.DbPath + "\\" + Properties.Settings.Default.LicenseFile;
            // Fallback date returned when the file is missing or its creation time cannot be read.
            DateTime ret = new DateTime(2000,1,1);
            if (LisenseFileChk())
            {
                try
                {
                    ret = System.IO.File.GetCreationTime(lfile);
                }
                catch
                {
                    return ret;
                }
            }
            return ret;
        }
        public bool LisenseFileSet(string License)
        {
            //-------------------------------
            //ライセンスファイルの作成と日付の書き込み
            //-------------------------------
            string lfile = Properties.Settings.Default.DbPath + "\\" + Properties.Settings.Default.LicenseFile;
            Random rnd = new Random();
            // The random number is always 10 to 99, so both format strings below produce exactly
            // two digits and a 9-digit key yields the 11-character line LisenseChk looks for.
            int no = rnd.Next(10, 100);
            if (!(LisenseFileChk()))//ライセンスファイルなし
            {
                // With no key, an empty line is written. This creates the file so that its
                // creation time marks the start of the evaluation period.
                if (License.Length > 0)//ライセンスキーあり
                {
                    StreamWriter sw = new StreamWriter(lfile, true, Encoding.GetEncoding("Shift_JIS"));
                    sw.WriteLine(License + String.Format("{0:#0}", no));
                    sw.Close();
                }
                else//ライセンスキーなし
                {
                    StreamWriter sw = new StreamWriter(lfile, true, Encoding.GetEncoding("Shift_JIS"));
                    sw.WriteLine("");
                    sw.Close();
                }
            }
            else
            {
                // An existing file is overwritten rather than appended, so it holds only the new
                // key line.
                StreamWriter sw = new StreamWriter(lfile, false, Encoding.GetEncoding("Shift_JIS"));
                sw.WriteLine(License + String.Format("{0:00}", no));
                sw.Close();
            }
            return true;
        }

        private void DlgLicense_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                bool multi = false;
                // マルチテキストボックス
                if (ActiveControl is System.Windows.Forms.TextBox)
                    if (((System.Windows.Forms.TextBox)ActiveControl).Multiline == true)
                        multi = true;
                if (multi == false)
                {
                    // Enter moves focus forward and Shift+Enter moves it backward; Enter inside a
                    // multiline TextBox is left alone so it can insert a new line.
                    bool syncErrors = !(e.Modifiers == Keys.Shift);
                    SelectNextControl(ActiveControl, syncErrors, true, true, true);
                }
            }
        }

        private void DlgLicense_Load(object sender, EventArgs e)
        {
            int ld = 0;
            // With no file, the evaluation has not started yet, so the full 3 days are shown.
            if (!(LisenseFileChk()))
            {
                ld = 3;
                lblLicense.Text = String.Format("{0:0}" + "日間使用可能です。", ld);
                BtnEvaluation.Enabled = true;
                return;
            }
            if (LisenseChk())
            {
                m_Run = true;
                // A registered license closes the dialog during Load, so the user never sees it.
                Close();
                return;
            }
            DateTime lfd = LisenseFileDateGet();
            // Whole days since the file was created, truncated. For example, 2.5 days gives 2, and
            // the label shows 3 - 2 = 1 day left.
            ld = (int)(DateTime.Now - lfd).TotalDays;
            if (ld > 3)
            {
                BtnEvaluation.Enabled = false;
                lblLicense.Visible = false;
                lblLicense0.Visible = false;
            }
            else
            {
                lblLicense.Text = String.Format("{0:0}" + "日間使用可能です。", 3 - ld);
                BtnEvaluation.Enabled = true;
            }
        }

        private void BtnCancel_ButtonOn(object sender, EventArgs e)
        {
            m_Run = false;
            Close();
        }

        private void BtnOk_ButtonOn(object sender, EventArgs e)
        {
            if (CodLicense.code.Length == 0)
            {
                MessageBox.Show("ライセンスキーが入力されていません。");
                CodLicense.Focus();
                return;
            }
            else if (CodLicense.code.Length != 12)
            {
                MessageBox.Show("入力されたライセンスキーは登録されていません。");
                CodLicense.Focus();
                return;
            }
            string lk = CodLicense.code;
            int[] lka = new int[lk.Length];

            // Encoding.ASCII maps any non-ASCII character to '?', so such a key fails the digit
            // test below.
            byte[] bytes = Encoding.ASCII.GetBytes(lk);
            int imx = 0;
            for (int i = 0; i < lk.Length; i++)
                if (bytes[i] >= '0' && bytes[i] <= '9')
                {
                    lka[i] = Convert.ToInt16(lk.Substring(i, 1));
                }
                else
                {
                    MessageBox.Show("入力されたライセンスキーは登録されていません。");
                    CodLicense.Focus();
                    return;
                }
            // Counts the digits equal to the first digit, including the first one itself, so the
            // count is at least 1; digit 9 must equal this count.
            for (int i = 0; i < lk.Length; i++)
                if (lka[0] == lka[i]) imx++;
            if ( imx != lka[9])
            {
                MessageBox.Show("入力されたライセンスキーは登録されていません。");
                CodLicense.Focus();
                return;
            }
            // Adds the five two-digit numbers formed by digit pairs 0-1 through 8-9.
            int tst = lka[0] * 10 + lka[1]
                + (lka[2] * 10 + lka[3])
                + (lka[4] * 10 + lka[5])
                + (lka[6] * 10 + lka[7])
                + (lka[8] * 10 + lka[9]);
            // The last two digits must be the nines' complements of the sum's ones and tens
            // digits. For example, a sum of 137 gives e2 = 9 - 7 = 2 and e1 = 9 - 3 = 6, so digits
            // 10 and 11 must be 6 and 2.
            int e2 = 9 - (tst % 10);
            int e1 = 9 - (tst % 100 / 10);
            if (e2 != lka[11] || e1 != lka[10])
                {
                    MessageBox.Show("入力されたライセンスキーは登録されていません。");
                    CodLicense.Focus();
                    return;
                }
            Properties.Settings.Default.LKey = lk;
            Properties.Settings.Default.Save();
            // Only the first 9 digits are written, which together with two random digits gives the
            // 11-character line LisenseChk accepts.
            LisenseFileSet(lk.Substring(0, 9));
            m_Run = true;
            m_UserKbn = true;
            Close();
        }

        private void BtnEvaluation_ButtonOn(object sender, EventArgs e)
        {
            // The file is created only if it is missing, so repeated evaluation starts do not
            // reset the creation time that the day count uses.
            if (!LisenseFileChk()) LisenseFileSet("");
            m_Run = true;
            m_UserKbn = false;
            Close();
        }
    }
}
