namespace Solnelor
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.NumPatientId = new CNumber.CInNumber();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtPatientName = new CText.CInText();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbSex = new CCombo.CCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.DatBirthDate = new CDate.CInDate();
            this.label5 = new System.Windows.Forms.Label();
            this.NumHeight = new CNumber.CInNumber();
            this.label6 = new System.Windows.Forms.Label();
            this.NumWeight = new CNumber.CInNumber();
            this.label7 = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblBmi = new System.Windows.Forms.Label();
            this.BtnSearch = new CButtonJob.CButtonJob();
            this.BtnPatientSave = new CButtonJob.CButtonJob();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabInspection = new System.Windows.Forms.TabPage();
            this.tabGraph = new System.Windows.Forms.TabPage();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.tabSetting = new System.Windows.Forms.TabPage();
            this.FilCsv = new CFileName.CInFileName();
            this.BtnCsvRead = new CButtonJob.CButtonJob();
            this.label9 = new System.Windows.Forms.Label();
            this.LstCsv = new CListBox.CListBox();
            this.BtnImport = new CButtonJob.CButtonJob();
            this.label10 = new System.Windows.Forms.Label();
            this.CmbFacility = new CCombo.CCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.CmbDepartment = new CCombo.CCombo();
            this.label12 = new System.Windows.Forms.Label();
            this.CmbDoctor = new CCombo.CCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.DatReception = new CDate.CInDate();
            this.label14 = new System.Windows.Forms.Label();
            this.CodSn = new CCode.CInCode();
            this.label15 = new System.Windows.Forms.Label();
            this.TxtComment = new CText.CInText();
            this.label16 = new System.Windows.Forms.Label();
            this.LstInspection = new CListBox.CListBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.BtnUpdate = new CButtonJob.CButtonJob();
            this.BtnDelete = new CButtonJob.CButtonJob();
            this.GrpData = new Solnelor.CGraphData();
            this.BtnMaskCancel = new CButtonJob.CButtonJob();
            this.label23 = new System.Windows.Forms.Label();
            this.TimRengStart = new CTime.CInTime();
            this.label24 = new System.Windows.Forms.Label();
            this.TimRengEnd = new CTime.CInTime();
            this.GrpRenge = new CGraphRenge.CGraphRenge();
            this.label25 = new System.Windows.Forms.Label();
            this.NumReportStandard = new CNumber.CInNumber();
            this.label26 = new System.Windows.Forms.Label();
            this.NumKotei = new CNumber.CInNumber();
            this.label27 = new System.Windows.Forms.Label();
            this.NumSpO2Min = new CNumber.CInNumber();
            this.label28 = new System.Windows.Forms.Label();
            this.NumSpO2Max = new CNumber.CInNumber();
            this.label29 = new System.Windows.Forms.Label();
            this.NumPulseMin = new CNumber.CInNumber();
            this.label30 = new System.Windows.Forms.Label();
            this.NumPulseMax = new CNumber.CInNumber();
            this.label31 = new System.Windows.Forms.Label();
            this.NumTimeInterval = new CNumber.CInNumber();
            this.label32 = new System.Windows.Forms.Label();
            this.TxtSpO2Comment = new CText.CInText();
            this.label33 = new System.Windows.Forms.Label();
            this.TxtPulseComment = new CText.CInText();
            this.BtnAnalysis = new CButtonJob.CButtonJob();
            this.lblResultPatient = new System.Windows.Forms.Label();
            this.lblResultTime = new System.Windows.Forms.Label();
            this.lblResultStat = new System.Windows.Forms.Label();
            this.lblResultBand = new System.Windows.Forms.Label();
            this.GrpHstSpO2 = new CGraphHst.CGraphHst();
            this.GrpHstPulse = new CGraphHst.CGraphHst();
            this.GrpBand = new Solnelor.CGraphBand();
            this.lblBand0 = new System.Windows.Forms.Label();
            this.lblBand1 = new System.Windows.Forms.Label();
            this.lblBand2 = new System.Windows.Forms.Label();
            this.lblBand3 = new System.Windows.Forms.Label();
            this.lblBand4 = new System.Windows.Forms.Label();
            this.GrpListSpO2 = new CGraphLine.CGraphList();
            this.GrpListPulse = new CGraphLine.CGraphList();
            this.label20 = new System.Windows.Forms.Label();
            this.NumStanderdType = new CNumber.CInNumber();
            this.label21 = new System.Windows.Forms.Label();
            this.NumStandard = new CNumber.CInNumber();
            this.label22 = new System.Windows.Forms.Label();
            this.NumStandard1 = new CNumber.CInNumber();
            this.BtnSetting = new CBuutonOkCancel.CBuutonOKCancel();
            this.tabMain.SuspendLayout();
            this.tabInspection.SuspendLayout();
            this.tabGraph.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.tabSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "患者ID";
            // 
            // NumPatientId
            // 
            this.NumPatientId.AutoSize = true;
            this.NumPatientId.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumPatientId.FormatKbn = ((short)(0));
            this.NumPatientId.Keta = ((short)(0));
            this.NumPatientId.Location = new System.Drawing.Point(64, 11);
            this.NumPatientId.MaxData = 99999999D;
            this.NumPatientId.MaxLength = 20;
            this.NumPatientId.MinData = 0D;
            this.NumPatientId.Name = "NumPatientId";
            this.NumPatientId.Size = new System.Drawing.Size(103, 25);
            this.NumPatientId.TabIndex = 1;
            this.NumPatientId.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumPatientId.TextBackColor = System.Drawing.Color.White;
            this.NumPatientId.TextHeight = 22;
            this.NumPatientId.TextWidth = 100;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(184, 16);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "患者名";
            // 
            // TxtPatientName
            // 
            this.TxtPatientName.AutoSize = true;
            this.TxtPatientName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtPatientName.Location = new System.Drawing.Point(236, 11);
            this.TxtPatientName.MaxLength = 50;
            this.TxtPatientName.MultiLine = false;
            this.TxtPatientName.Name = "TxtPatientName";
            this.TxtPatientName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtPatientName.Size = new System.Drawing.Size(184, 25);
            this.TxtPatientName.strText = "";
            this.TxtPatientName.TabIndex = 3;
            this.TxtPatientName.textActiveColor = System.Drawing.Color.LightYellow;
            this.TxtPatientName.textBackColor = System.Drawing.Color.White;
            this.TxtPatientName.TextHeight = 22;
            this.TxtPatientName.TextImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TxtPatientName.TextValue = "";
            this.TxtPatientName.TextWidth = 180;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(436, 16);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "性別";
            // 
            // CmbSex
            // 
            this.CmbSex.ComboHeight = 23;
            this.CmbSex.ComboWidth = 60;
            this.CmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSex.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmbSex.Location = new System.Drawing.Point(476, 11);
            this.CmbSex.Name = "CmbSex";
            this.CmbSex.Size = new System.Drawing.Size(64, 28);
            this.CmbSex.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(560, 16);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "生年月日";
            // 
            // DatBirthDate
            // 
            this.DatBirthDate.AutoSize = true;
            this.DatBirthDate.CustomFormat = "yyyy/MM/dd";
            this.DatBirthDate.dateActiveColor = System.Drawing.Color.LightYellow;
            this.DatBirthDate.dateBackColor = System.Drawing.Color.White;
            this.DatBirthDate.DateHeight = 22;
            this.DatBirthDate.DateWidth = 123;
            this.DatBirthDate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DatBirthDate.FormatKbn = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DatBirthDate.Location = new System.Drawing.Point(624, 11);
            this.DatBirthDate.Name = "DatBirthDate";
            this.DatBirthDate.Size = new System.Drawing.Size(126, 25);
            this.DatBirthDate.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(12, 50);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "身長";
            // 
            // NumHeight
            // 
            this.NumHeight.AutoSize = true;
            this.NumHeight.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumHeight.FormatKbn = ((short)(0));
            this.NumHeight.Keta = ((short)(0));
            this.NumHeight.Location = new System.Drawing.Point(64, 45);
            this.NumHeight.MaxData = 300D;
            this.NumHeight.MaxLength = 20;
            this.NumHeight.MinData = 0D;
            this.NumHeight.Name = "NumHeight";
            this.NumHeight.Size = new System.Drawing.Size(63, 25);
            this.NumHeight.TabIndex = 9;
            this.NumHeight.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumHeight.TextBackColor = System.Drawing.Color.White;
            this.NumHeight.TextHeight = 22;
            this.NumHeight.TextWidth = 60;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(184, 50);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "体重";
            // 
            // NumWeight
            // 
            this.NumWeight.AutoSize = true;
            this.NumWeight.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumWeight.FormatKbn = ((short)(0));
            this.NumWeight.Keta = ((short)(0));
            this.NumWeight.Location = new System.Drawing.Point(236, 45);
            this.NumWeight.MaxData = 300D;
            this.NumWeight.MaxLength = 20;
            this.NumWeight.MinData = 0D;
            this.NumWeight.Name = "NumWeight";
            this.NumWeight.Size = new System.Drawing.Size(63, 25);
            this.NumWeight.TabIndex = 11;
            this.NumWeight.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumWeight.TextBackColor = System.Drawing.Color.White;
            this.NumWeight.TextHeight = 22;
            this.NumWeight.TextWidth = 60;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(316, 50);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "年齢";
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAge.Location = new System.Drawing.Point(356, 50);
            this.lblAge.Name = "lblAge";
            this.lblAge.TabIndex = 13;
            this.lblAge.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(436, 50);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "BMI";
            // 
            // lblBmi
            // 
            this.lblBmi.AutoSize = true;
            this.lblBmi.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBmi.Location = new System.Drawing.Point(476, 50);
            this.lblBmi.Name = "lblBmi";
            this.lblBmi.TabIndex = 15;
            this.lblBmi.Text = "";
            // 
            // BtnSearch
            // 
            this.BtnSearch.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnSearch.ButtonHeight = 30;
            this.BtnSearch.ButtonTitle = "患者検索";
            this.BtnSearch.ButtonWidth = 85;
            this.BtnSearch.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnSearch.Location = new System.Drawing.Point(790, 10);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(88, 33);
            this.BtnSearch.TabIndex = 16;
            this.BtnSearch.ButtonOn += new System.EventHandler(this.BtnSearch_ButtonOn);
            // 
            // BtnPatientSave
            // 
            this.BtnPatientSave.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnPatientSave.ButtonHeight = 30;
            this.BtnPatientSave.ButtonTitle = "患者登録";
            this.BtnPatientSave.ButtonWidth = 85;
            this.BtnPatientSave.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnPatientSave.Location = new System.Drawing.Point(885, 10);
            this.BtnPatientSave.Name = "BtnPatientSave";
            this.BtnPatientSave.Size = new System.Drawing.Size(88, 33);
            this.BtnPatientSave.TabIndex = 17;
            this.BtnPatientSave.ButtonOn += new System.EventHandler(this.BtnPatientSave_ButtonOn);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabInspection);
            this.tabMain.Controls.Add(this.tabGraph);
            this.tabMain.Controls.Add(this.tabReport);
            this.tabMain.Controls.Add(this.tabSetting);
            this.tabMain.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabMain.Location = new System.Drawing.Point(8, 80);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1084, 690);
            this.tabMain.TabIndex = 18;
            // 
            // tabInspection
            // 
            this.tabInspection.Controls.Add(this.BtnDelete);
            this.tabInspection.Controls.Add(this.BtnUpdate);
            this.tabInspection.Controls.Add(this.lblEnd);
            this.tabInspection.Controls.Add(this.label19);
            this.tabInspection.Controls.Add(this.lblStart);
            this.tabInspection.Controls.Add(this.label18);
            this.tabInspection.Controls.Add(this.lblModel);
            this.tabInspection.Controls.Add(this.label17);
            this.tabInspection.Controls.Add(this.LstInspection);
            this.tabInspection.Controls.Add(this.label16);
            this.tabInspection.Controls.Add(this.TxtComment);
            this.tabInspection.Controls.Add(this.label15);
            this.tabInspection.Controls.Add(this.CodSn);
            this.tabInspection.Controls.Add(this.label14);
            this.tabInspection.Controls.Add(this.DatReception);
            this.tabInspection.Controls.Add(this.label13);
            this.tabInspection.Controls.Add(this.CmbDoctor);
            this.tabInspection.Controls.Add(this.label12);
            this.tabInspection.Controls.Add(this.CmbDepartment);
            this.tabInspection.Controls.Add(this.label11);
            this.tabInspection.Controls.Add(this.CmbFacility);
            this.tabInspection.Controls.Add(this.label10);
            this.tabInspection.Controls.Add(this.BtnImport);
            this.tabInspection.Controls.Add(this.LstCsv);
            this.tabInspection.Controls.Add(this.label9);
            this.tabInspection.Controls.Add(this.BtnCsvRead);
            this.tabInspection.Controls.Add(this.FilCsv);
            this.tabInspection.Location = new System.Drawing.Point(4, 22);
            this.tabInspection.Name = "tabInspection";
            this.tabInspection.Padding = new System.Windows.Forms.Padding(3);
            this.tabInspection.Size = new System.Drawing.Size(1076, 664);
            this.tabInspection.TabIndex = 0;
            this.tabInspection.Text = "検査";
            this.tabInspection.UseVisualStyleBackColor = true;
            // 
            // tabGraph
            // 
            this.tabGraph.Controls.Add(this.GrpRenge);
            this.tabGraph.Controls.Add(this.TimRengEnd);
            this.tabGraph.Controls.Add(this.label24);
            this.tabGraph.Controls.Add(this.TimRengStart);
            this.tabGraph.Controls.Add(this.label23);
            this.tabGraph.Controls.Add(this.BtnMaskCancel);
            this.tabGraph.Controls.Add(this.GrpData);
            this.tabGraph.Location = new System.Drawing.Point(4, 22);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraph.Size = new System.Drawing.Size(1076, 664);
            this.tabGraph.TabIndex = 1;
            this.tabGraph.Text = "グラフ";
            this.tabGraph.UseVisualStyleBackColor = true;
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.GrpListPulse);
            this.tabReport.Controls.Add(this.GrpListSpO2);
            this.tabReport.Controls.Add(this.lblBand4);
            this.tabReport.Controls.Add(this.lblBand3);
            this.tabReport.Controls.Add(this.lblBand2);
            this.tabReport.Controls.Add(this.lblBand1);
            this.tabReport.Controls.Add(this.lblBand0);
            this.tabReport.Controls.Add(this.GrpBand);
            this.tabReport.Controls.Add(this.GrpHstPulse);
            this.tabReport.Controls.Add(this.GrpHstSpO2);
            this.tabReport.Controls.Add(this.lblResultBand);
            this.tabReport.Controls.Add(this.lblResultStat);
            this.tabReport.Controls.Add(this.lblResultTime);
            this.tabReport.Controls.Add(this.lblResultPatient);
            this.tabReport.Controls.Add(this.BtnAnalysis);
            this.tabReport.Controls.Add(this.TxtPulseComment);
            this.tabReport.Controls.Add(this.label33);
            this.tabReport.Controls.Add(this.TxtSpO2Comment);
            this.tabReport.Controls.Add(this.label32);
            this.tabReport.Controls.Add(this.NumTimeInterval);
            this.tabReport.Controls.Add(this.label31);
            this.tabReport.Controls.Add(this.NumPulseMax);
            this.tabReport.Controls.Add(this.label30);
            this.tabReport.Controls.Add(this.NumPulseMin);
            this.tabReport.Controls.Add(this.label29);
            this.tabReport.Controls.Add(this.NumSpO2Max);
            this.tabReport.Controls.Add(this.label28);
            this.tabReport.Controls.Add(this.NumSpO2Min);
            this.tabReport.Controls.Add(this.label27);
            this.tabReport.Controls.Add(this.NumKotei);
            this.tabReport.Controls.Add(this.label26);
            this.tabReport.Controls.Add(this.NumReportStandard);
            this.tabReport.Controls.Add(this.label25);
            this.tabReport.Location = new System.Drawing.Point(4, 22);
            this.tabReport.Name = "tabReport";
            this.tabReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabReport.Size = new System.Drawing.Size(1076, 664);
            this.tabReport.TabIndex = 2;
            this.tabReport.Text = "レポート";
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.BtnSetting);
            this.tabSetting.Controls.Add(this.NumStandard1);
            this.tabSetting.Controls.Add(this.label22);
            this.tabSetting.Controls.Add(this.NumStandard);
            this.tabSetting.Controls.Add(this.label21);
            this.tabSetting.Controls.Add(this.NumStanderdType);
            this.tabSetting.Controls.Add(this.label20);
            this.tabSetting.Location = new System.Drawing.Point(4, 22);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetting.Size = new System.Drawing.Size(1076, 664);
            this.tabSetting.TabIndex = 3;
            this.tabSetting.Text = "設定";
            this.tabSetting.UseVisualStyleBackColor = true;
            // 
            // FilCsv
            // 
            this.FilCsv.AutoSize = true;
            this.FilCsv.btnKbn = true;
            this.FilCsv.ButtonHeight = 25;
            this.FilCsv.ButtonTitle = "参照";
            this.FilCsv.ButtonWidth = 46;
            this.FilCsv.DialogTitle = "CSVファイル";
            this.FilCsv.FileName = "";
            this.FilCsv.Filter = "CSVファイル|*.csv";
            this.FilCsv.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FilCsv.Location = new System.Drawing.Point(10, 6);
            this.FilCsv.Name = "FilCsv";
            this.FilCsv.Path = "";
            this.FilCsv.ReadKbn = true;
            this.FilCsv.Size = new System.Drawing.Size(404, 53);
            this.FilCsv.TabIndex = 0;
            this.FilCsv.TextActiveColor = System.Drawing.Color.LightYellow;
            this.FilCsv.TextBackColor = System.Drawing.Color.White;
            this.FilCsv.TextEnabled = true;
            this.FilCsv.TextHeight = 22;
            this.FilCsv.TextWidth = 400;
            // 
            // BtnCsvRead
            // 
            this.BtnCsvRead.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnCsvRead.ButtonHeight = 30;
            this.BtnCsvRead.ButtonTitle = "読込";
            this.BtnCsvRead.ButtonWidth = 85;
            this.BtnCsvRead.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnCsvRead.Location = new System.Drawing.Point(424, 30);
            this.BtnCsvRead.Name = "BtnCsvRead";
            this.BtnCsvRead.Size = new System.Drawing.Size(88, 33);
            this.BtnCsvRead.TabIndex = 1;
            this.BtnCsvRead.ButtonOn += new System.EventHandler(this.BtnCsvRead_ButtonOn);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(10, 70);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            this.label9.Text = "計測データ（未取込）";
            // 
            // LstCsv
            // 
            this.LstCsv.AutoScroll = true;
            this.LstCsv.AutoSize = true;
            this.LstCsv.BoxActiveColor = System.Drawing.Color.White;
            this.LstCsv.BoxBackColor = System.Drawing.Color.White;
            this.LstCsv.BoxHeight = 140;
            this.LstCsv.BoxWidth = 400;
            this.LstCsv.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LstCsv.ItemNo = 1;
            this.LstCsv.ItemNum = 2;
            this.LstCsv.Location = new System.Drawing.Point(10, 88);
            this.LstCsv.Name = "LstCsv";
            this.LstCsv.SelectMode = System.Windows.Forms.SelectionMode.One;
            this.LstCsv.Size = new System.Drawing.Size(404, 144);
            this.LstCsv.TabIndex = 3;
            // 
            // BtnImport
            // 
            this.BtnImport.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnImport.ButtonHeight = 30;
            this.BtnImport.ButtonTitle = "取込";
            this.BtnImport.ButtonWidth = 85;
            this.BtnImport.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnImport.Location = new System.Drawing.Point(424, 88);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(88, 33);
            this.BtnImport.TabIndex = 4;
            this.BtnImport.ButtonOn += new System.EventHandler(this.BtnImport_ButtonOn);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(10, 250);
            this.label10.Name = "label10";
            this.label10.TabIndex = 5;
            this.label10.Text = "施設";
            // 
            // CmbFacility
            // 
            this.CmbFacility.ComboHeight = 23;
            this.CmbFacility.ComboWidth = 220;
            this.CmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFacility.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmbFacility.Location = new System.Drawing.Point(90, 245);
            this.CmbFacility.Name = "CmbFacility";
            this.CmbFacility.Size = new System.Drawing.Size(224, 28);
            this.CmbFacility.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(10, 284);
            this.label11.Name = "label11";
            this.label11.TabIndex = 7;
            this.label11.Text = "診療科";
            // 
            // CmbDepartment
            // 
            this.CmbDepartment.ComboHeight = 23;
            this.CmbDepartment.ComboWidth = 220;
            this.CmbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDepartment.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmbDepartment.Location = new System.Drawing.Point(90, 279);
            this.CmbDepartment.Name = "CmbDepartment";
            this.CmbDepartment.Size = new System.Drawing.Size(224, 28);
            this.CmbDepartment.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(10, 318);
            this.label12.Name = "label12";
            this.label12.TabIndex = 9;
            this.label12.Text = "主治医";
            // 
            // CmbDoctor
            // 
            this.CmbDoctor.ComboHeight = 23;
            this.CmbDoctor.ComboWidth = 220;
            this.CmbDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDoctor.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmbDoctor.Location = new System.Drawing.Point(90, 313);
            this.CmbDoctor.Name = "CmbDoctor";
            this.CmbDoctor.Size = new System.Drawing.Size(224, 28);
            this.CmbDoctor.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(10, 352);
            this.label13.Name = "label13";
            this.label13.TabIndex = 11;
            this.label13.Text = "受付日";
            // 
            // DatReception
            // 
            this.DatReception.AutoSize = true;
            this.DatReception.CustomFormat = "yyyy/MM/dd";
            this.DatReception.dateActiveColor = System.Drawing.Color.LightYellow;
            this.DatReception.dateBackColor = System.Drawing.Color.White;
            this.DatReception.DateHeight = 22;
            this.DatReception.DateWidth = 123;
            this.DatReception.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DatReception.FormatKbn = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DatReception.Location = new System.Drawing.Point(90, 347);
            this.DatReception.Name = "DatReception";
            this.DatReception.Size = new System.Drawing.Size(126, 25);
            this.DatReception.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(10, 386);
            this.label14.Name = "label14";
            this.label14.TabIndex = 13;
            this.label14.Text = "製造番号";
            // 
            // CodSn
            // 
            this.CodSn.AutoSize = true;
            this.CodSn.code = "";
            this.CodSn.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CodSn.Location = new System.Drawing.Point(90, 381);
            this.CodSn.Name = "CodSn";
            this.CodSn.Size = new System.Drawing.Size(163, 25);
            this.CodSn.TabIndex = 14;
            this.CodSn.TextActiveColor = System.Drawing.Color.LightYellow;
            this.CodSn.TextBackColor = System.Drawing.Color.White;
            this.CodSn.TextFixedLen = false;
            this.CodSn.TextFormatKbn = ((short)(1));
            this.CodSn.TextHeight = 22;
            this.CodSn.TextMaxLength = 20;
            this.CodSn.TextPasswordChar = '\0';
            this.CodSn.TextWidth = 160;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(10, 420);
            this.label15.Name = "label15";
            this.label15.TabIndex = 15;
            this.label15.Text = "コメント";
            // 
            // TxtComment
            // 
            this.TxtComment.AutoSize = true;
            this.TxtComment.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtComment.Location = new System.Drawing.Point(90, 415);
            this.TxtComment.MaxLength = 255;
            this.TxtComment.MultiLine = true;
            this.TxtComment.Name = "TxtComment";
            this.TxtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtComment.Size = new System.Drawing.Size(324, 69);
            this.TxtComment.strText = "";
            this.TxtComment.TabIndex = 16;
            this.TxtComment.textActiveColor = System.Drawing.Color.LightYellow;
            this.TxtComment.textBackColor = System.Drawing.Color.White;
            this.TxtComment.TextHeight = 66;
            this.TxtComment.TextImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TxtComment.TextValue = "";
            this.TxtComment.TextWidth = 320;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.Location = new System.Drawing.Point(540, 10);
            this.label16.Name = "label16";
            this.label16.TabIndex = 17;
            this.label16.Text = "検査一覧";
            // 
            // LstInspection
            // 
            this.LstInspection.AutoScroll = true;
            this.LstInspection.AutoSize = true;
            this.LstInspection.BoxActiveColor = System.Drawing.Color.White;
            this.LstInspection.BoxBackColor = System.Drawing.Color.White;
            this.LstInspection.BoxHeight = 300;
            this.LstInspection.BoxWidth = 320;
            this.LstInspection.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LstInspection.ItemNo = 1;
            this.LstInspection.ItemNum = 2;
            this.LstInspection.Location = new System.Drawing.Point(540, 28);
            this.LstInspection.Name = "LstInspection";
            this.LstInspection.SelectMode = System.Windows.Forms.SelectionMode.One;
            this.LstInspection.Size = new System.Drawing.Size(324, 304);
            this.LstInspection.TabIndex = 18;
            this.LstInspection.BoxClickOn += new System.EventHandler(this.LstInspection_BoxClickOn);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(540, 345);
            this.label17.Name = "label17";
            this.label17.TabIndex = 19;
            this.label17.Text = "機種";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblModel.Location = new System.Drawing.Point(600, 345);
            this.lblModel.Name = "lblModel";
            this.lblModel.TabIndex = 20;
            this.lblModel.Text = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(540, 370);
            this.label18.Name = "label18";
            this.label18.TabIndex = 21;
            this.label18.Text = "開始";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStart.Location = new System.Drawing.Point(600, 370);
            this.lblStart.Name = "lblStart";
            this.lblStart.TabIndex = 22;
            this.lblStart.Text = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.Location = new System.Drawing.Point(540, 395);
            this.label19.Name = "label19";
            this.label19.TabIndex = 23;
            this.label19.Text = "終了";
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEnd.Location = new System.Drawing.Point(600, 395);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.TabIndex = 24;
            this.lblEnd.Text = "";
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnUpdate.ButtonHeight = 30;
            this.BtnUpdate.ButtonTitle = "更新";
            this.BtnUpdate.ButtonWidth = 85;
            this.BtnUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnUpdate.Location = new System.Drawing.Point(540, 425);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new System.Drawing.Size(88, 33);
            this.BtnUpdate.TabIndex = 25;
            this.BtnUpdate.ButtonOn += new System.EventHandler(this.BtnUpdate_ButtonOn);
            // 
            // BtnDelete
            // 
            this.BtnDelete.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnDelete.ButtonHeight = 30;
            this.BtnDelete.ButtonTitle = "削除";
            this.BtnDelete.ButtonWidth = 85;
            this.BtnDelete.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnDelete.Location = new System.Drawing.Point(635, 425);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(88, 33);
            this.BtnDelete.TabIndex = 26;
            this.BtnDelete.ButtonOn += new System.EventHandler(this.BtnDelete_ButtonOn);
            // 
            // GrpData
            // 
            this.GrpData.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GrpData.Location = new System.Drawing.Point(8, 8);
            this.GrpData.Name = "GrpData";
            this.GrpData.Size = new System.Drawing.Size(1056, 360);
            this.GrpData.TabIndex = 0;
            this.GrpData.BtomMargin = 40;
            this.GrpData.XTitleLine = 2;
            this.GrpData.StartMaskOn += new System.EventHandler(this.GrpData_StartMaskOn);
            // 
            // BtnMaskCancel
            // 
            this.BtnMaskCancel.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnMaskCancel.ButtonHeight = 30;
            this.BtnMaskCancel.ButtonTitle = "マスク取消";
            this.BtnMaskCancel.ButtonWidth = 85;
            this.BtnMaskCancel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnMaskCancel.Location = new System.Drawing.Point(8, 374);
            this.BtnMaskCancel.Name = "BtnMaskCancel";
            this.BtnMaskCancel.Size = new System.Drawing.Size(88, 33);
            this.BtnMaskCancel.TabIndex = 1;
            this.BtnMaskCancel.ButtonOn += new System.EventHandler(this.BtnMaskCancel_ButtonOn);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label23.Location = new System.Drawing.Point(130, 384);
            this.label23.Name = "label23";
            this.label23.TabIndex = 2;
            this.label23.Text = "解析範囲";
            // 
            // TimRengStart
            // 
            this.TimRengStart.AutoSize = true;
            this.TimRengStart.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TimRengStart.Format = "HH:mm:ss";
            this.TimRengStart.Location = new System.Drawing.Point(200, 379);
            this.TimRengStart.Name = "TimRengStart";
            this.TimRengStart.Size = new System.Drawing.Size(93, 25);
            this.TimRengStart.TabIndex = 3;
            this.TimRengStart.TextActiveColor = System.Drawing.Color.LightYellow;
            this.TimRengStart.TextBackColor = System.Drawing.Color.White;
            this.TimRengStart.TimeHeight = 22;
            this.TimRengStart.TimeWidth = 90;
            this.TimRengStart.ValidatedOn += new System.EventHandler(this.TimRengStart_ValidatedOn);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label24.Location = new System.Drawing.Point(300, 384);
            this.label24.Name = "label24";
            this.label24.TabIndex = 4;
            this.label24.Text = "～";
            // 
            // TimRengEnd
            // 
            this.TimRengEnd.AutoSize = true;
            this.TimRengEnd.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TimRengEnd.Format = "HH:mm:ss";
            this.TimRengEnd.Location = new System.Drawing.Point(320, 379);
            this.TimRengEnd.Name = "TimRengEnd";
            this.TimRengEnd.Size = new System.Drawing.Size(93, 25);
            this.TimRengEnd.TabIndex = 5;
            this.TimRengEnd.TextActiveColor = System.Drawing.Color.LightYellow;
            this.TimRengEnd.TextBackColor = System.Drawing.Color.White;
            this.TimRengEnd.TimeHeight = 22;
            this.TimRengEnd.TimeWidth = 90;
            this.TimRengEnd.ValidatedOn += new System.EventHandler(this.TimRengEnd_ValidatedOn);
            // 
            // GrpRenge
            // 
            this.GrpRenge.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GrpRenge.Location = new System.Drawing.Point(8, 414);
            this.GrpRenge.Name = "GrpRenge";
            this.GrpRenge.Size = new System.Drawing.Size(1056, 240);
            this.GrpRenge.TabIndex = 6;
            this.GrpRenge.XTitleLine = 1;
            this.GrpRenge.StartRengOn += new System.EventHandler(this.GrpRenge_StartRengOn);
            this.GrpRenge.EndRengOn += new System.EventHandler(this.GrpRenge_EndRengOn);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label25.Location = new System.Drawing.Point(8, 14);
            this.label25.Name = "label25";
            this.label25.TabIndex = 0;
            this.label25.Text = "基準低SpO2";
            // 
            // NumReportStandard
            // 
            this.NumReportStandard.AutoSize = true;
            this.NumReportStandard.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumReportStandard.FormatKbn = ((short)(0));
            this.NumReportStandard.Keta = ((short)(0));
            this.NumReportStandard.Location = new System.Drawing.Point(110, 9);
            this.NumReportStandard.MaxData = 100D;
            this.NumReportStandard.MaxLength = 20;
            this.NumReportStandard.MinData = 0D;
            this.NumReportStandard.Name = "NumReportStandard";
            this.NumReportStandard.Size = new System.Drawing.Size(63, 25);
            this.NumReportStandard.TabIndex = 1;
            this.NumReportStandard.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumReportStandard.TextBackColor = System.Drawing.Color.White;
            this.NumReportStandard.TextHeight = 22;
            this.NumReportStandard.TextWidth = 60;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.Location = new System.Drawing.Point(8, 44);
            this.label26.Name = "label26";
            this.label26.TabIndex = 2;
            this.label26.Text = "低下持続";
            // 
            // NumKotei
            // 
            this.NumKotei.AutoSize = true;
            this.NumKotei.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumKotei.FormatKbn = ((short)(0));
            this.NumKotei.Keta = ((short)(0));
            this.NumKotei.Location = new System.Drawing.Point(110, 39);
            this.NumKotei.MaxData = 100D;
            this.NumKotei.MaxLength = 20;
            this.NumKotei.MinData = 0D;
            this.NumKotei.Name = "NumKotei";
            this.NumKotei.Size = new System.Drawing.Size(63, 25);
            this.NumKotei.TabIndex = 3;
            this.NumKotei.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumKotei.TextBackColor = System.Drawing.Color.White;
            this.NumKotei.TextHeight = 22;
            this.NumKotei.TextWidth = 60;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.Location = new System.Drawing.Point(8, 74);
            this.label27.Name = "label27";
            this.label27.TabIndex = 4;
            this.label27.Text = "SpO2スケール";
            // 
            // NumSpO2Min
            // 
            this.NumSpO2Min.AutoSize = true;
            this.NumSpO2Min.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumSpO2Min.FormatKbn = ((short)(0));
            this.NumSpO2Min.Keta = ((short)(0));
            this.NumSpO2Min.Location = new System.Drawing.Point(110, 69);
            this.NumSpO2Min.MaxData = 300D;
            this.NumSpO2Min.MaxLength = 20;
            this.NumSpO2Min.MinData = 0D;
            this.NumSpO2Min.Name = "NumSpO2Min";
            this.NumSpO2Min.Size = new System.Drawing.Size(53, 25);
            this.NumSpO2Min.TabIndex = 5;
            this.NumSpO2Min.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumSpO2Min.TextBackColor = System.Drawing.Color.White;
            this.NumSpO2Min.TextHeight = 22;
            this.NumSpO2Min.TextWidth = 50;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label28.Location = new System.Drawing.Point(166, 74);
            this.label28.Name = "label28";
            this.label28.TabIndex = 6;
            this.label28.Text = "～";
            // 
            // NumSpO2Max
            // 
            this.NumSpO2Max.AutoSize = true;
            this.NumSpO2Max.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumSpO2Max.FormatKbn = ((short)(0));
            this.NumSpO2Max.Keta = ((short)(0));
            this.NumSpO2Max.Location = new System.Drawing.Point(184, 69);
            this.NumSpO2Max.MaxData = 300D;
            this.NumSpO2Max.MaxLength = 20;
            this.NumSpO2Max.MinData = 0D;
            this.NumSpO2Max.Name = "NumSpO2Max";
            this.NumSpO2Max.Size = new System.Drawing.Size(53, 25);
            this.NumSpO2Max.TabIndex = 7;
            this.NumSpO2Max.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumSpO2Max.TextBackColor = System.Drawing.Color.White;
            this.NumSpO2Max.TextHeight = 22;
            this.NumSpO2Max.TextWidth = 50;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label29.Location = new System.Drawing.Point(8, 104);
            this.label29.Name = "label29";
            this.label29.TabIndex = 8;
            this.label29.Text = "脈拍スケール";
            // 
            // NumPulseMin
            // 
            this.NumPulseMin.AutoSize = true;
            this.NumPulseMin.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumPulseMin.FormatKbn = ((short)(0));
            this.NumPulseMin.Keta = ((short)(0));
            this.NumPulseMin.Location = new System.Drawing.Point(110, 99);
            this.NumPulseMin.MaxData = 300D;
            this.NumPulseMin.MaxLength = 20;
            this.NumPulseMin.MinData = 0D;
            this.NumPulseMin.Name = "NumPulseMin";
            this.NumPulseMin.Size = new System.Drawing.Size(53, 25);
            this.NumPulseMin.TabIndex = 9;
            this.NumPulseMin.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumPulseMin.TextBackColor = System.Drawing.Color.White;
            this.NumPulseMin.TextHeight = 22;
            this.NumPulseMin.TextWidth = 50;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label30.Location = new System.Drawing.Point(166, 104);
            this.label30.Name = "label30";
            this.label30.TabIndex = 10;
            this.label30.Text = "～";
            // 
            // NumPulseMax
            // 
            this.NumPulseMax.AutoSize = true;
            this.NumPulseMax.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumPulseMax.FormatKbn = ((short)(0));
            this.NumPulseMax.Keta = ((short)(0));
            this.NumPulseMax.Location = new System.Drawing.Point(184, 99);
            this.NumPulseMax.MaxData = 300D;
            this.NumPulseMax.MaxLength = 20;
            this.NumPulseMax.MinData = 0D;
            this.NumPulseMax.Name = "NumPulseMax";
            this.NumPulseMax.Size = new System.Drawing.Size(53, 25);
            this.NumPulseMax.TabIndex = 11;
            this.NumPulseMax.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumPulseMax.TextBackColor = System.Drawing.Color.White;
            this.NumPulseMax.TextHeight = 22;
            this.NumPulseMax.TextWidth = 50;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(8, 134);
            this.label31.Name = "label31";
            this.label31.TabIndex = 12;
            this.label31.Text = "時間間隔";
            // 
            // NumTimeInterval
            // 
            this.NumTimeInterval.AutoSize = true;
            this.NumTimeInterval.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumTimeInterval.FormatKbn = ((short)(0));
            this.NumTimeInterval.Keta = ((short)(0));
            this.NumTimeInterval.Location = new System.Drawing.Point(110, 129);
            this.NumTimeInterval.MaxData = 99999D;
            this.NumTimeInterval.MaxLength = 20;
            this.NumTimeInterval.MinData = 0D;
            this.NumTimeInterval.Name = "NumTimeInterval";
            this.NumTimeInterval.Size = new System.Drawing.Size(63, 25);
            this.NumTimeInterval.TabIndex = 13;
            this.NumTimeInterval.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumTimeInterval.TextBackColor = System.Drawing.Color.White;
            this.NumTimeInterval.TextHeight = 22;
            this.NumTimeInterval.TextWidth = 60;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label32.Location = new System.Drawing.Point(8, 164);
            this.label32.Name = "label32";
            this.label32.TabIndex = 14;
            this.label32.Text = "SpO2コメント";
            // 
            // TxtSpO2Comment
            // 
            this.TxtSpO2Comment.AutoSize = true;
            this.TxtSpO2Comment.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtSpO2Comment.Location = new System.Drawing.Point(8, 182);
            this.TxtSpO2Comment.MaxLength = 255;
            this.TxtSpO2Comment.MultiLine = true;
            this.TxtSpO2Comment.Name = "TxtSpO2Comment";
            this.TxtSpO2Comment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtSpO2Comment.Size = new System.Drawing.Size(234, 63);
            this.TxtSpO2Comment.strText = "";
            this.TxtSpO2Comment.TabIndex = 15;
            this.TxtSpO2Comment.textActiveColor = System.Drawing.Color.LightYellow;
            this.TxtSpO2Comment.textBackColor = System.Drawing.Color.White;
            this.TxtSpO2Comment.TextHeight = 60;
            this.TxtSpO2Comment.TextImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TxtSpO2Comment.TextValue = "";
            this.TxtSpO2Comment.TextWidth = 230;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label33.Location = new System.Drawing.Point(8, 252);
            this.label33.Name = "label33";
            this.label33.TabIndex = 16;
            this.label33.Text = "脈拍コメント";
            // 
            // TxtPulseComment
            // 
            this.TxtPulseComment.AutoSize = true;
            this.TxtPulseComment.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtPulseComment.Location = new System.Drawing.Point(8, 270);
            this.TxtPulseComment.MaxLength = 255;
            this.TxtPulseComment.MultiLine = true;
            this.TxtPulseComment.Name = "TxtPulseComment";
            this.TxtPulseComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtPulseComment.Size = new System.Drawing.Size(234, 63);
            this.TxtPulseComment.strText = "";
            this.TxtPulseComment.TabIndex = 17;
            this.TxtPulseComment.textActiveColor = System.Drawing.Color.LightYellow;
            this.TxtPulseComment.textBackColor = System.Drawing.Color.White;
            this.TxtPulseComment.TextHeight = 60;
            this.TxtPulseComment.TextImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TxtPulseComment.TextValue = "";
            this.TxtPulseComment.TextWidth = 230;
            // 
            // BtnAnalysis
            // 
            this.BtnAnalysis.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnAnalysis.ButtonHeight = 30;
            this.BtnAnalysis.ButtonTitle = "解析";
            this.BtnAnalysis.ButtonWidth = 85;
            this.BtnAnalysis.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnAnalysis.Location = new System.Drawing.Point(8, 342);
            this.BtnAnalysis.Name = "BtnAnalysis";
            this.BtnAnalysis.Size = new System.Drawing.Size(88, 33);
            this.BtnAnalysis.TabIndex = 18;
            this.BtnAnalysis.ButtonOn += new System.EventHandler(this.BtnAnalysis_ButtonOn);
            // 
            // lblResultPatient
            // 
            this.lblResultPatient.AutoSize = true;
            this.lblResultPatient.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblResultPatient.Location = new System.Drawing.Point(255, 8);
            this.lblResultPatient.Name = "lblResultPatient";
            this.lblResultPatient.TabIndex = 19;
            this.lblResultPatient.Text = "";
            // 
            // lblResultTime
            // 
            this.lblResultTime.AutoSize = true;
            this.lblResultTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblResultTime.Location = new System.Drawing.Point(255, 100);
            this.lblResultTime.Name = "lblResultTime";
            this.lblResultTime.TabIndex = 20;
            this.lblResultTime.Text = "";
            // 
            // lblResultStat
            // 
            this.lblResultStat.AutoSize = true;
            this.lblResultStat.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblResultStat.Location = new System.Drawing.Point(255, 170);
            this.lblResultStat.Name = "lblResultStat";
            this.lblResultStat.TabIndex = 21;
            this.lblResultStat.Text = "";
            // 
            // lblResultBand
            // 
            this.lblResultBand.AutoSize = true;
            this.lblResultBand.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblResultBand.Location = new System.Drawing.Point(255, 280);
            this.lblResultBand.Name = "lblResultBand";
            this.lblResultBand.TabIndex = 22;
            this.lblResultBand.Text = "";
            // 
            // GrpHstSpO2
            // 
            this.GrpHstSpO2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GrpHstSpO2.Location = new System.Drawing.Point(540, 8);
            this.GrpHstSpO2.Name = "GrpHstSpO2";
            this.GrpHstSpO2.Size = new System.Drawing.Size(260, 190);
            this.GrpHstSpO2.TabIndex = 23;
            this.GrpHstSpO2.GraphTitle = "SpO2分布";
            this.GrpHstSpO2.XTitle = "SpO2";
            this.GrpHstSpO2.YTitle = "%";
            // 
            // GrpHstPulse
            // 
            this.GrpHstPulse.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GrpHstPulse.Location = new System.Drawing.Point(806, 8);
            this.GrpHstPulse.Name = "GrpHstPulse";
            this.GrpHstPulse.Size = new System.Drawing.Size(260, 190);
            this.GrpHstPulse.TabIndex = 24;
            this.GrpHstPulse.GraphTitle = "脈拍数分布";
            this.GrpHstPulse.XTitle = "脈拍";
            this.GrpHstPulse.YTitle = "%";
            // 
            // GrpBand
            // 
            this.GrpBand.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GrpBand.Location = new System.Drawing.Point(540, 204);
            this.GrpBand.Name = "GrpBand";
            this.GrpBand.Size = new System.Drawing.Size(526, 70);
            this.GrpBand.TabIndex = 25;
            // 
            // lblBand0
            // 
            this.lblBand0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBand0.Location = new System.Drawing.Point(570, 278);
            this.lblBand0.Name = "lblBand0";
            this.lblBand0.Size = new System.Drawing.Size(90, 14);
            this.lblBand0.TabIndex = 26;
            this.lblBand0.Text = "";
            // 
            // lblBand1
            // 
            this.lblBand1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBand1.Location = new System.Drawing.Point(666, 278);
            this.lblBand1.Name = "lblBand1";
            this.lblBand1.Size = new System.Drawing.Size(90, 14);
            this.lblBand1.TabIndex = 27;
            this.lblBand1.Text = "";
            // 
            // lblBand2
            // 
            this.lblBand2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBand2.Location = new System.Drawing.Point(762, 278);
            this.lblBand2.Name = "lblBand2";
            this.lblBand2.Size = new System.Drawing.Size(90, 14);
            this.lblBand2.TabIndex = 28;
            this.lblBand2.Text = "";
            // 
            // lblBand3
            // 
            this.lblBand3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBand3.Location = new System.Drawing.Point(858, 278);
            this.lblBand3.Name = "lblBand3";
            this.lblBand3.Size = new System.Drawing.Size(90, 14);
            this.lblBand3.TabIndex = 29;
            this.lblBand3.Text = "";
            // 
            // lblBand4
            // 
            this.lblBand4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBand4.Location = new System.Drawing.Point(954, 278);
            this.lblBand4.Name = "lblBand4";
            this.lblBand4.Size = new System.Drawing.Size(90, 14);
            this.lblBand4.TabIndex = 30;
            this.lblBand4.Text = "";
            // 
            // GrpListSpO2
            // 
            this.GrpListSpO2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GrpListSpO2.Location = new System.Drawing.Point(540, 298);
            this.GrpListSpO2.Name = "GrpListSpO2";
            this.GrpListSpO2.Size = new System.Drawing.Size(526, 170);
            this.GrpListSpO2.TabIndex = 31;
            this.GrpListSpO2.GraphTitle = "SpO2";
            this.GrpListSpO2.XTitle = "";
            this.GrpListSpO2.XTitleLine = 1;
            this.GrpListSpO2.YTitle = "SpO2";
            this.GrpListSpO2.YTitle2 = "%";
            // 
            // GrpListPulse
            // 
            this.GrpListPulse.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GrpListPulse.Location = new System.Drawing.Point(540, 474);
            this.GrpListPulse.Name = "GrpListPulse";
            this.GrpListPulse.Size = new System.Drawing.Size(526, 170);
            this.GrpListPulse.TabIndex = 32;
            this.GrpListPulse.GraphTitle = "脈拍";
            this.GrpListPulse.XTitle = "";
            this.GrpListPulse.XTitleLine = 1;
            this.GrpListPulse.YTitle = "脈拍";
            this.GrpListPulse.YTitle2 = "(bpm)";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.Location = new System.Drawing.Point(14, 20);
            this.label20.Name = "label20";
            this.label20.TabIndex = 0;
            this.label20.Text = "基準区分";
            // 
            // NumStanderdType
            // 
            this.NumStanderdType.AutoSize = true;
            this.NumStanderdType.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumStanderdType.FormatKbn = ((short)(0));
            this.NumStanderdType.Keta = ((short)(0));
            this.NumStanderdType.Location = new System.Drawing.Point(110, 15);
            this.NumStanderdType.MaxData = 9D;
            this.NumStanderdType.MaxLength = 20;
            this.NumStanderdType.MinData = 0D;
            this.NumStanderdType.Name = "NumStanderdType";
            this.NumStanderdType.Size = new System.Drawing.Size(63, 25);
            this.NumStanderdType.TabIndex = 1;
            this.NumStanderdType.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumStanderdType.TextBackColor = System.Drawing.Color.White;
            this.NumStanderdType.TextHeight = 22;
            this.NumStanderdType.TextWidth = 60;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(14, 54);
            this.label21.Name = "label21";
            this.label21.TabIndex = 2;
            this.label21.Text = "基準低SpO2";
            // 
            // NumStandard
            // 
            this.NumStandard.AutoSize = true;
            this.NumStandard.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumStandard.FormatKbn = ((short)(0));
            this.NumStandard.Keta = ((short)(0));
            this.NumStandard.Location = new System.Drawing.Point(110, 49);
            this.NumStandard.MaxData = 100D;
            this.NumStandard.MaxLength = 20;
            this.NumStandard.MinData = 0D;
            this.NumStandard.Name = "NumStandard";
            this.NumStandard.Size = new System.Drawing.Size(63, 25);
            this.NumStandard.TabIndex = 3;
            this.NumStandard.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumStandard.TextBackColor = System.Drawing.Color.White;
            this.NumStandard.TextHeight = 22;
            this.NumStandard.TextWidth = 60;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(14, 88);
            this.label22.Name = "label22";
            this.label22.TabIndex = 4;
            this.label22.Text = "低下持続";
            // 
            // NumStandard1
            // 
            this.NumStandard1.AutoSize = true;
            this.NumStandard1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NumStandard1.FormatKbn = ((short)(0));
            this.NumStandard1.Keta = ((short)(0));
            this.NumStandard1.Location = new System.Drawing.Point(110, 83);
            this.NumStandard1.MaxData = 100D;
            this.NumStandard1.MaxLength = 20;
            this.NumStandard1.MinData = 0D;
            this.NumStandard1.Name = "NumStandard1";
            this.NumStandard1.Size = new System.Drawing.Size(63, 25);
            this.NumStandard1.TabIndex = 5;
            this.NumStandard1.TextActiveColor = System.Drawing.Color.LightYellow;
            this.NumStandard1.TextBackColor = System.Drawing.Color.White;
            this.NumStandard1.TextHeight = 22;
            this.NumStandard1.TextWidth = 60;
            // 
            // BtnSetting
            // 
            this.BtnSetting.BarckColor = System.Drawing.SystemColors.Control;
            this.BtnSetting.ButtonHeight = 35;
            this.BtnSetting.CancelTitle = "キャンセル";
            this.BtnSetting.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnSetting.Location = new System.Drawing.Point(14, 125);
            this.BtnSetting.Name = "BtnSetting";
            this.BtnSetting.OkTitle = "実行";
            this.BtnSetting.Size = new System.Drawing.Size(210, 40);
            this.BtnSetting.TabIndex = 6;
            this.BtnSetting.OkButtonOn += new System.EventHandler(this.BtnSetting_OkButtonOn);
            this.BtnSetting.CancelButtonOn += new System.EventHandler(this.BtnSetting_CancelButtonOn);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 778);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.BtnPatientSave);
            this.Controls.Add(this.BtnSearch);
            this.Controls.Add(this.lblBmi);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblAge);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.NumWeight);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.NumHeight);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DatBirthDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CmbSex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TxtPatientName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NumPatientId);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpO2トレンド解析";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabMain.ResumeLayout(false);
            this.tabInspection.ResumeLayout(false);
            this.tabInspection.PerformLayout();
            this.tabGraph.ResumeLayout(false);
            this.tabGraph.PerformLayout();
            this.tabReport.ResumeLayout(false);
            this.tabReport.PerformLayout();
            this.tabSetting.ResumeLayout(false);
            this.tabSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private CNumber.CInNumber NumPatientId;
        private System.Windows.Forms.Label label2;
        private CText.CInText TxtPatientName;
        private System.Windows.Forms.Label label3;
        private CCombo.CCombo CmbSex;
        private System.Windows.Forms.Label label4;
        private CDate.CInDate DatBirthDate;
        private System.Windows.Forms.Label label5;
        private CNumber.CInNumber NumHeight;
        private System.Windows.Forms.Label label6;
        private CNumber.CInNumber NumWeight;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblBmi;
        private CButtonJob.CButtonJob BtnSearch;
        private CButtonJob.CButtonJob BtnPatientSave;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabInspection;
        private System.Windows.Forms.TabPage tabGraph;
        private System.Windows.Forms.TabPage tabReport;
        private System.Windows.Forms.TabPage tabSetting;
        private CFileName.CInFileName FilCsv;
        private CButtonJob.CButtonJob BtnCsvRead;
        private System.Windows.Forms.Label label9;
        private CListBox.CListBox LstCsv;
        private CButtonJob.CButtonJob BtnImport;
        private System.Windows.Forms.Label label10;
        private CCombo.CCombo CmbFacility;
        private System.Windows.Forms.Label label11;
        private CCombo.CCombo CmbDepartment;
        private System.Windows.Forms.Label label12;
        private CCombo.CCombo CmbDoctor;
        private System.Windows.Forms.Label label13;
        private CDate.CInDate DatReception;
        private System.Windows.Forms.Label label14;
        private CCode.CInCode CodSn;
        private System.Windows.Forms.Label label15;
        private CText.CInText TxtComment;
        private System.Windows.Forms.Label label16;
        private CListBox.CListBox LstInspection;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblEnd;
        private CButtonJob.CButtonJob BtnUpdate;
        private CButtonJob.CButtonJob BtnDelete;
        private Solnelor.CGraphData GrpData;
        private CButtonJob.CButtonJob BtnMaskCancel;
        private System.Windows.Forms.Label label23;
        private CTime.CInTime TimRengStart;
        private System.Windows.Forms.Label label24;
        private CTime.CInTime TimRengEnd;
        private CGraphRenge.CGraphRenge GrpRenge;
        private System.Windows.Forms.Label label25;
        private CNumber.CInNumber NumReportStandard;
        private System.Windows.Forms.Label label26;
        private CNumber.CInNumber NumKotei;
        private System.Windows.Forms.Label label27;
        private CNumber.CInNumber NumSpO2Min;
        private System.Windows.Forms.Label label28;
        private CNumber.CInNumber NumSpO2Max;
        private System.Windows.Forms.Label label29;
        private CNumber.CInNumber NumPulseMin;
        private System.Windows.Forms.Label label30;
        private CNumber.CInNumber NumPulseMax;
        private System.Windows.Forms.Label label31;
        private CNumber.CInNumber NumTimeInterval;
        private System.Windows.Forms.Label label32;
        private CText.CInText TxtSpO2Comment;
        private System.Windows.Forms.Label label33;
        private CText.CInText TxtPulseComment;
        private CButtonJob.CButtonJob BtnAnalysis;
        private System.Windows.Forms.Label lblResultPatient;
        private System.Windows.Forms.Label lblResultTime;
        private System.Windows.Forms.Label lblResultStat;
        private System.Windows.Forms.Label lblResultBand;
        private CGraphHst.CGraphHst GrpHstSpO2;
        private CGraphHst.CGraphHst GrpHstPulse;
        private Solnelor.CGraphBand GrpBand;
        private System.Windows.Forms.Label lblBand0;
        private System.Windows.Forms.Label lblBand1;
        private System.Windows.Forms.Label lblBand2;
        private System.Windows.Forms.Label lblBand3;
        private System.Windows.Forms.Label lblBand4;
        private CGraphLine.CGraphList GrpListSpO2;
        private CGraphLine.CGraphList GrpListPulse;
        private System.Windows.Forms.Label label20;
        private CNumber.CInNumber NumStanderdType;
        private System.Windows.Forms.Label label21;
        private CNumber.CInNumber NumStandard;
        private System.Windows.Forms.Label label22;
        private CNumber.CInNumber NumStandard1;
        private CBuutonOkCancel.CBuutonOKCancel BtnSetting;
    }
}
