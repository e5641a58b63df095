// Stands in for the Jet OLE DB provider (System.Data.OleDb): runs the code's Jet SQL on SQLite.
// #date# literals become quoted text; ? and @Name markers bind the parameters by position.
using System.Collections.Generic;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer,
        VarWChar,
        DBDate
    }

    public class OleDbParameter
    {
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> m_List = new List<OleDbParameter>();

        /// <summary>
        /// Both arguments are ignored in this stub; the real Add gives the new parameter this name
        /// and this OleDbType.
        /// </summary>
        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            OleDbParameter parameter = new OleDbParameter();
            m_List.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            // Only the value is stored here; the real AddWithValue also infers the parameter's
            // type from the value.
            OleDbParameter parameter = Add(parameterName, OleDbType.VarWChar);
            parameter.Value = value;
            return parameter;
        }
    }

    public class OleDbCommand
    {
        private string m_CommandText;
        private OleDbConnection m_Connection;
        private OleDbParameterCollection m_Parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            m_CommandText = cmdText;
            m_Connection = connection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return m_Parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = SqliteCommandGet())
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The reader holds every row that the statement returned, so the connection is free for
        /// the next command while it is open.
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            using (SqliteCommand command = SqliteCommandGet())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                return new OleDbDataReader(reader);
            }
        }

        private SqliteCommand SqliteCommandGet()
        {
            if (m_Connection == null)
                throw new InvalidOperationException("接続が設定されていません。");
            StringBuilder sql = new StringBuilder();
            bool quoted = false;
            int no = 0;
            for (int i = 0; i < m_CommandText.Length; i++)
            {
                char c = m_CommandText[i];
                if (c == '\'')
                {
                    quoted = !quoted;
                    sql.Append(c);
                }
                else if (quoted)
                {
                    sql.Append(c);
                }
                else if (c == '#')
                {
                    sql.Append('\'');
                }
                else if (c == '?' || c == '@')
                {
                    while (c == '@' && i + 1 < m_CommandText.Length && (char.IsLetterOrDigit(m_CommandText[i + 1]) || m_CommandText[i + 1] == '_'))
                        i++;
                    sql.Append("@p" + no);
                    no++;
                }
                else
                {
                    sql.Append(c);
                }
            }
            if (no != m_Parameters.m_List.Count)
                throw new InvalidOperationException("パラメータの数が一致しません。");
            SqliteCommand command = new SqliteCommand(sql.ToString(), m_Connection.Sqlite);
            for (int i = 0; i < no; i++)
            {
                command.Parameters.AddWithValue("@p" + i, m_Parameters.m_List[i].Value ?? DBNull.Value);
            }
            return command;
        }
    }
}
