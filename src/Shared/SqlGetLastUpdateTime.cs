using System;
using System.Data;
using System.Data.SqlClient;

namespace SolvoRio.StdRefTableWS.DBHelper
{
    /// <summary>
    /// Hands the portal's downloaded rows to the screen that asked for them.
    /// </summary>
    public delegate void CloseWaitFrmDelegate(DataSet ds);

    /// <summary>
    /// State of one portal download: the screen's merge delegate, and the rows and error text
    /// that the portal gave back.
    /// </summary>
    public class CallbackObj
    {
        public CloseWaitFrmDelegate closeDeg;
        public DataSet ds;
        public string ErrMsg;
    }

    /// <summary>
    /// The latest LAST_UPDATE of a local table, the time the portal download asks for rows after.
    /// </summary>
    public class SqlGetLastUpdateTime
    {
        private SqlConnection conn;

        public SqlConnection SetConnection
        {
            set { conn = value; }
        }

        public DateTime GetLastUpdateCER() { return GetLastUpdate("XRATE"); }

        public DateTime GetLastUpdatePortOp() { return GetLastUpdate("STUFFPT"); }

        public DateTime GetLastUpdateProdCode() { return GetLastUpdate("COMMODITY"); }

        public DateTime GetLastUpdateSCN() { return GetLastUpdate("SCN"); }

        /// <summary>
        /// An empty table gives 1 Jan 1900, so every portal row is newer.
        /// </summary>
        private DateTime GetLastUpdate(string table)
        {
            using (SqlCommand cmd = new SqlCommand("SELECT max(LAST_UPDATE) FROM " + table, conn))
            {
                object last = cmd.ExecuteScalar();
                return last is DateTime ? (DateTime)last : new DateTime(1900, 1, 1);
            }
        }
    }
}
