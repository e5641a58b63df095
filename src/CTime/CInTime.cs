/*
 * Wraps a DateTimePicker, set to a custom up-down time display, in a user control and keeps a
 * cached time that callers read instead of the picker. The cache is filled at construction, on
 * each Validating pass, and whenever daTime or SetTime assigns a value. Enter separately records
 * the value held when focus arrived. Focus swaps the background color, Enter and Escape are
 * swallowed, and Validated is re-raised as ValidatedOn after the cache is refreshed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace CTime
{
	/// <summary>
	/// 時間コントロールを提供します。
	/// </summary>
	public class CInTime : System.Windows.Forms.UserControl
	{
    //---------------------------------------------------------
    // 宣言
    //---------------------------------------------------------
    public event System.EventHandler ValidatedOn;
    private int m_Time_Width = 70;
    private int m_Time_Height = 20;
    /// <summary>
    /// The designer sets the picker's CustomFormat to "HH:mm", and the Format getter reads the
    /// picker. It therefore reports "HH:mm" until Format is assigned, and this field never reaches
    /// the picker by itself.
    /// </summary>
    private string m_Format = "hh:mm:ss";
    private System.Windows.Forms.DateTimePicker txtTime;
    private Color m_BackColor = Color.White;
    private Color m_ActiveColor = Color.White;
    private System.ComponentModel.Container components;
    System.DateTime m_time;
    System.DateTime m_TimeSave;

    public CInTime()
		{
            InitializeComponent();
            // Seeds the cache from the picker's starting value, so daTime and GetTime have a value
            // before any validation.
            m_time = txtTime.Value;
        }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    public int TimeWidth
		{
			set { m_Time_Width = value; txtTime.Width = m_Time_Width; } 
			get { return txtTime.Width; }
		}
		public int TimeHeight
		{
			set { m_Time_Height = value; txtTime.Height = m_Time_Height; } 
			get { return txtTime.Height; }
		}
		public string Format 
		{	
			set	{	m_Format = value; txtTime.CustomFormat = value;	} 
			get	{	return txtTime.CustomFormat;	}
		}

    public Color TextBackColor
    {
        set { m_BackColor = value; txtTime.BackColor = value; }
        // Unlike the size and format getters, this returns the stored field rather than the
        // picker's own color.
        get { return m_BackColor; }
    }
    public Color TextActiveColor
    {
        set { m_ActiveColor = value; }
        get { return m_ActiveColor; }
    }
    /// <summary>
    /// フォーカス取得時の時間　Read
    /// </summary>
    public System.DateTime TimeSave
    {
        get { return m_TimeSave; }
    }
    #region  Component Designer 生成のコード 

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。 
    /// </summary>

    private void InitializeComponent()
    {
            this.txtTime = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // txtTime
            // 
            this.txtTime.CustomFormat = "HH:mm";
            this.txtTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtTime.Location = new System.Drawing.Point(0, 0);
            this.txtTime.Name = "txtTime";
            this.txtTime.ShowUpDown = true;
            this.txtTime.Size = new System.Drawing.Size(70, 22);
            this.txtTime.TabIndex = 0;
            this.txtTime.Validated += new System.EventHandler(this.txtTime_Validated);
            this.txtTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtTime_Validating);
            this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
            this.txtTime.KeyPress += new KeyPressEventHandler(this.txtTime_KeyPress);
            this.txtTime.Enter += new System.EventHandler(this.txtTime_Enter);
            // 
            // CInTime
            // 
            this.AutoSize = true;
            this.Controls.Add(this.txtTime);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.Name = "CInTime";
            this.Size = new System.Drawing.Size(73, 25);
            this.ResumeLayout(false);

    }
		
    private void txtTime_Enter(object sender, System.EventArgs e)
    {
        txtTime.BackColor = m_ActiveColor;
        // Captured on each focus entry, so TimeSave holds the value from before the user's edit
        // and can be compared with daTime afterwards.
        m_TimeSave = txtTime.Value;
    }
    private void txtTime_Leave(object sender, System.EventArgs e)
    {
        txtTime.BackColor = m_BackColor;
    }
    private void txtTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Validating runs before Validated, so the cache is already updated when ValidatedOn
        // handlers read daTime.
        m_time = txtTime.Value;
    }

    protected virtual void onValidatedOn()
    {
        if (ValidatedOn != null)
        {
            //イベントの呼出
            ValidatedOn(this, null);
        }
    }
    private void txtTime_Validated(object sender, System.EventArgs e)
    {
        onValidatedOn();
    }

    /// <summary>
    /// 時間の値　Read-Write
    /// </summary>
    public System.DateTime daTime
    {
        get
        {
            return m_time;
        }
        set
        {
            // Values earlier than the picker's MinDate are ignored without error, leaving picker
            // and cache unchanged; only this lower bound is checked here.
            if (txtTime.MinDate <= value)
            { txtTime.Value = value; m_time = value; };
        }
    }

    /// <summary>
    /// 時間
    /// </summary>
    /// <param name="hh">時</param>
    /// <param name="mm">分</param>
    /// <param name="ss">秒</param>
    public void SetTime(short hh, short mm, short ss)
    {
        // Keeps the picker's current date and replaces only the clock part. For example,
        // SetTime(9, 5, 0) gives 09:05:00 on that date, shown as 09:05 by default. An hour of 24
        // makes the constructor throw before anything is assigned.
        System.DateTime time = new DateTime(txtTime.Value.Year, txtTime.Value.Month, txtTime.Value.Day, hh, mm, ss);
        txtTime.Value = time;
        m_time = time;
    }
    /// <summary>
    /// 時間
    /// </summary>
    /// <param name="ihh"> 時</param>
    /// <param name="imm"> 分</param>
    /// <param name="iss"> 秒</param>
    public bool GetTime(ref int ihh, ref int imm, ref int iss)
    {
        bool bReturn = true;
        try
        {
            // Reads m_time, not the picker, so a value still being edited is not returned until
            // validation; before any set or validation it gives the time the picker started with.
            ihh = m_time.Hour;
            imm = m_time.Minute;
            iss = m_time.Second;
        }
        catch
        {
            bReturn = false;
        }
        return bReturn;
    }
    /// <summary>
    /// フォント設定
    /// </summary>
    public void SetCtl(string FontName, short FontSize)
    {
        // The font changes only for a non-empty name and a positive size; otherwise nothing
        // happens.
        if (FontName != null && FontName.Length > 0 && FontSize > 0)
        {
            txtTime.Font = new Font(FontName, FontSize);
        }
    }
    /// <summary>
    /// 色設定
    /// </summary>
    public void SetColor(Color BackColor, Color ActiveColor)
    {
        TextBackColor = BackColor;
        TextActiveColor = ActiveColor;
    }
    /// <summary>
    /// フォント名称とサイズ設定
    /// </summary>
    /// <param name="Name">フォント名称。</param>
    /// <param name="FontSize">フォントサイズ。</param>
    public void SetFont(string Name, short FontSize)
    {
        txtTime.Font = new Font(Name, FontSize);
    }
    private void txtTime_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter (13) and Escape (27) are swallowed unconditionally, since this control has no
        // multiline mode.
        if (e.KeyChar == 13 ||
        e.KeyChar == 27)
        {
            e.Handled = true;
        }
    }
}
    #endregion
}
