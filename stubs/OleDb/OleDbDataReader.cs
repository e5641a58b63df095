// Stands in for the Jet OLE DB provider (System.Data.OleDb): the rows that a statement returned
// on SQLite, read with the typed getters that the code calls.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader
    {
        private List<object[]> m_Rows = new List<object[]>();
        private int m_Row = -1;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                m_Rows.Add(row);
            }
        }

        public bool Read()
        {
            m_Row++;
            return m_Row < m_Rows.Count;
        }

        public object GetValue(int ordinal)
        {
            return m_Rows[m_Row][ordinal];
        }

        public bool IsDBNull(int ordinal)
        {
            return GetValue(ordinal) is DBNull;
        }

        public short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal));
        }

        public int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal));
        }

        public string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        /// <summary>
        /// Dates are stored as text and parsed in the current culture, as the code wrote them.
        /// </summary>
        public DateTime GetDateTime(int ordinal)
        {
            object value = GetValue(ordinal);
            if (value is DateTime)
                return (DateTime)value;
            return DateTime.Parse((string)value);
        }

        public void Close()
        {
            m_Rows.Clear();
        }
    }
}
