/*
 * Wraps one ComboBox in a user control and pairs every display item with a code kept in m_list at
 * the same index. This lets a caller fill the list with names and codes, select by code and read
 * back the selected code. ComboSet, ComboCodeNameSet and ComboAdd each append to both the box and
 * m_list, and ComboClear empties both. The selection getters index m_list with box.SelectedIndex,
 * so the two lists must stay in step: adding or removing box items without touching m_list breaks
 * that lookup. Enter and Leave recolor the box, and the properties pass size, style and font
 * straight to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCombo
{
    public class CCombo : System.Windows.Forms.UserControl
    {
        //**********************************************************************
        //**********************************************************************
        //デザイナで使う変数
        private System.ComponentModel.IContainer components = null;        // 必要なデザイナ変数です。
        /// <summary>
        /// The only child control; every public member reads or writes it.
        /// </summary>
        private ComboBox box;

        /// <summary>
        /// Width remembered for ComboWidth's getter. It starts at 150 but reaches the box only when
        /// ComboWidth is set, so until then the designer width of 171 stays on screen.
        /// </summary>
        private int m_Text_Width = 150;
        private int m_Text_Height = 21;
        private ComboBoxStyle m_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        private System.Drawing.Color m_BackColor = System.Drawing.Color.White;
        /// <summary>
        /// Background given to the box on both Enter and Leave.
        /// </summary>
        private System.Drawing.Color m_ActiveColor = System.Drawing.Color.White;
        /// <summary>
        /// Codes parallel to box.Items: the code at index i belongs to the item at index i.
        /// ComboAdd stores strings, while ComboSet and ComboCodeNameSet store boxed ints, and the
        /// lookups and casts below depend on which kind was stored.
        /// </summary>
        private System.Collections.ArrayList m_list = new System.Collections.ArrayList();
        //***************************************************************************
        /// <summary>    </summary>
        //***************************************************************************
        public CCombo()
        {
            //***************************************************************************
            //VISUAL FORM
            InitializeComponent();
            //***************************************************************************
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //STYLE                 //
        //===================///
        /// </summary>
        //***************************************************************************
        public ComboBoxStyle DropDownStyle
        {
            // Reads the box itself, so the value reflects the style now in effect.
            get { return box.DropDownStyle; }
            set
            {
                m_DropDownStyle = value;
                box.DropDownStyle = value;
            }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //COMBOBOX WIDTH        //
        //===================///
        /// </summary>
        //***************************************************************************
        public Int32 ComboWidth
        {
            get { return m_Text_Width; }
            set
            {
                m_Text_Width = value;
                box.Width = m_Text_Width;
            }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //COMBOBOX HEIGHT        //
        //===================///
        /// </summary>
        //***************************************************************************
        public Int32 ComboHeight
        {
            // Returns the box's actual height, which the ComboBox may settle from its font and
            // style instead of the value last assigned.
            get { return box.Height; }
            set
            {
                m_Text_Height = value;
                box.Height = m_Text_Height;
            }
        }

        //***************************************************************************
        /// <summary>
        ///          ALL VALUE DISCHARGE
        /// </summary>
        //***************************************************************************
        private void CCombo_Load(object sender, EventArgs e)
        {
            // Runs once when the control loads; codes added before that stay with their items.
            if (box.Items.Count == 0)
            {
                m_list.Clear();
            }
        }

        //***************************************************************************
        /// <summary>
        //=================================///
        //=================================///
        /// COLOR		                /// ACTIVE
        //=================================///
        /// </summary>
        //***************************************************************************
        private void box_Enter(object sender, EventArgs e)
        {
            box.BackColor = m_ActiveColor;
        }

        //***************************************************************************
        /// <summary>
        //===============================///
        //=============================//
        //  COLOR   //
        //=============================///
        /// </summary>
        //***************************************************************************
        private void box_Leave(object sender, EventArgs e)
        {
            box.BackColor = m_ActiveColor;
        }



        //***************************************************************************
        /// <summary>
        //===================///
        //COMBO-BOX  SET.     //
        //===================///
        /// </summary>
        //***************************************************************************
        public void SetCtl(string FontName, Int16 FontSize)
        {
            //----- FONT
            if ((FontName != null) && (FontName.Length > 0) && (FontSize > 0))
            {
                // The font is replaced only when a name is given and the size is positive;
                // otherwise the designer font is kept. The size is in points.
                box.Font = new Font(FontName, FontSize);
            }
        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public Int32 ComboCount
        {
            // Counts display items; m_list has the same count as long as the two are kept in step.
            get { return box.Items.Count; }
        }


        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void ComboSelect(Int32 No)
        {
            // Selects by position. -1 clears the selection, and an index outside 0..ComboCount-1
            // makes the ComboBox throw ArgumentOutOfRangeException.
            box.SelectedIndex = No;
        }




        //***************************************************************************
        /// <summary>
        //===================///
        //選択の特定データを修正する            //
        //===================///
        /// </summary>
        //***************************************************************************
        public void ComboCodeSelect(String Code)
        {
            Int32 i = 0;
            // IndexOf compares with Equals, so a string code matches only entries that ComboAdd
            // stored as strings. Looking up "5" does not find an int 5 stored by ComboSet. When a
            // code appears more than once, the first match wins.
            i = m_list.IndexOf(Code);

            // An unknown code gives -1 and leaves the current selection as it is.
            if (i >= 0)
            {
                box.SelectedIndex = i;
            }
        }

        //***************************************************************************
        /// <summary>
        //===================///
        //コンボボックス    選択の特定データを修正する            //
        //===================///
        /// </summary>
        //***************************************************************************
        public void ComboCodeSelect(Int32 Code)
        {
            int l = -1;
            // The int is boxed and matches only the int entries from ComboSet or ComboCodeNameSet,
            // never the strings from ComboAdd.
            l = m_list.IndexOf(Code);
            if (l >= 0) { box.SelectedIndex = l; }
        }


        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void ComboClear()
        {
            // Both lists are cleared together to keep the indexes paired. The fill methods only
            // append, so call this first to replace the contents.
            box.Items.Clear();
            m_list.Clear();
        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void ComboBeginUpdate(Boolean sw)
        {
            // true suspends redrawing and false resumes it, so calls are meant to come in pairs
            // around a batch of ComboAdd calls.
            if (sw)
            {
                box.BeginUpdate();
            }
            else
            {
                box.EndUpdate();
            }
        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void ComboSet(System.Collections.ArrayList list)
        {
            // Names are gathered into one array so they can go into the box in a single AddRange
            // while drawing is suspended.
            string[] name = new string[list.Count];

            box.BeginUpdate();
            int i = 0;
            // Each element must be a CCodeTblList; any other type throws InvalidCastException from
            // the foreach cast.
            foreach (Solnelor.Struct.CCodeTblList t in list)
            {
                name[i] = t.Name;
                i += 1;
                // Codes are appended as boxed ints in the same order as the names. Read them back
                // with ComboSelectCodeIntGet or select with the int overload of ComboCodeSelect.
                m_list.Add(t.Id);
            }
            // Items go after any already present, matching the codes appended after the existing
            // ones in m_list.
            box.Items.AddRange(name);
            box.EndUpdate();
        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void ComboCodeNameSet(System.Collections.ArrayList list)
        {
            string[] name = new string[list.Count];

            box.BeginUpdate();
            int i = 0;
            foreach (Solnelor.Struct.CCodeTblList t in list)
            {
                // {0,8} right-aligns the id in eight characters so names line up in a fixed-width
                // font. Id 42 with name Red shows as six spaces, 42, a space, then Red. Ids longer
                // than eight characters are not cut.
                name[i] = string.Format("{0,8}", t.Id) + " " + t.Name;
                i += 1;
                m_list.Add(t.Id);
            }
            box.Items.AddRange(name);
            box.EndUpdate();
        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void ComboAdd(string Name, string Code)
        {

            // Adds one pair with the code stored as a string, which suits ComboCodeSelect(String)
            // and ComboSelectCodeGet.
            box.Items.Add(Name);
            m_list.Add(Code);

        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public string ComboSelectGet()
        {
            if (box.SelectedIndex >= 0)
            {
                // The box's Text is the selected item's display text, for example the padded id
                // plus name when the list was filled by ComboCodeNameSet.
                return box.Text;
            }
            else
            {
                // An empty string means nothing is selected.
                return "";
            }
        }



        //***************************************************************************
        /// <summary>
        //===================///
        //コンボボックス値の取得            //
        //===================///
        /// </summary>
        //***************************************************************************
        public string ComboSelectCodeGet()
        {
            if (box.SelectedIndex >= 0)
            {
                // The cast needs the code at that index to be a string, as ComboAdd stores it. An
                // int code from ComboSet throws InvalidCastException here.
                string code = (string)m_list[box.SelectedIndex];
                return code;
            }
            return "";
        }


        //***************************************************************************
        /// <summary>
        //===================///
        //コンボボックス値の取得            //
        //===================///
        /// </summary>
        //***************************************************************************
        public Int32 ComboSelectCodeIntGet()
        {
            if (box.SelectedIndex >= 0)
            {
                // The unboxing cast needs an int code, as stored by ComboSet or ComboCodeNameSet.
                // A string from ComboAdd throws InvalidCastException.
                Int32 code = (Int32)m_list[box.SelectedIndex];
                return code;
            }
            // -1 signals no selection, so it cannot be told apart from a real code of -1.
            return -1;
        }


        //***************************************************************************
        /// <summary>
        /// REQUIRED FOR DESIGNER
        /// </summary>
        //***************************************************************************
        private void InitializeComponent()
        {
            this.box = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // box
            // 
            this.box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.box.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.box.FormattingEnabled = true;
            this.box.Location = new System.Drawing.Point(0, 0);
            this.box.Name = "box";
            this.box.Size = new System.Drawing.Size(171, 23);
            this.box.TabIndex = 0;
            this.box.Leave += new System.EventHandler(this.box_Leave);
            this.box.Enter += new System.EventHandler(this.box_Enter);
            // 
            // CCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.box);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CCombo";
            this.Size = new System.Drawing.Size(175, 28);
            this.Load += new System.EventHandler(this.CCombo_Load);
            this.ResumeLayout(false);
        }

        //***************************************************************************
        /// <summary>DISPOSE</summary>
        /// <param name="disposing">  </param>
        //***************************************************************************
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose. base.Dispose then
            // disposes the child box along with the control.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
