/*
 * Holds the settings row of table BasicMst with Id 1 and moves it between the database and four
 * fields. SqlRead fills the fields from the row, and SqlUpdate writes a chosen subset of them
 * back. Both take a connection from CDb's Connect, close it before returning, and report status as
 * a string that is empty on success and holds an error text otherwise. Callers therefore check the
 * return value instead of catching exceptions, and they set the properties between a read and an
 * update.
 */
using System;
using System.Text;
using System.Data.OleDb;

namespace Solnelor.Data
{
    class CDbBasic
    {
        private CDb m_MyDb;
        private short m_StanderdType;
        private int m_Standard;
        private int m_Standard1;
        private string m_SaveFileName = "";

        public CDbBasic()
        {
            m_MyDb = new CDb();

        }

        //******************************************************
        //プロパティ
        //******************************************************

        /// <summary>
        /// 西暦／JS1166年／半角　設定値
        /// </summary>
        public short MyStanderdType
        {
            get { return m_StanderdType; }
            set
            {
                m_StanderdType = value;
            }
        }

        /// <summary>
        /// US or EU
        /// </summary>
        public int MyStandard
        {
            get { return m_Standard; }
            set
            {
                m_Standard = value;
            }
        }

        /// <summary>
        /// フレンチ
        /// </summary>
        public int MyStandard1
        {
            get { return m_Standard1; }
            set
            {
                m_Standard1 = value;
            }
        }

        /// 搬送情報CSVファイルを保存したパス名＆ファイル名
        public string MySaveFileName
        {
            get { return m_SaveFileName; }
            set
            {
                m_SaveFileName = value;
            }
        }


        //******************************************************
        //データベースメソッド
        //******************************************************
        public string SqlRead()
        {
            OleDbConnection cn = null;
            OleDbDataReader dr = null;
            try
            {
                string sql = "SELECT "
                            + "[StanderdType]"
                    + ", [Standerd]"
                    + ", [Standerd1]"
                    + ", [SaveFileName]"
                    + " FROM [BasicMst]"
                    + " WHERE Id = 1";

                cn = m_MyDb.Connect;
                OleDbCommand cd = new OleDbCommand(sql, cn);
                cn.Open();
                dr = cd.ExecuteReader();
                if (dr.Read())
                {
                    // The getters are typed, so the columns must hold a 16-bit integer, two 32-bit
                    // integers and text. A NULL or another type throws, and any fields assigned
                    // before that keep their new values.
                    m_StanderdType = dr.GetInt16(0);
                    m_Standard = dr.GetInt32(1);
                    m_Standard1 = dr.GetInt32(2);
                    m_SaveFileName = dr.GetString(3);
                    return "";
                }
                else
                {
                    // A missing row is reported as this text and the fields are left unchanged.
                    return "NOT KEY";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        public string SqlUpdate(int UpKbn)
        {
            string sql = "";
            OleDbConnection cn = null;
            try
            {
                cn = m_MyDb.Connect;
                // 0 writes type, standard and file name; 2 writes type and both standards; 3
                // writes only the file name. Any other value leaves sql empty, so ExecuteNonQuery
                // fails and its message is returned.
                switch (UpKbn)
                {
                    case 0:
                        sql = "UPDATE [BasicMst] SET ";
                        // Numbers are written into the text. With type 1 and standard 2, case 0
                        // builds UPDATE [BasicMst] SET  [StanderdType] = 1, [Standerd] = 2,
                        // [SaveFileName] = ? WHERE [Id] = 1.
                        sql = sql + " [StanderdType] = " + m_StanderdType;
                        sql = sql + ", [Standerd] = " + m_Standard;
                        sql = sql + ", [SaveFileName] = ?";
                        sql += " WHERE [Id] = 1";
                        break;

                    case 2:
                        sql = "UPDATE [BasicMst] SET ";
                        sql = sql + " [StanderdType] = " + m_StanderdType;
                        sql = sql + ", [Standerd] = " + m_Standard;
                        sql = sql + ", [Standerd1] = " + m_Standard1;
                        sql += " WHERE [Id] = 1";
                        break;
                    case 3:
                        sql = "UPDATE [BasicMst] SET [SaveFileName] = ?" + " WHERE Id = 1";

                        break;
                }
                OleDbCommand cd = new OleDbCommand(sql, cn);
                if ((UpKbn == 0) || (UpKbn == 3))
                {
                    // OleDb binds ? markers by position, so the name given here does not matter. A
                    // null file name is sent as an empty string.
                    cd.Parameters.AddWithValue("@SaveFileName", m_SaveFileName ?? "");
                }
                cn.Open();
                cd.ExecuteNonQuery();
                // Success is reported as an empty string even when no row has Id 1.
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// データベースクローズ
        /// </summary>
        public void close()
        {
            // Delegates to CDb; SqlRead and SqlUpdate already close the connections they open.
            m_MyDb.ConnectClose();
        }





    }
}
