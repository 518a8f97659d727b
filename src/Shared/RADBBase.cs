using System;
using System.Data;
using System.Data.SqlClient;
using SolvoRio.StdLib.ConnectionObj;

namespace SolvoRio.StdLib.DBBaseHelper
{
    /// <summary>
    /// Base of the data helpers: one open connection per helper, opened on first use from the
    /// program's connection setting, and the text of the last error.
    /// </summary>
    public class RADBBase
    {
        private SqlConnection conn;
        private string errorMsg = "";

        public RADBBase()
        {
        }

        public SqlConnection GetConnection
        {
            get
            {
                if (conn == null)
                    conn = new SqlConnection(ConnectionSetting.ConnectionString);
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                return conn;
            }
        }

        public string SetErrorMsg
        {
            set { errorMsg = value; }
        }

        public string GetErrorMsg
        {
            get { return errorMsg; }
        }

        /// <summary>
        /// Fills ds.Tables[tableName] from selectSql. A table filled before is emptied and refilled
        /// in place, so its primary key stays set.
        /// </summary>
        protected bool FillTable(DataSet ds, string tableName, string selectSql)
        {
            try
            {
                if (ds.Tables.Contains(tableName))
                    ds.Tables[tableName].Clear();
                using (SqlCommand cmd = new SqlCommand(selectSql, GetConnection))
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    adapter.Fill(ds, tableName);
                return true;
            }
            catch (Exception ex)
            {
                SetErrorMsg = ex.Message;
                return false;
            }
        }
    }
}
