/*
 * Combines a caption, a text box holding a file path and a button that opens a file dialog, and
 * reports each new path to the owner through the ValidatedOn event. A path reaches the control in
 * three ways: typed into the box and copied into m_strFile on Validating, picked in the dialog, or
 * set by FileName, SetValue, SetCtl or SetFileNameCtl, the last three of which join a folder and a
 * file name. ReadKbn chooses between an open dialog, whose chosen file must open for reading, and
 * a save dialog. Path, Filter and DialogTitle are only stored and take effect when the button is
 * clicked. ValidatedOn is raised after typed input is validated and after a dialog choice, never
 * when a setter writes the path.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;


namespace CFileName
{
    public class CInFileName : UserControl
    {
        //**********************************************************************
        //**********************************************************************
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the path shown to the user; FileName reads it directly.
        /// </summary>
        private TextBox txtName;
        private Button btnFile;
        /// <summary>
        /// Width used by TextWidth, which also places the button from it; the designer lays out the
        /// box at 200 as well.
        /// </summary>
        private int m_Text_Width = 200;
        private int m_Text_Height = 20;
        /// <summary>
        /// Used by TextWidth to place the button. It starts at 45 while the designer button is 46
        /// wide, and the two agree only after ButtonWidth is set.
        /// </summary>
        private int m_Button_Width = 45;
        private int m_Button_Height = 20;
        private string m_Button_Title = "参照";
        private string m_strTitle = "";
        /// <summary>
        /// Initial folder for the dialog; an empty value leaves the dialog to pick its own folder.
        /// </summary>
        private string m_strPath = "C:";
        /// <summary>
        /// Last path taken from the dialog, from typing or from a setter, and the file name the
        /// dialog opens with. It can lag txtName.Text while the user is still typing.
        /// </summary>
        private string m_strFile = "";
        /// <summary>
        /// Dialog filter in the usual description|pattern form; an empty value leaves the dialog
        /// unfiltered.
        /// </summary>
        private string m_Filter = "CSVファイル|*.csv";
        private Boolean m_Enabled = true;
        /// <summary>
        /// true shows an open dialog, false a save dialog.
        /// </summary>
        private bool m_bRead = true;
        /// <summary>
        /// Background restored on Leave and applied at once by TextBackColor.
        /// </summary>
        private System.Drawing.Color m_BackColor = System.Drawing.Color.White;
        /// <summary>
        /// Background set on Enter.
        /// </summary>
        private System.Drawing.Color m_ActiveColor = System.Drawing.Color.White;
        private System.Windows.Forms.Label label1;


        //***************************************************************************
        /// <summary>
        //=================================///
        //=================================///
        //ValidatingOFF  update           //
        //=================================///
        /// </summary>
        //***************************************************************************
        /// <summary></summary>
        public event System.EventHandler ValidatedOn;


        //***************************************************************************
        /// <summary>    </summary>
        //***************************************************************************
        public CInFileName()
        {
            //***************************************************************************
            //VISUAL FORM
            InitializeComponent();
            //***************************************************************************
        }




        //***************************************************************************
        /// <summary>DISPOSE</summary>
        /// <param name="disposing">  </param>
        //***************************************************************************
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
        #region         MAPPING               
        //***************************************************************************
        /// <summary>
        /// REQUIRED FOR DESIGNER
        /// </summary>
        //***************************************************************************
        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtName.Location = new System.Drawing.Point(0, 28);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 22);
            this.txtName.TabIndex = 0;
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            // 
            // btnFile
            // 
            this.btnFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFile.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFile.Location = new System.Drawing.Point(153, 1);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(46, 25);
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "参照";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "ファイル名";
            // 
            // CInFileName
            // 
            this.AutoSize = true;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.txtName);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CInFileName";
            this.Size = new System.Drawing.Size(204, 53);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion       //MAPPING//
        //***************************************************************************
        /// <summary>
        /// [      *.*]       <p />
        /// [      *.csv]
        /// </summary>
        //***************************************************************************
        private void btnFile_Click(object sender, EventArgs e)
        {
            // Both dialogs are created on every click even though only one is shown; both are
            // disposed at the end.
            OpenFileDialog openDialog = new OpenFileDialog();
            SaveFileDialog saveDialog = new SaveFileDialog();
            try
            {

                if (m_bRead == true)
                {
                    // Each option is copied only when non-empty, so empty strings leave the
                    // dialog's defaults in place.
                    if (m_strPath.Length > 0)
                    {
                        openDialog.InitialDirectory = m_strPath;
                    }
                    if (m_Filter.Length > 0)
                    {
                        openDialog.Filter = m_Filter;
                    }
                    if (m_strFile.Length > 0)
                    {
                        // Prefilling with m_strFile offers again a path built by SetValue or one
                        // just typed and validated.
                        openDialog.FileName = m_strFile;
                    }
                    if (m_strTitle.Length > 0)
                    {
                        openDialog.Title = m_strTitle;
                    }

                    // In read mode the chosen file is opened once as a check, and that stream is
                    // closed again.
                    if (openDialog.ShowDialog() == DialogResult.OK)
                    {
                        //----- CHECK
                        Stream check = openDialog.OpenFile();
                        // A null stream leaves the text, the field and the event untouched.
                        if (check == null)
                        {
                            //NODATA
                        }
                        else
                        {
                            // A file that cannot be opened for reading makes OpenFile throw. The
                            // catch below then shows the message and the previous path stays.
                            check.Close();
                            // Setting Text in code does not run Validating or Validated, so the
                            // field is updated here and the event is raised by hand right after.
                            txtName.Text = openDialog.FileName;
                            m_strFile = openDialog.FileName;

                            //***************************************************************************
                            //Validatingevent
                            //***************************************************************************
                            onValidatedOn();

                        }

                    }
                }
                else
                {
                    // Save mode applies the same options, but this code neither opens nor creates
                    // the chosen file.
                    if (m_strPath.Length > 0)
                    {
                        saveDialog.InitialDirectory = m_strPath;
                    }
                    if (m_Filter.Length > 0)
                    {
                        saveDialog.Filter = m_Filter;
                    }
                    if (m_strFile.Length > 0)
                    {
                        saveDialog.FileName = m_strFile;
                    }
                    if (m_strTitle.Length > 0)
                    {
                        saveDialog.Title = m_strTitle;
                    }
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        txtName.Text = saveDialog.FileName;
                        m_strFile = saveDialog.FileName;

                        //***************************************************************************
                        //Validatingevent
                        //***************************************************************************
                        onValidatedOn();
                    }
                }


            }
            catch (Exception err)
            {
                // Any failure while setting up or showing either dialog, or while opening the
                // file, ends up here as a message box instead of reaching the form.
                MessageBox.Show(err.Message);
            }
            finally
            {
                openDialog.Dispose();
                saveDialog.Dispose();
            }

        }

        //***************************************************************************
        /// <summary>
        //==================================///
        //ENABLE                            //
        //==================================///
        /// </summary>
        //***************************************************************************
        private void txtName_Enter(object sender, EventArgs e)
        {
            //----- COLOR CHANGE
            txtName.BackColor = m_ActiveColor;
        }

        //***************************************************************************
        /// <summary>
        //================================///
        //VALIDATING                      //
        //================================///
        /// </summary>
        //***************************************************************************
        private void txtName_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the box with validation. The text is copied without checks
            // and the event is never cancelled, so any text, including an empty one, becomes
            // m_strFile.
            m_strFile = txtName.Text;
        }

        //***************************************************************************
        /// <summary>
        //================================///
        //VALIDATING                      //
        //================================///
        /// </summary>
        //***************************************************************************
        protected virtual void onValidatedOn()
        {
            //--- EVENT CALL-UP
            if (ValidatedOn != null)
            {
                // Handlers get this control as sender and null EventArgs, so they must read the
                // path from FileName and not from e. With no subscribers nothing happens.
                ValidatedOn(this, null);
            }
        }

        //***************************************************************************
        /// <summary>
        //==================================///
        //VALIDATING AFTER WITH REFLECTED  //
        //==================================///
        /// </summary>
        //***************************************************************************
        private void txtName_Validated(object sender, EventArgs e)
        {
            //--- CALL-OUT FOR OWN
            onValidatedOn();
        }

        //***************************************************************************
        /// <summary>
        //================///
        //ENABLESET       //
        //================///
        /// </summary>
        //***************************************************************************
        private void txtName_Leave(object sender, EventArgs e)
        {
            // Restores the normal background set by TextBackColor, undoing the active color
            // applied on Enter.
            txtName.BackColor = m_BackColor;
        }




        //***************************************************************************
        /// <summary>
        //===================///
        //FILE_NAME       //
        //===================///
        /// </summary>
        //***************************************************************************
        public String FileName
        {
            // Reads the text box, so typed text is returned even before it has been validated into
            // m_strFile.
            get { return txtName.Text; }
            // Writing the path here does not raise ValidatedOn.
            set { m_strFile = value;
                  txtName.Text = m_strFile;
                  }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //TEXT BOX WIDTH        //
        //===================///
        /// </summary>
        //***************************************************************************
        public Int32 TextWidth
        {
            get { return m_Text_Width; }
            set
            {
                m_Text_Width = value;
                txtName.Width = m_Text_Width;
                // Keeps the button flush with the right edge of the text box: width 200 with
                // ButtonWidth 45 puts the button's left edge at 155. Setting ButtonWidth later
                // does not move the button, so set it before TextWidth.
                btnFile.Left = m_Text_Width - this.ButtonWidth;
            }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //TEXT BOX HEIGHT        //
        //===================///
        /// </summary>
        //***************************************************************************
        public Int32 TextHeight
        {
            get { return m_Text_Height; }
            set
            {
                m_Text_Height = value;
                txtName.Height = m_Text_Height;
            }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //TEXT BOX Enabled        //
        //===================///
        /// </summary>
        //***************************************************************************
        public Boolean TextEnabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                // Only the text box is disabled. The button keeps working, and a dialog choice
                // still fills the box.
                txtName.Enabled = m_Enabled;
            }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //BUTTON WIDTH        //
        //===================///
        /// </summary>
        //***************************************************************************
        public Int32 ButtonWidth
        {
            get { return m_Button_Width; }
            set
            {
                m_Button_Width = value;
                // Resizes the button without moving it; TextWidth places it from this width.
                btnFile.Width = m_Button_Width;
            }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //BUTTON HEIGHT        //
        //===================///
        /// </summary>
        //***************************************************************************
        public Int32 ButtonHeight
        {
            get { return m_Button_Height; }
            set
            {
                m_Button_Height = value;
                btnFile.Height = m_Button_Height;
            }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //BUTTON TITLE        //
        //===================///
        /// </summary>
        //***************************************************************************
        public String ButtonTitle
        {
            // Reads the button's own text, so the designer caption is returned even if ButtonTitle
            // was never set.
            get { return btnFile.Text; }
            set
            {
                m_Button_Title = value;
                btnFile.Text = m_Button_Title;
            }
        }

        //***************************************************************************
        /// <summary>
        //=====================///
        //DIALOG－TITLE         //
        //=====================///
        /// </summary>
        //***************************************************************************
        public String DialogTitle
        {
            get { return m_strTitle; }
            set
            {
                // Stored only; it is used at the next button click when non-empty.
                m_strTitle = value;
            }
        }

        //***************************************************************************
        /// <summary>
        //=====================///
        //PATH DISPLAY          //
        //=====================///
        /// </summary>
        //***************************************************************************
        public String Path
        {
            get { return m_strPath; }
            set
            {
                // Stored only, and also overwritten by SetValue and the two setup methods.
                // Assigning it does not change FileName.
                m_strPath = value;
            }
        }

        //***************************************************************************
        /// <summary>
        //=============///
        //filter        //
        //=============///
        /// </summary>
        //***************************************************************************
        public String Filter
        {
            get { return m_Filter; }
            set
            {
                // The value must follow the dialog filter syntax. An invalid pattern makes the
                // Filter assignment in btnFile_Click throw ArgumentException, which is shown as a
                // message box.
                m_Filter = value;

            }
        }

        //***************************************************************************
        /// <summary>
        ///    TRUE : READ / FALSE : WRITE
        /// </summary>
        //***************************************************************************
        public Boolean ReadKbn
        {
            get { return m_bRead; }
            set
            {
                // Read at each click, so a change switches the dialog from the next click on.
                m_bRead = value;
            }
        }

        //***************************************************************************
        /// <summary>
        ///       COLOR
        /// </summary>
        //***************************************************************************
        public System.Drawing.Color TextBackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                // Applied immediately, even while the box has focus, and applied again on every
                // Leave.
                txtName.BackColor = value;
            }
        }

        //***************************************************************************
        /// <summary>
        ///       ACTIVE COLOR
        /// </summary>
        //***************************************************************************
        public System.Drawing.Color TextActiveColor
        {
            get { return m_ActiveColor; }
            set
            {
                // Not applied now; it takes effect on the next Enter.
                m_ActiveColor = value;
            }
        }

        //***************************************************************************
        /// <summary>
        ///   BUTTON  TRUE:VISIBLE FALSE:NOT VISIBLE
        /// </summary>
        //***************************************************************************
        public Boolean btnKbn
        {
            // Visible reports false when any parent is hidden, so the getter can return false even
            // after true was set.
            get { return btnFile.Visible; }
            set
            {
                // A disabled button is also skipped in tab order.
                btnFile.Visible = value;
                btnFile.Enabled = value;
            }
        }



        //***************************************************************************
        /// <summary>
        ///       VALUE SET
        /// </summary>
        //***************************************************************************
        public bool SetValue(string strPath, string strFile)
        {
            // Joins folder and file: strPath C:\data with strFile a.csv gives C:\data\a.csv. An
            // empty strFile gives an empty path whatever strPath is, and an empty strPath leaves
            // strFile as given.
            try
            {
                // m_strPath is replaced before any length is read. A null strFile, or a null
                // strPath with a non-empty strFile, then throws and returns false, with the folder
                // already changed and m_strFile empty.
                m_strPath = strPath;
                m_strFile = "";
                if (strFile.Length > 0)
                {
                    if (strPath.Length > 0)
                    {
                        m_strFile = strPath + "\\" + strFile;
                    }
                    else
                    {
                        m_strFile = strFile;
                    }
                }
                // The text box is written directly, so ValidatedOn is not raised.
                txtName.Text = m_strFile;
                return true;
            }
            catch
            {
                return false;
            }
        }



        //***************************************************************************
        /// <summary>
        //=======================///
        //      TEXT BOX SET     //
        //=======================///
        /// </summary>
        //***************************************************************************
        public void SetCtl(Int32 iWidth, Int32 iHeight, string FontName, Int16 FontSize, bool bButtunKbn
                            , string strTitle, string strPath, string strFile, string strFilter, bool bRead)
        {
            //----- FONT
            if ((FontName != null) && (FontName.Length > 0) && (FontSize > 0))
            {
                // Same guard as CCombo.SetCtl: the font changes only for a non-empty name and a
                // positive size, given in points.
                txtName.Font = new Font(FontName, FontSize);
            }

            //   BUTTON VISIBLE
            if (bButtunKbn == false)
            {
                // Same effect as setting btnKbn to false.
                btnFile.Visible = false;
                btnFile.Enabled = false;
            }
            else
            {
                btnFile.Visible = true;
                btnFile.Enabled = true;
            }
            // These go through properties that only store values; nothing here shows a dialog.
            this.DialogTitle = strTitle;
            this.Path = strPath;
            this.Filter = strFilter;
            this.ReadKbn = bRead;

            m_strFile = "";
            // Same joining as SetValue but without a catch. A null strFile, or a null strPath with
            // a non-empty strFile, throws to the caller after the earlier settings are already
            // applied.
            if (strFile.Length > 0)
            {
                if (strPath.Length > 0)
                {
                    m_strFile = strPath + "\\" + strFile;
                }
                else
                {
                    m_strFile = strFile;
                }
            }
            // Text set in code, so ValidatedOn is not raised.
            txtName.Text = m_strFile;
        }


        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void SetColor(System.Drawing.Color BackColor, System.Drawing.Color ActiveColor)
        {
            // Goes through the properties, so the normal color is applied at once while the active
            // color waits for the next Enter.
            this.TextBackColor = BackColor;
            this.TextActiveColor = ActiveColor;
        }


        //***************************************************************************
        /// <summary>
        //=======================///
        //      TEXT BOX SET     //
        //=======================///
        /// </summary>
        //***************************************************************************
        public void SetFileNameCtl(string strTitle, string strPath, string strFile,
              string strFilter, bool bRead)
        {
            //--------------
            //     set
            //--------------
            this.DialogTitle = strTitle;
            this.Path = strPath;
            this.Filter = strFilter;
            this.ReadKbn = bRead;

            //----- CONVERT WITH FULL PATH
            m_strFile = "";
            // Same joining and null behavior as SetCtl, without the font or button changes.
            if (strFile.Length > 0)
            {
                if (strPath.Length > 0)
                {
                    m_strFile = strPath + "\\" + strFile;
                }
                else
                {
                    m_strFile = strFile;
                }
            }

            //----- SET
            txtName.Text = m_strFile;

        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void SetFont(string Name, Int16 FontSize)
        {
            // Unlike SetCtl there is no guard, so the Font constructor throws ArgumentException
            // for a size that is not positive.
            txtName.Font = new Font(Name, FontSize);
        }
    }
}
