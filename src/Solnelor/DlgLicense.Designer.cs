namespace Solnelor
{
    partial class DlgLicense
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
            this.label2 = new System.Windows.Forms.Label();
            this.lblLicense0 = new System.Windows.Forms.Label();
            this.lblLicense = new System.Windows.Forms.Label();
            this.CodLicense = new CCode.CInCode();
            this.BtnOk = new CButtonJob.CButtonJob();
            this.BtnEvaluation = new CButtonJob.CButtonJob();
            this.BtnCancel = new CButtonJob.CButtonJob();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(10, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ライセンスキー：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "ライセンスキーを入力して下さい。";
            // 
            // lblLicense0
            // 
            this.lblLicense0.AutoSize = true;
            this.lblLicense0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLicense0.Location = new System.Drawing.Point(12, 104);
            this.lblLicense0.Name = "lblLicense0";
            this.lblLicense0.Size = new System.Drawing.Size(91, 13);
            this.lblLicense0.TabIndex = 5;
            this.lblLicense0.Text = "評価版は、後";
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLicense.Location = new System.Drawing.Point(109, 105);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(35, 13);
            this.lblLicense.TabIndex = 6;
            this.lblLicense.Text = "30日";
            // 
            // CodLicense
            // 
            this.CodLicense.AutoSize = true;
            this.CodLicense.code = "";
            this.CodLicense.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CodLicense.Location = new System.Drawing.Point(127, 38);
            this.CodLicense.Name = "CodLicense";
            this.CodLicense.Size = new System.Drawing.Size(163, 25);
            this.CodLicense.TabIndex = 1;
            this.CodLicense.TextActiveColor = System.Drawing.Color.White;
            this.CodLicense.TextBackColor = System.Drawing.Color.White;
            this.CodLicense.TextFixedLen = false;
            this.CodLicense.TextFormatKbn = 1;
            this.CodLicense.TextHeight = 22;
            this.CodLicense.TextMaxLength = 32767;
            this.CodLicense.TextPasswordChar = '\0';
            this.CodLicense.TextWidth = 160;
            // 
            // BtnOk
            // 
            this.BtnOk.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnOk.ButtonHeight = 30;
            this.BtnOk.ButtonTitle = "確定";
            this.BtnOk.ButtonWidth = 85;
            this.BtnOk.Location = new System.Drawing.Point(146, 138);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(88, 33);
            this.BtnOk.TabIndex = 7;
            this.BtnOk.ButtonOn += new System.EventHandler(this.BtnOk_ButtonOn);
            // 
            // BtnEvaluation
            // 
            this.BtnEvaluation.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnEvaluation.ButtonHeight = 30;
            this.BtnEvaluation.ButtonTitle = "評価版";
            this.BtnEvaluation.ButtonWidth = 85;
            this.BtnEvaluation.Location = new System.Drawing.Point(233, 138);
            this.BtnEvaluation.Name = "BtnEvaluation";
            this.BtnEvaluation.Size = new System.Drawing.Size(88, 33);
            this.BtnEvaluation.TabIndex = 8;
            this.BtnEvaluation.ButtonOn += new System.EventHandler(this.BtnEvaluation_ButtonOn);
            // 
            // BtnCancel
            // 
            this.BtnCancel.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.BtnCancel.ButtonHeight = 30;
            this.BtnCancel.ButtonTitle = "キャンセル";
            this.BtnCancel.ButtonWidth = 85;
            this.BtnCancel.Location = new System.Drawing.Point(56, 138);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(88, 33);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.ButtonOn += new System.EventHandler(this.BtnCancel_ButtonOn);
            // 
            // DlgLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 174);
            this.ControlBox = false;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnEvaluation);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.lblLicense);
            this.Controls.Add(this.lblLicense0);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CodLicense);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgLicense";
            this.ShowIcon = false;
            this.Text = "ライセンスキーの入力";
            this.Load += new System.EventHandler(this.DlgLicense_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DlgLicense_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private CCode.CInCode CodLicense;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblLicense0;
        private System.Windows.Forms.Label lblLicense;
        private CButtonJob.CButtonJob BtnOk;
        private CButtonJob.CButtonJob BtnEvaluation;
        private CButtonJob.CButtonJob BtnCancel;
    }
}
