namespace CDate {
    partial class CInDate {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.date = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // date
            // 
            this.date.CustomFormat = "yyyy/MM/dd";
            this.date.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.date.Location = new System.Drawing.Point(0, 0);
            this.date.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(123, 22);
            this.date.TabIndex = 0;
            this.date.Validated += new System.EventHandler(this.date_Validated);
            this.date.Validating += new System.ComponentModel.CancelEventHandler(this.date_Validating);
            this.date.Leave += new System.EventHandler(this.date_Leave);
            this.date.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.date_KeyPress);
            this.date.Enter += new System.EventHandler(this.date_Enter);
            // 
            // CInDate
            // 
            this.AutoSize = true;
            this.Controls.Add(this.date);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CInDate";
            this.Size = new System.Drawing.Size(126, 25);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DateTimePicker date;
    }
}
