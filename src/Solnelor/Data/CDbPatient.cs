/*
 * Holds one patient record in fields and moves it to and from the PatientMst table over OLE DB.
 * SqlRead fills the fields from the row with the given Id, while SqlUpdate and SqlInsert write the
 * current field values, so an edit is a read, property changes, then an update. Each SQL method
 * returns an empty string on success and the exception message when its try block fails.
 */
using System;
using System.Text;
using System.Data.OleDb;


namespace Solnelor.Data
{
    class CDbPatient
    {
        /// <summary>
        /// Stays -1 until set through MyId or by a successful SqlRead.
        /// </summary>
        private int m_Id = -1;
        private string m_Name = "";
        private Int16 m_Weight;
        private Int16 m_Height;
        private DateTime m_BirthDate;
        private Int16 m_Sex;

        private CDb m_MyDb;

        public CDbPatient()
        {
            m_MyDb = new CDb();
        }

        public int MyId
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        public string MyName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public Int16 MyWeight
        {
            get { return m_Weight; }
            set { m_Weight = value; }
        }
        public Int16 MyHeight
        {
            get { return m_Height; }
            set { m_Height = value; }
        }
        public DateTime MyBirthDate
        {
            get { return m_BirthDate; }
            set { m_BirthDate = value; }
        }

        public Int16 MySex
        {
            get { return m_Sex; }
            set { m_Sex = value; }
        }
        /// <summary>
        /// The fields change only when a row is found; "NOT KEY" is returned when no row matches.
        /// Columns are read by position in SELECT order, and GetInt16 requires the numeric columns
        /// to be 16-bit.
        /// </summary>
        public string SqlRead(int Id)
        {
            string strSql = "SELECT [Name], [Weight], [Height], [BirthDate], [Sex] FROM [PatientMst] WHERE Id = ?";
            OleDbConnection con = null;
            OleDbDataReader reader = null;
            try
            {

                con = m_MyDb.Connect;

                OleDbCommand com = new OleDbCommand(strSql, con);
                // OLE DB binds the ? marker by position; the parameter name is only a label.
                com.Parameters.Add("Id", OleDbType.Integer).Value = Id;
                con.Open();
                reader = com.ExecuteReader();

                if (reader.Read() == true)
                {
                    m_Id = Id;
                    m_Name = reader.GetString(0);
                    m_Weight = reader.GetInt16(1);
                    m_Height = reader.GetInt16(2);
                    m_BirthDate = reader.GetDateTime(3);
                    m_Sex = reader.GetInt16(4);
                    return "";
                }
                else
                {
                    return "NOT KEY";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // Closes the connection first, then the reader.
                if (con != null) con.Close();
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// 患者情報の変更
        /// </summary>
        public string SqlUpdate(int Id)
        {
            OleDbConnection con = null;
            try
            {
                con = m_MyDb.Connect;

                // The Add calls must follow the order of the ? markers: the five SET values, then
                // the Id from the argument rather than m_Id.
                OleDbCommand com = new OleDbCommand("UPDATE PatientMst SET Name = ? ,Weight = ? ,Height = ? ,BirthDate = ? ,Sex = ?  WHERE Id = ?", con);
                com.Parameters.Add("Name", OleDbType.VarWChar).Value = m_Name;
                com.Parameters.Add("Weight", OleDbType.Integer).Value = m_Weight;
                com.Parameters.Add("Height", OleDbType.Integer).Value = m_Height;
                com.Parameters.Add("BirthDate", OleDbType.DBDate).Value = m_BirthDate;
                com.Parameters.Add("Sex", OleDbType.Integer).Value = m_Sex;
                com.Parameters.Add("ID", OleDbType.Integer).Value = Id;
                con.Open();
                com.ExecuteNonQuery();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// The new row's key is m_Id, so MyId must be set first, or the row is written with -1.
        /// </summary>
        public string SqlInsert()
        {
            OleDbConnection con = null;
            try
            {

                con = m_MyDb.Connect;

                // OLE DB binds these markers by position as well, so the Add calls follow the
                // column list order.
                OleDbCommand com = new OleDbCommand("INSERT INTO PatientMst ([Id], [Name], [Weight], [Height], [BirthDate], [Sex])values( @Id ,@Name ,@Weight, @Height, @BirthDate, @Sex )", con);
                com.Parameters.Add("ID", OleDbType.VarWChar).Value = m_Id;
                com.Parameters.Add("Name", OleDbType.VarWChar).Value = m_Name;
                com.Parameters.Add("Weight", OleDbType.Integer).Value = m_Weight;
                com.Parameters.Add("Height", OleDbType.Integer).Value = m_Height;
                com.Parameters.Add("BirthDate", OleDbType.DBDate).Value = m_BirthDate;
                com.Parameters.Add("Sex", OleDbType.Integer).Value = m_Sex;
                con.Open();
                com.ExecuteNonQuery();
                return "";				// 「終了」を返します
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (con != null) con.Close();
            }
        }

        public void close()
        {
            //コネクションを閉じる
            m_MyDb.ConnectClose();

        }


    }
}
