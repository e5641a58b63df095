/*
 * Reads and writes one inspection record and its related rows through OleDb, keeping every column
 * value in instance fields that the properties expose. A caller sets MyId, or the fields of a new
 * record, and then calls a method. Each method opens the connection from the shared CDb, runs SQL
 * built from those fields, and reports the outcome as a string: empty on success, "NOT KEY" when a
 * lookup finds no row, or an exception message. DataInsert assigns m_Id from the IdMnt counter, so
 * MeiInsert and KeiTimeInsert, which key their rows with m_Id, must run after it for those rows to
 * link to the new record.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using Solnelor.Struct;

/**
 * @file   CDbInspectionData.cs
 * @brief  InspectionDataテーブルアクセスクラス
 * 
 * InspectionDataテーブルアクセスクラス
 **/

namespace Solnelor.Data
{
	/// <summary>
	/// InspectionDataテーブルアクセスクラス
	/// </summary>
	class CDbInspectionData
	{
		/// <summary>
		/// Source of the OleDbConnection used by every method; created once per instance in the
		/// constructor.
		/// </summary>
		private CDb m_MyDb;

        /// <summary>
        /// Key of the current record: set by the caller before reads, updates and detail writes,
        /// and overwritten by DataInsert with the next counter value.
        /// </summary>
        private int m_Id;				// 識別子
		private int	m_PatientId;		// 患者ID
		private short m_Weight;			// 体重
		private short m_Height;			// 身長
		private int m_FaciltyId;		// 施設ＩＤ
		private int m_DepartmentId;		// 診療科ＩＤ
		private int m_DoctorId;			// 主治医ＩＤ
		private string m_Comment;		// コメント
		private DateTime m_ReceptionDate;			// 受付日開始
		private DateTime m_MeasurementDateTime;		// 計測時刻
		private DateTime m_EndTime;					// 終了日時
		/// <summary>
		/// Read from the database as a 16-bit value and widened to int.
		/// </summary>
		private int m_Interval;				// 計測間隔
		private string m_Model;				// 機種
		private string m_Sn;				// 機器製造番号
		private int m_MeiId;				// 計測ID
		private int m_MeiElapsedTime;		// 経過時間
		private int m_MeiSpO2;				// SpO2
		private int m_MeiPulse;				// 脈拍数
		private int m_MeiInterval;			// 計測間隔（マスク）
		/// <summary>
		/// Stored in the CsvFileName column of InspectionData and used as FileName in
		/// MeasurementTimeData lookups and inserts.
		/// </summary>
		private string m_KeiFileName;		// ファイル名
		private DateTime m_KeiStartTime;			// 計測開始時刻
		private DateTime m_KeiEndTime;				// 計測終了時刻
		private string m_PatientName;		// 患者名
		private DateTime m_BirthDate;				// 生年月日
		private short m_Sex;				// 性別
		private string m_DepartmentName;	// 診療科
		private string m_DoctorName;		// 病院先生
		private string m_FacilityName;		// 施設
		/// <summary>
		/// Table names used when the insert, update and detail methods build their SQL.
		/// </summary>
		private string m_TblName = "InspectionData";				// テーブル名称
		private string m_MeiTblName = "InspectionMei";				// テーブル名称
		private string m_IdTblName = "IdMnt";						// テーブル名称
		private string m_KeiTimeTblName = "MeasurementTimeData";	// テーブル名称


		public CDbInspectionData()
		{
			m_MyDb = new CDb();
		}

		// プロパティ
		public int MyId{get{return m_Id;} set{m_Id = value;}}
		public int MyPatientId{get{return m_PatientId;} set{m_PatientId = value;}}
		public short MyWeight{get{return m_Weight;} set{m_Weight = value;}}
		public short MyHeight{get{return m_Height;} set{m_Height = value;}}
		public int MyFaciltyId{get{return m_FaciltyId;} set{m_FaciltyId = value;}}
		public int MyDepartmentId{get{return m_DepartmentId;} set{m_DepartmentId = value;}}
		public int MyDoctorId{get{return m_DoctorId;} set{m_DoctorId = value;}}
		public string MyComment{get{return m_Comment;} set{m_Comment = value;}}
		public DateTime MyReceptionDate{get{return m_ReceptionDate;} set{m_ReceptionDate = value;}}
		public DateTime MyMeasurementDateTime{get{return m_MeasurementDateTime;} set{m_MeasurementDateTime = value;}}
		public DateTime MyEndTime{get{return m_EndTime;} set{m_EndTime = value;}}
		public int MyInterval{get{return m_Interval;} set{m_Interval = value;}}
		public string MyModel{get{return m_Model;} set{m_Model = value;}}
		public string MySn{get{return m_Sn;} set{m_Sn = value;}}
		public int MyMeiId{get{return m_MeiId;} set{m_MeiId = value;}}
		public int MyMeiElapsedTime{get{return m_MeiElapsedTime;} set{m_MeiElapsedTime = value;}}
		public int MyMeiSpO2{get{return m_MeiSpO2;} set{m_MeiSpO2 = value;}}
		public int MyMeiPulse{get{return m_MeiPulse;} set{m_MeiPulse = value;}}
		public int MyMeiMeiInterval{get{return m_MeiInterval;} set{m_MeiInterval = value;}}
		public string MyKeiFileName{get{return m_KeiFileName;} set{m_KeiFileName = value;}}
		public DateTime MyKeiStartTime{get{return m_KeiStartTime;} set{m_KeiStartTime = value;}}
		public DateTime MyKeiEndTime{get{return m_KeiEndTime;} set{m_KeiEndTime = value;}}
		public string MyPatientName{get{return m_PatientName;} set{m_PatientName = value;}}
		public DateTime MyBirthDate{get{return m_BirthDate;} set{m_BirthDate = value;}}
		public short MySex{get{return m_Sex;} set{m_Sex = value;}}
		public string MyDepartmentName{get{return m_DepartmentName;} set{m_DepartmentName = value;}}
		public string MyDoctorName{get{return m_DoctorName;} set{m_DoctorName = value;}}
		public string MyFacilityName{get{return m_FacilityName;} set{m_FacilityName = value;}}


		/// <summary>
		/// key読み込みメソッド
		/// </summary>
		/// <returns></returns>
		public string DataRead()
		{
			// DataRead reads the columns by ordinal, so this select list order must match the Get
			// calls below: 0 to 13 are inspection columns, 14 to 16 patient columns, 17 facility,
			// 18 doctor, 19 department name.
			string SqlCmd = "SELECT [InspectionData].[PatientId], [InspectionData].[Weight], [InspectionData].[Height], [InspectionData].[FaciltyId], [InspectionData].[DepartmentId], [InspectionData].[DoctorId], [InspectionData].[Comment], [InspectionData].[ReceptionDate], [InspectionData].[MeasurementDateTime], [InspectionData].[EndTime], [InspectionData].[Interval], [InspectionData].[Model], [InspectionData].[Sn], [InspectionData].[CsvFileName], [PatientMst].[Name], [PatientMst].[BirthDate], [PatientMst].[Sex], [FacilityMst].[Name], [DoctorMst].[Name], [DepartmentMst].[Name]";
			// The patient is joined with INNER JOIN, so an inspection whose PatientId has no
			// PatientMst row yields no row and "NOT KEY". Facility, department and doctor use LEFT
			// JOIN, so their names may come back null.
			SqlCmd += " FROM ((([InspectionData] INNER JOIN [PatientMst] ON [InspectionData].[PatientId] = [PatientMst].[Id]) LEFT JOIN FacilityMst ON [InspectionData].[FaciltyId] = [FacilityMst].[Id]) LEFT JOIN DepartmentMst ON [InspectionData].[DepartmentId] = [DepartmentMst].[Id]) LEFT JOIN [DoctorMst] ON [InspectionData].[DoctorId] = [DoctorMst].[Id]";
            SqlCmd = SqlCmd + " WHERE [InspectionData].[Id] = " + m_Id;

			OleDbConnection DbCon = null;
			OleDbDataReader DbDr = null;
			try
			{
				DbCon = m_MyDb.Connect;

				OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
				DbCon.Open();
				DbDr = DbCom.ExecuteReader();
				// Only the first row is used; the WHERE clause selects by Id.
				if (DbDr.Read())
				{
					m_PatientId = DbDr.GetInt32(0);
					m_Weight = DbDr.GetInt16(1);
					m_Height = DbDr.GetInt16(2);
					m_FaciltyId = DbDr.GetInt32(3);
					m_DepartmentId = DbDr.GetInt32(4);
					m_DoctorId = DbDr.GetInt32(5);
					m_Comment = DbDr.GetString(6);
					m_ReceptionDate = DbDr.GetDateTime(7);
					m_MeasurementDateTime = DbDr.GetDateTime(8);
					m_EndTime = DbDr.GetDateTime(9);
					m_Interval = DbDr.GetInt16(10);
					m_Model = DbDr.GetString(11);
					m_Sn = DbDr.GetString(12);
					m_KeiFileName = DbDr.GetString(13);
					m_PatientName = DbDr.GetString(14);
					m_BirthDate = DbDr.GetDateTime(15);
					m_Sex = DbDr.GetInt16(16);

					// The three master names can be DBNull because of the LEFT JOINs, and they
					// become empty strings. Columns 0 to 16 have no such check, so a null there
					// throws and its message is returned.
					if(DbDr.IsDBNull(17))
						m_FacilityName = "";
					else
						m_FacilityName = DbDr.GetString(17);
					if(DbDr.IsDBNull(18))
						m_DoctorName = "";
					else
						m_DoctorName = DbDr.GetString(18);
					if(DbDr.IsDBNull(19))
						m_DepartmentName = "";
					else
						m_DepartmentName = DbDr.GetString(19);

					// An empty string tells the caller the fields were loaded.
					return "";
				}

				return "NOT KEY";
			}
			catch(Exception exc)
			{
				// Exceptions are not passed to the caller; the message becomes the return value.
				return exc.Message;
			}
			finally
			{
				// Runs on every exit, including the early returns inside try.
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}
		}

		/// <summary>
		/// 明細読み込みメソッド
		/// </summary>
		/// <returns></returns>
		public string MeisaiRead(ref ArrayList DataList)
		{
			// Detail rows are sorted by ElapsedTime so the list comes back in time order.
			string SqlCmd = "SELECT [ElapsedTime],[SpO2],[Pulse] FROM [" + m_MeiTblName + "] WHERE [Id]=" + m_Id + " ORDER BY [ElapsedTime]";

			OleDbConnection DbCon = null;
			OleDbDataReader DbDr = null;
			// The list is cleared before the query, so on failure the caller's list is left empty
			// or partly filled.
			DataList.Clear();

			try
			{
				DbCon = m_MyDb.Connect;

				OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
				DbCon.Open();
				DbDr = DbCom.ExecuteReader();
				while(DbDr.Read())
				{
					// Each row becomes a CCsvData built from elapsed time, SpO2 and pulse, in that
					// order.
					DataList.Add(new CCsvData(DbDr.GetInt32(0),DbDr.GetInt32(1),DbDr.GetInt32(2)));
				}

				return "";
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}
		}

		/// <summary>
		/// InspectionData挿入メソッド
		/// </summary>
		/// <returns></returns>
		public string DataInsert(ArrayList DataList)
		{
			string SqlCmd = "";
			OleDbConnection DbCon = null;

            // Row 1 of IdMnt holds the last issued inspection Id. Reading it is the first step of
            // a read, increment and write sequence.
            SqlCmd = "SELECT [InspectionId] FROM [" + m_IdTblName + "] WHERE Id = 1";
		
			// Init DB Access Handle //
			OleDbDataReader DbDr = null;
			try
			{
				DbCon = m_MyDb.Connect;

				OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
				DbCon.Open();
				DbDr = DbCom.ExecuteReader();
				if(DbDr.Read())
				{
					m_Id = DbDr.GetInt32(0);
				}
				else
				{
					// If counter row 1 is missing, nothing is inserted.
					return "NOT KEY";
				}
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}

            // Example: a counter of 41 gives m_Id 42, which is both written back to the counter
            // and used as the new record's Id.
            m_Id++;

			// The counter is saved before the INSERT, so if the insert then fails, that Id is
			// consumed and not issued again.
			SqlCmd = "UPDATE [" + m_IdTblName + "] SET [InspectionId] = " + m_Id + " WHERE [Id] = 1";

			try
			{
				// Each step opens the connection again, because the previous step's finally closed
				// it.
				DbCon = m_MyDb.Connect;
				OleDbCommand DbCommand = new OleDbCommand(SqlCmd, DbCon);
				DbCon.Open();
				DbCommand.ExecuteNonQuery();
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
			}

			// create command text
            SqlCmd = "INSERT INTO [" + m_TblName + "] ([Id], [PatientId], [Weight], [Height], [FaciltyId], [DepartmentId], [DoctorId], [Comment], [ReceptionDate], [MeasurementDateTime],[EndTime],[ExpirationTime],[Interval], [Model], [Sn], [CsvFileName])";

			// Numeric values are concatenated into the SQL text, while Comment, Model, Sn and
			// CsvFileName go through ? placeholders.
			SqlCmd += " VALUES(" + m_Id + ",";
			SqlCmd += " " + m_PatientId + ",";
			SqlCmd += " " + m_Weight + ", " + m_Height + ","
				+ m_FaciltyId + "," + m_DepartmentId + "," + m_DoctorId
				+ ",?,";
			// Dates are embedded as quoted strings in the current culture's DateTime format.
			// ExpirationTime receives the TimeSpan EndTime minus MeasurementDateTime as text; for
			// example, 09:00 to 17:30 gives '08:30:00'.
			SqlCmd += " '" + m_ReceptionDate + "', '" + m_MeasurementDateTime + "', '" + m_EndTime + "','" + (m_EndTime-m_MeasurementDateTime) + "'," + m_Interval
				+ ",?,?, ?)";

			// Init DB Access Handle //
			DbDr = null;
			try
			{
				DbCon = m_MyDb.Connect;

				OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
				// OleDb placeholders are positional, so these calls must stay in the order of the
				// ? marks: Comment, Model, Sn, CsvFileName. Null strings are sent as empty.
				DbCom.Parameters.AddWithValue("@Comment", m_Comment ?? "");
				DbCom.Parameters.AddWithValue("@Model", m_Model ?? "");
				DbCom.Parameters.AddWithValue("@Sn", m_Sn ?? "");
				DbCom.Parameters.AddWithValue("@CsvFileName", m_KeiFileName ?? "");
				DbCon.Open();
				// The INSERT runs through ExecuteReader; no result rows are read.
				DbDr = DbCom.ExecuteReader();
				return "";
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}
		}

		/// <summary>
		/// inspectionData修正メソッド
		/// </summary>
		/// <returns></returns>
		public string DataUpdate()
		{
			string SqlCmd = "";
			OleDbConnection DbCon = null;
	
			// create command text
			SqlCmd = "UPDATE [" + m_TblName + "] SET ";

			// Only weight, height, facility, department, doctor, comment, model and serial change;
			// the patient, dates, interval and file name keep their stored values.
			SqlCmd += " [Weight] = " + m_Weight + ", [Height] = " + m_Height + ", [FaciltyId] ="
				+ m_FaciltyId + ", [DepartmentId] = " + m_DepartmentId + ", [DoctorId] = " + m_DoctorId
				+ ", [Comment] = ?"
				+ ", [Model] = ?, [Sn] = ?";

			// Targets the row whose Id is m_Id. If no row matches, nothing changes and the method
			// still returns empty.
			SqlCmd += " WHERE [Id] = " + m_Id;

			// Init DB Access Handle //
			OleDbDataReader DbDr = null;
			try
			{
				DbCon = m_MyDb.Connect;
				OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
				// These parameters follow the order of the ? marks: Comment, Model, Sn.
				DbCom.Parameters.AddWithValue("@Comment", m_Comment ?? "");
				DbCom.Parameters.AddWithValue("@Model", m_Model ?? "");
				DbCom.Parameters.AddWithValue("@Sn", m_Sn ?? "");
				DbCon.Open();
				DbCom.ExecuteNonQuery();
				return "";
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}
		}

		/// <summary>
		/// 計測時刻情報取得メソッド
		/// </summary>
		/// <returns></returns>
		public string KeiTimeRead()
		{
			// SQL文作成
			string SqlCmd = "SELECT [InspectionId]";
			SqlCmd += " FROM [" + this.m_KeiTimeTblName + "]";
			// Matches on file name plus exact start and end times. The times are written between #
			// marks as date literals in the current culture's format.
			SqlCmd += " WHERE [FileName] = ? AND [StartTime] =#"
				+ m_KeiStartTime + "# AND [EndTime] = #"
				+ m_KeiEndTime + "#";
			// Init DB Access Handle //
			OleDbConnection DbCon = null;
			OleDbDataReader DbDr = null;
			try
			{
				DbCon = m_MyDb.Connect;
				OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
				DbCom.Parameters.AddWithValue("@FileName", m_KeiFileName ?? "");
				DbCon.Open();
				DbDr = DbCom.ExecuteReader();
				// Insert IDを取得する。
				if(DbDr.Read())
				{
					// The method reports only whether a matching row exists; the InspectionId read
					// here is not stored in any field.
					int Id = DbDr.GetInt32(0);
					return "";
				}
				// IDが存在しない場合
				return "NOT KEY";
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}
		}

		/// <summary>
		/// MeasurementIndexData挿入メソッド
		/// </summary>
		/// <returns></returns>
		public string MeiInsert(ArrayList DataList)
		{
			string SqlCmd = "";
			OleDbConnection DbCon = null;
			OleDbDataReader DbDr = null;

			// Init DB Access Handle //
			try
			{
				DbCon = m_MyDb.Connect;
				// One connection is opened and reused for every row. An exception stops the loop,
				// leaves the rows already inserted in place, and returns its message.
				DbCon.Open();
				// Each item must be a CCsvData; any other type makes foreach throw
				// InvalidCastException.
				foreach (CCsvData Csv in DataList)
				{
					SqlCmd = "INSERT INTO [" + m_MeiTblName + "] ([Id], [ElapsedTime], [SpO2], [Pulse])  ";

					// Every row is keyed by m_Id, so this runs after DataInsert or after MyId is
					// set.
					SqlCmd += " VALUES(" +m_Id +", "+ Csv.ElapsedTime + ", "
						  + Csv.SP02 + ", " + Csv.Pulse + ")";

					// Init DB Access Handle //
					OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
					DbCom.ExecuteNonQuery();
				}

				return "";
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}
		}

		/// <summary>
		/// 計測時刻情報挿入メソッド
		/// </summary>
		/// <returns></returns>
		public string KeiTimeInsert(ArrayList DataList)
		{
			string SqlCmd = "";
			OleDbConnection DbCon = null;
			OleDbDataReader DbDr = null;

			// Init DB Access Handle //
			try
			{
				DbCon = m_MyDb.Connect;
				DbCon.Open();
				// Each item must be a CKeiTimeList. All rows share m_Id and m_KeiFileName and
				// differ only in start, end and interval.
				foreach (CKeiTimeList Kti in DataList)
				{
					SqlCmd = "INSERT INTO [" + this.m_KeiTimeTblName + "] ([InspectionId], [FileName], [StartTime], [EndTime], [Interval])  ";

					// Start and end times are embedded as quoted strings in the current culture's
					// format, while the file name goes through the ? placeholder.
					SqlCmd += " VALUES(" +m_Id +", ?, '"
						  + Kti.StartTime + "', '" + Kti.EndTime + "', " + Kti.Interval + ")";

					// Init DB Access Handle //
					OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
					DbCom.Parameters.AddWithValue("@FileName", m_KeiFileName ?? "");
					DbCom.ExecuteNonQuery();
				}

				return "";
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}
		}

		/// <summary>
		/// 全検査データ削除メソッド
		/// </summary>
		/// <returns></returns>
		public string DataDelete(ArrayList DelList)
		{
			string SqlCmd = "";
			OleDbConnection DbCon = null;
			OleDbDataReader DbDr = null;

			// Init DB Access Handle //
			try
			{
				DbCon = m_MyDb.Connect;
				DbCon.Open();
				// Walks DelList from the last element to the first; each element is unboxed as
				// int, so a non-int entry throws.
				for(int i=DelList.Count-1;i>=0;i--)
				{
					// InspectionDataテーブル
					SqlCmd = "DELETE FROM [InspectionData] WHERE [InspectionData].[Id] = " + (int)DelList[i];
					OleDbCommand DbCom = new OleDbCommand(SqlCmd, DbCon);
					DbDr = DbCom.ExecuteReader();

					// IspectionMeiテーブル
					SqlCmd = "DELETE FROM [InspectionMei] WHERE [InspectionMei].[Id] = " + (int)DelList[i];
					DbCom = new OleDbCommand(SqlCmd, DbCon);
					DbDr = DbCom.ExecuteReader();

					// ReportDataテーブル
					SqlCmd = "DELETE FROM [ReportData] WHERE [ReportData].[InspectionId] = " + (int)DelList[i];
					DbCom = new OleDbCommand(SqlCmd, DbCon);
					DbDr = DbCom.ExecuteReader();

					// DataMaskテーブル
					SqlCmd = "DELETE FROM [DataMask] WHERE [DataMask].[InspectionId] = " + (int)DelList[i];
					DbCom = new OleDbCommand(SqlCmd, DbCon);
					DbDr = DbCom.ExecuteReader();

					// MeasurementTimeDataテーブル
					SqlCmd = "DELETE FROM [MeasurementTimeData] WHERE [MeasurementTimeData].[InspectionId] = " + (int)DelList[i];
					DbCom = new OleDbCommand(SqlCmd, DbCon);
					DbDr = DbCom.ExecuteReader();
				}
				// An empty DelList deletes nothing and returns an empty string.
				return "";
			}
			catch(Exception exc)
			{
				return exc.Message;
			}
			finally
			{
				if (DbCon != null)
					DbCon.Close();
				if (DbDr != null)
					DbDr.Close();
			}
		}

		/// <summary>
		/// データベースオープン状態の解放
		/// </summary>
		public void close()
		{
			// Hands off to CDb.ConnectClose to release the connection state that CDb holds.
			this.m_MyDb.ConnectClose();
		}
	}
}
