/*
 * Wraps a single ListBox in a UserControl and pairs each display string with an integer code.
 * ListAdd appends to both lists and boxClear empties both, so the selected row's index can be
 * looked up in the code list. ListSelectCodeIntGet does that lookup when a caller needs the code.
 * Focus changes swap the box background between the normal and active colors, and a click on the
 * box is re-raised as BoxClickOn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CListBox
{
    /// <summary>
    /// List box that keeps a parallel code list, m_list, beside the display items; index i in
    /// box.Items matches index i in m_list.
    /// </summary>
    public class CListBox : System.Windows.Forms.UserControl
    {
        //**********************************************************************
        //デザイナで使う変数
        private System.ComponentModel.IContainer components = null;        // 必要なデザイナ変数です。
        private ListBox box;

        /// <summary>
        /// Starts at 1 and is only stored and returned through ItemNo.
        /// </summary>
        private int m_ItemNo = 1;
        private int m_ItemNum = 1;
        /// <summary>
        /// Kept apart from box.BackColor so that box_Leave can restore it after box_Enter has
        /// painted the active color.
        /// </summary>
        private System.Drawing.Color m_BackColor = System.Drawing.Color.White;
        /// <summary>
        /// Defaults to the same white as the normal color, so focus causes no visible change unless
        /// a caller sets BoxActiveColor.
        /// </summary>
        private System.Drawing.Color m_ActiveColor = System.Drawing.Color.White;
        /// <summary>
        /// Holds boxed ints added by ListAdd, which is why the Int32 unboxing cast in
        /// ListSelectCodeIntGet succeeds.
        /// </summary>
        private System.Collections.ArrayList m_list = new System.Collections.ArrayList();

        public event EventHandler BoxClickOn;

        //***************************************************************************
        /// <summary>    </summary>
        //***************************************************************************
        public CListBox()
        {
            InitializeComponent();
        }

        //***************************************************************************
        /// <summary>LISTBOX WIDTH</summary>
        //***************************************************************************
        public Int32 BoxWidth
        {
            get { return box.Width; }
            set { box.Width = value; }
        }

        //***************************************************************************
        /// <summary>LISTBOX HEIGHT</summary>
        //***************************************************************************
        public Int32 BoxHeight
        {
            get { return box.Height; }
            set { box.Height = value; }
        }

        //***************************************************************************
        /// <summary>COLOR</summary>
        //***************************************************************************
        public System.Drawing.Color BoxBackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                // Changes the box immediately. If the box has focus, this overrides the active
                // color until the next Enter.
                box.BackColor = value;
            }
        }
        public System.Drawing.Color BoxActiveColor
        {
            get { return m_ActiveColor; }
            // Only stored here. The new color appears the next time the box gains focus.
            set { m_ActiveColor = value; }
        }

        //***************************************************************************
        /// <summary>項目番号・項目数</summary>
        //***************************************************************************
        public Int32 ItemNo
        {
            get { return m_ItemNo; }
            set { m_ItemNo = value; }
        }
        public Int32 ItemNum
        {
            get { return m_ItemNum; }
            set { m_ItemNum = value; }
        }

        //***************************************************************************
        /// <summary>選択モード</summary>
        //***************************************************************************
        public SelectionMode SelectMode
        {
            get { return box.SelectionMode; }
            set { box.SelectionMode = value; }
        }

        private void box_Enter(object sender, EventArgs e)
        {
            box.BackColor = m_ActiveColor;
        }

        private void box_Leave(object sender, EventArgs e)
        {
            box.BackColor = m_BackColor;
        }

        /// <summary>
        /// Raises BoxClickOn with null event args, so handlers must not read e.
        /// </summary>
        protected virtual void onBoxClickOn()
        {
            // The delegate is null when nothing has subscribed, and invoking it then would throw.
            if (BoxClickOn != null)
                BoxClickOn(this, null);
        }

        private void box_Click(object sender, EventArgs e)
        {
            // Handlers can call ListSelectCodeIntGet, which returns -1 if no row is selected.
            onBoxClickOn();
        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void boxClear()
        {
            // Both lists are cleared together. Clearing only one would misalign every later index
            // lookup.
            box.Items.Clear();
            m_list.Clear();
        }

        //***************************************************************************
        /// <summary>     </summary>
        //***************************************************************************
        public void ListAdd(int Code, string Name)
        {
            // Both lists append at the end, so the new row and its code share the same index.
            box.Items.Add(Name);
            m_list.Add(Code);
        }

        //***************************************************************************
        /// <summary>
        //リストボックス値の取得
        /// </summary>
        //***************************************************************************
        public Int32 ListSelectCodeIntGet()
        {
            // SelectedIndex is -1 when nothing is selected. In multi-select modes it gives only
            // the first selected row, so only that row's code is returned.
            if (box.SelectedIndex >= 0)
            {
                return (Int32)m_list[box.SelectedIndex];
            }
            // -1 is the "no selection" result, so a stored code of -1 cannot be told apart from no
            // selection.
            return -1;
        }

        //***************************************************************************
        /// <summary>
        /// REQUIRED FOR DESIGNER
        /// </summary>
        //***************************************************************************
        private void InitializeComponent()
        {
            this.box = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // box
            // 
            this.box.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.box.IntegralHeight = false;
            this.box.Location = new System.Drawing.Point(0, 0);
            this.box.Name = "box";
            this.box.Size = new System.Drawing.Size(150, 100);
            this.box.TabIndex = 0;
            this.box.Click += new System.EventHandler(this.box_Click);
            this.box.Leave += new System.EventHandler(this.box_Leave);
            this.box.Enter += new System.EventHandler(this.box_Enter);
            // 
            // CListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.box);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CListBox";
            this.Size = new System.Drawing.Size(154, 104);
            this.ResumeLayout(false);
        }

        //***************************************************************************
        /// <summary>DISPOSE</summary>
        /// <param name="disposing">  </param>
        //***************************************************************************
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null here. The inner
            // ListBox is released through the Controls collection by base.Dispose.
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
