/*
 * Patient search dialog. The search button lists PatientMst Ids and names whose name contains the
 * typed text, or all patients when the text is blank. Clicking a list entry loads that patient
 * through CDbPatient, copies the details into fields and closes the dialog. Callers read the
 * result from the read-only properties afterwards; MyId stays -1 when the dialog is cancelled or
 * nothing is chosen.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Solnelor.Data;
using Solnelor.Struct;

namespace Solnelor
{
	public class DlgSearch : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private CButtonJob.CButtonJob BtnSearch;
		private CListBox.CListBox ListMster;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private CButtonJob.CButtonJob BtnCancel;
		private CText.CInText TextName;
		/// <summary>
		/// -1 means no patient was chosen; it is reset to -1 on cancel and on an empty selection.
		/// </summary>
		private int m_Id = -1;
		private string m_Name = "";
		private short m_Weight;
		private short m_Height;
		private DateTime m_BirthDate;
		private short m_Sex;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.BtnCancel = new CButtonJob.CButtonJob();
			this.ListMster = new CListBox.CListBox();
			this.BtnSearch = new CButtonJob.CButtonJob();
			this.TextName = new CText.CInText();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label2.Location = new System.Drawing.Point(13, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 12);
			this.label2.TabIndex = 11;
			this.label2.Text = "患者名(あいまい)";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label3.Location = new System.Drawing.Point(101, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 13;
			this.label3.Text = "患者名";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label1.Location = new System.Drawing.Point(34, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 12;
			this.label1.Text = "患者ID";
			// 
			// BtnCancel
			// 
			this.BtnCancel.ButtonBackColor = System.Drawing.SystemColors.Control;
			this.BtnCancel.ButtonHeight = 30;
			this.BtnCancel.ButtonTitle = "キャンセル";
			this.BtnCancel.ButtonWidth = 85;
			this.BtnCancel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.BtnCancel.Location = new System.Drawing.Point(115, 304);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(88, 33);
			this.BtnCancel.TabIndex = 14;
			this.BtnCancel.ButtonOn += new System.EventHandler(this.BtnCancel_ButtonOn);
			// 
			// ListMster
			// 
			this.ListMster.AutoScroll = true;
			this.ListMster.AutoSize = true;
			this.ListMster.BoxActiveColor = System.Drawing.Color.White;
			this.ListMster.BoxBackColor = System.Drawing.Color.White;
			this.ListMster.BoxHeight = 147;
			this.ListMster.BoxWidth = 270;
			this.ListMster.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.ListMster.ItemNo = 1;
			this.ListMster.ItemNum = 2;
			this.ListMster.Location = new System.Drawing.Point(23, 127);
			this.ListMster.Name = "ListMster";
			this.ListMster.SelectMode = System.Windows.Forms.SelectionMode.One;
			this.ListMster.Size = new System.Drawing.Size(280, 154);
			this.ListMster.TabIndex = 9;
			this.ListMster.BoxClickOn += new System.EventHandler(this.ListMster_BoxClickOn);
			// 
			// BtnSearch
			// 
			this.BtnSearch.AutoSize = true;
			this.BtnSearch.ButtonBackColor = System.Drawing.SystemColors.Control;
			this.BtnSearch.ButtonHeight = 30;
			this.BtnSearch.ButtonTitle = "検索";
			this.BtnSearch.ButtonWidth = 85;
			this.BtnSearch.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.BtnSearch.Location = new System.Drawing.Point(215, 12);
			this.BtnSearch.Name = "BtnSearch";
			this.BtnSearch.Size = new System.Drawing.Size(88, 33);
			this.BtnSearch.TabIndex = 7;
			this.BtnSearch.ButtonOn += new System.EventHandler(this.BtnSearch_ButtonOn);
			// 
			// TextName
			// 
			this.TextName.AutoSize = true;
			this.TextName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.TextName.Location = new System.Drawing.Point(115, 60);
			this.TextName.MaxLength = 32767;
			this.TextName.MultiLine = false;
			this.TextName.Name = "TextName";
			this.TextName.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.TextName.Size = new System.Drawing.Size(183, 25);
			this.TextName.strText = "";
			this.TextName.TabIndex = 1;
			this.TextName.textActiveColor = System.Drawing.Color.White;
			this.TextName.textBackColor = System.Drawing.SystemColors.Window;
			this.TextName.TextHeight = 20;
			this.TextName.TextImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.TextName.TextValue = "";
			this.TextName.TextWidth = 180;
			// 
			// DlgSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(308, 338);
			this.ControlBox = false;
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ListMster);
			this.Controls.Add(this.BtnSearch);
			this.Controls.Add(this.TextName);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgSearch";
			this.Text = "患者検索";
			this.Load += new System.EventHandler(this.DlgSearch_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DlgSearch_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DlgSearch()
		{
			InitializeComponent();
		}

		/// <summary>
		/// プロパティ調整
		/// </summary>
		public int MyId{get{return this.m_Id;}}
		public string MyName{get{return this.m_Name;}}
		public short MyWeight{get{return this.m_Weight;}}
		public short MyHeight{get{return this.m_Height;}}
		public DateTime MyBirthDate{get{return this.m_BirthDate;}}
		public short MySex{get{return this.m_Sex;}}

		/// <summary>
		/// ロードイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DlgSearch_Load(object sender, System.EventArgs e)
		{
			// Assigns each width property its own current value, so whatever those control setters
			// do runs once at load.
			this.TextName.TextWidth = this.TextName.TextWidth;
			this.ListMster.BoxWidth = this.ListMster.BoxWidth;
		}

		/// <summary>
		/// 検索ボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnSearch_ButtonOn(object sender, System.EventArgs e)
		{
			string SqlCmd;
			string Sql = "";

			ArrayList DataList = new ArrayList();

			// 患者名
			if(this.TextName.TextValue.Length>0)
				Sql = this.TextName.TextValue;

			// SQL文作成
			if(Sql.Length > 0)
				SqlCmd = "SELECT [Id] , [Name] FROM [PatientMst] WHERE [Name] Like '%" + Sql.Replace("'", "''") + "%' ORDER BY [ID]";
			else
				SqlCmd = "SELECT [Id] , [Name] FROM [PatientMst] ORDER BY [ID]";

			// SQL実行
			CDbMst DbInfo = new CDbMst();
			// GetList fills DataList with CCodeTblList items and returns an empty string on
			// success. Otherwise the message is shown and the search stops with the old list still
			// displayed.
			Sql = DbInfo.GetList(SqlCmd, ref DataList);
			if(Sql.Length > 0)
			{
				MessageBox.Show(Sql);
				return;
			}

			// 検索結果を一覧表示
			this.ListMster.boxClear();

			// ListBoxにも設定
			string List;
			foreach(CCodeTblList Item in DataList)
			{
				// The Id is right-aligned in eight characters, followed by two spaces and the
				// name; for example, Id 42 gives six spaces, "42", two spaces, then the name. The
				// Id is also stored as the item's code.
				List = String.Format("{0,8}",Item.Id);
				List = List + "  " + Item.Name;
				this.ListMster.ListAdd(Item.Id,List);
			}
		}

		/// <summary>
		/// リストボックスイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ListMster_BoxClickOn(object sender, System.EventArgs e)
		{
			// 患者IDを取得
			int No = this.ListMster.ListSelectCodeIntGet();
			// A negative code means nothing is selected, so m_Id is reset to -1.
			if(No<0)
			{
				MessageBox.Show("患者か選択されていません。");
				this.TextName.Focus();
				m_Id = -1;
				return;
			}
			this.m_Id = No;

			// 患者情報読み込み
			CDbPatient DbPatient = new CDbPatient();
			// SqlRead returns an empty string on success. Only then are the details copied and the
			// dialog closed; otherwise the message is shown and the dialog stays open.
			string Tmp = DbPatient.SqlRead(m_Id);
			if(Tmp == "")
			{
				m_Name = DbPatient.MyName;
				m_Sex = DbPatient.MySex;
				m_Weight = DbPatient.MyWeight;
				m_Height = DbPatient.MyHeight;
				m_BirthDate = DbPatient.MyBirthDate;
				this.Close();
			}
			else
			{
				MessageBox.Show(Tmp);
				this.TextName.Focus();
			}
			// Runs in both branches, after Close, so the CDbPatient state is released either way.
			DbPatient.close();
		}

		/// <summary>
		/// 終了イベント（キャンセル）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnCancel_ButtonOn(object sender, System.EventArgs e)
		{		
			this.m_Id = -1;
			this.Close();
		}

		// フォーム上でのキー処理（リターンで次フィールドへカーソルを移動）
		private void DlgSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				bool skip = false;
				// Return inside a multiline TextBox is left to the box; anywhere else it moves
				// focus.
				if(this.ActiveControl is TextBox && ((TextBox)this.ActiveControl).Multiline)
					skip = true;
				if(!skip)
				{
					// Shift+Return moves focus backwards; any other modifier state moves it
					// forwards.
					bool forward = !(e.Modifiers == Keys.Shift);
					// Only tab stops are visited, nested controls are included, and the cycle
					// wraps past the last control.
					this.SelectNextControl(this.ActiveControl, forward, true, true, true);
				}
			}
		}
	}
}
