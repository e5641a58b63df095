using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Solnelor.Tests
{
    /// <summary>
    /// The licence and patient search dialogs, built but not shown; the tests call the handlers
    /// that their Load and buttons raise, on paths that open no MessageBox.
    /// </summary>
    public class DlgTests
    {
        [Fact]
        public void License_OffersTheTrialForThreeDaysOnly()
        {
            Properties.Settings.Default.DbPath = Path.Combine(Path.GetTempPath(), "solnelor" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Properties.Settings.Default.DbPath);
            string file = Properties.Settings.Default.DbPath + "\\" + Properties.Settings.Default.LicenseFile;

            // No licence file: the trial is offered, and taking it writes the trial file.
            DlgLicense dlg = new DlgLicense();
            FrmMainTests.Call(dlg, "DlgLicense_Load");
            Assert.True(FrmMainTests.Ctl<CButtonJob.CButtonJob>(dlg, "BtnEvaluation").Enabled);
            Assert.Equal("3日間使用可能です。", FrmMainTests.Ctl<Label>(dlg, "lblLicense").Text);
            FrmMainTests.Call(dlg, "BtnEvaluation_ButtonOn");
            Assert.True(dlg.Run);
            Assert.False(dlg.UserKbn);
            Assert.True(File.Exists(file));

            // A trial file older than three days: no trial, and キャンセル does not start the program.
            File.SetLastWriteTime(file, DateTime.Now.AddDays(-4));
            DlgLicense old = new DlgLicense();
            FrmMainTests.Call(old, "DlgLicense_Load");
            Assert.False(FrmMainTests.Ctl<CButtonJob.CButtonJob>(old, "BtnEvaluation").Enabled);
            FrmMainTests.Call(old, "BtnCancel_ButtonOn");
            Assert.False(old.Run);
            File.Delete(file);
        }

        [Fact]
        public void Search_ListsTheNamesThatHoldTheTextAndGivesTheChosenPatient()
        {
            TestDb.Create();
            CDbTests.PatientInsert(12, "O'Neil 太郎");
            CDbTests.PatientInsert(3, "佐藤");
            CDbTests.PatientInsert(5, "O'Neil 次郎");
            DlgSearch dlg = new DlgSearch();

            FrmMainTests.Ctl<CText.CInText>(dlg, "TextName").TextValue = "O'Neil";
            FrmMainTests.Call(dlg, "BtnSearch_ButtonOn");

            ListBox list = FrmMainTests.Box(FrmMainTests.Ctl<CListBox.CListBox>(dlg, "ListMster"));
            Assert.Equal(new[] { "       5  O'Neil 次郎", "      12  O'Neil 太郎" }, list.Items.Cast<string>());
            list.SelectedIndex = 1;
            FrmMainTests.Call(dlg, "ListMster_BoxClickOn");
            Assert.Equal(12, dlg.MyId);
            Assert.Equal("O'Neil 太郎", dlg.MyName);
            Assert.Equal(new short[] { 1, 170, 60 }, new[] { dlg.MySex, dlg.MyHeight, dlg.MyWeight });
            Assert.Equal(new DateTime(1950, 4, 2), dlg.MyBirthDate);
        }
    }
}
