// Stands in for the Jet OLE DB provider (System.Data.OleDb), which does not exist here: the
// connection opens the SQLite file that the connection string names, through Mono.Data.Sqlite.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private string m_ConnectionString = "";
        private SqliteConnection m_Sqlite;

        /// <summary>
        /// Like the real connection, it cannot be changed while the connection is open.
        /// </summary>
        public string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                if (m_Sqlite != null)
                    throw new InvalidOperationException("接続が開いているため、接続文字列は変更できません。");
                m_ConnectionString = value;
            }
        }

        public ConnectionState State
        {
            get { return m_Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection Sqlite
        {
            get
            {
                if (m_Sqlite == null)
                    throw new InvalidOperationException("接続が開いていません。");
                return m_Sqlite;
            }
        }

        /// <summary>
        /// Opens the file after "Data source=" as System.IO names it; a missing file is an error,
        /// no database is created.
        /// </summary>
        public void Open()
        {
            if (m_Sqlite != null)
                throw new InvalidOperationException("接続は既に開いています。");
            string file = "";
            foreach (string part in m_ConnectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data source", StringComparison.OrdinalIgnoreCase))
                    file = part.Substring(eq + 1).Trim();
            }
            if (!File.Exists(file))
                throw new FileNotFoundException("データベースが見つかりません。", file);
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = Path.GetFullPath(file);
            SqliteConnection sqlite = new SqliteConnection(builder.ConnectionString);
            sqlite.Open();
            m_Sqlite = sqlite;
        }

        public void Close()
        {
            if (m_Sqlite != null)
            {
                m_Sqlite.Close();
                m_Sqlite = null;
            }
        }
    }
}
