using System;
using System.Data.OleDb;

namespace Solnelor
{
    class CDb
    {
        private OleDbConnection m_conn = new OleDbConnection();

        /// <summary>
        /// Every read rebuilds the connection string, unless the shared connection is open, before
        /// returning the shared connection. An error from that step is dropped here.
        /// </summary>
        public OleDbConnection Connect
        {
            get { ConnectToAccess();  return m_conn; }
        }

        /// <summary>
        /// Accessへの接続文字列を設定
        /// </summary>
        public string ConnectToAccess()
        {
            string stErr = "";
            try
            {
                if (this.m_conn.State == System.Data.ConnectionState.Closed)
                {
                    this.m_conn.ConnectionString = Properties.Settings.Default.Connection1
                                          + "Data source= " + Properties.Settings.Default.DbPath
                                          + "\\" + Properties.Settings.Default.Connection2;
                }
            }
            catch (Exception exc)
            {
                if (m_conn != null)
                {
                    m_conn.Close();
                }

                return exc.Message;
            }
            return (stErr);
        }

        /// <summary>
        /// 接続をクローズ
        /// </summary>
        public void ConnectClose()
        {
            if (m_conn != null)
            {
                m_conn.Close();
            }
        }
    }
}
