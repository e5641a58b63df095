using System;
using System.Windows.Forms;

namespace Solnelor
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            //-------------------------------
            //ライセンスの判定
            //-------------------------------
            DlgLicense dlg = new DlgLicense();
            dlg.ShowDialog(this);
            if (!dlg.Run)
            {
                Close();
                return;
            }
            this.Text = this.Text + "  Ver." + Properties.Settings.Default.Ver;
            if (!dlg.UserKbn)
            {
                this.Text = this.Text + "  評価版";
            }
        }
    }
}
