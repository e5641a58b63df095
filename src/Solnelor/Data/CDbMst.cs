using System;
using System.Collections;
using System.Data.OleDb;
using Solnelor.Struct;

namespace Solnelor.Data
{
    /// <summary>
    /// Reads a code list (column 0 as the id, column 1 as the text) into CCodeTblList items; it
    /// returns an empty string on success or an error message.
    /// </summary>
    class CDbMst
    {
        private CDb m_MyDb;

        public CDbMst()
        {
            m_MyDb = new CDb();
        }

        /// <summary>
        /// Values are bound in order to the ? markers of SqlCmd.
        /// </summary>
        public string GetList(string SqlCmd, ref ArrayList DataList, params object[] Values)
        {
            OleDbConnection con = null;
            OleDbDataReader reader = null;
            DataList.Clear();
            try
            {
                con = m_MyDb.Connect;

                OleDbCommand com = new OleDbCommand(SqlCmd, con);
                foreach (object Value in Values)
                {
                    com.Parameters.AddWithValue("?", Value);
                }
                con.Open();
                reader = com.ExecuteReader();

                while (reader.Read())
                {
                    string Name = "";
                    if (!reader.IsDBNull(1))
                    {
                        Name = reader.GetValue(1).ToString();
                    }
                    DataList.Add(new CCodeTblList(reader.GetInt32(0), Name));
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (con != null) con.Close();
                if (reader != null) reader.Close();
            }
        }
    }
}
