/*
 * Loads port, customs station and STUFFPT rows into one shared DataSet through the base class's
 * FillTable, and writes STUFFPT changes back through one shared SqlDataAdapter.
 * SetPortOperatorSqlCommand must run before UpdateTable so the adapter has insert, update and
 * delete commands, each bound to the same six DataTable columns. Failures return false and leave
 * the message in SetErrorMsg.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SolvoRio.StdLib.DBBaseHelper;

namespace SolvoRio.StdLib.DBHelper
{
    public class PortOperatorDBCls : RADBBase
    {
        public DataSet ds = new DataSet("DATASET");
        public string DataBaseName = "";

        private SqlCommand cmdDelete = new SqlCommand();
        private SqlCommand cmdInsert = new SqlCommand();
        private SqlCommand cmdUpdate = new SqlCommand();
        private SqlConnection Conn = new SqlConnection();
        public SqlDataAdapter ad = new SqlDataAdapter();

        public PortOperatorDBCls()
        {

        }

        public bool OpenPort()
        {
            return FillTable(ds, "PORT", "SELECT CODE, DESCRIPTION FROM PORT");
        }

        public bool OpenCustomsStation()
        {
            return FillTable(ds, "CUSTOMS_STATION", "SELECT CODE, DESCRIPTION FROM CUSTOMS_STATION");
        }

        public bool OpenPortOperator(string Filter)
        {
            // Filter is appended verbatim after the table name, so it must be empty or a complete
            // clause such as a WHERE condition. DESC1 is aliased to DESCRIPTION so it matches the
            // source column of the @DESCRIPTION parameter.
            return FillTable(ds, "STUFFPT", "SELECT CODE, DESC1 AS DESCRIPTION, BY_USER, BEENUSED, PORT, STATION FROM STUFFPT " + Filter);
        }
        // TableName nov STUFFPT
 
        public bool UpdateTable(string TableName)
        {
            bool Ret = false;
            try
            {
                // Update runs the adapter's insert, update or delete command for each added,
                // modified or deleted row of that table. If a needed command was never set, it
                // throws and the method returns false.
                ad.Update(ds, TableName);
                Ret = true;
            }
            catch (Exception x)
            {
                SetErrorMsg = x.Message;
            }
            return (Ret);
        }

        public void SetPortOperatorSqlCommand()
        {

            cmdInsert.CommandText = @"INSERT INTO STUFFPT(CODE, DESC1, BY_USER, BEENUSED, PORT, STATION) 
                                                 VALUES (@CODE, @DESCRIPTION, @BY_USER, @BEENUSED, @PORT, @STATION)";


            SetPortOperatorSqlCmdParameter(ref cmdInsert);
            ad.InsertCommand = cmdInsert;

            // Update Command  nov STUFFPT

            cmdUpdate.CommandText = @"UPDATE STUFFPT SET CODE = @CODE, DESC1 = @DESCRIPTION, BY_USER = @BY_USER, BEENUSED = @BEENUSED, PORT = @PORT, STATION = @STATION, LAST_UPDATE=getdate()
                                                                 WHERE (CODE = @CODE)";

            // The WHERE clause matches on the row's current CODE value, the version a
            // source-column parameter reads by default.
            SetPortOperatorSqlCmdParameter(ref cmdUpdate);
            ad.UpdateCommand = cmdUpdate;

            // Delete Command  nov STUFFPT
            cmdDelete.CommandText = @"DELETE FROM STUFFPT 
                                           WHERE (CODE = @CODE)";

            SetPortOperatorSqlCmdParameter(ref cmdDelete);
            ad.DeleteCommand = cmdDelete;

        }

        /// <summary>
        /// The source column names tie each parameter to the columns filled by OpenPortOperator, so
        /// that query and these mappings must stay in step.
        /// </summary>
        private void SetPortOperatorSqlCmdParameter(ref SqlCommand cmd)
        {
            cmd.Connection = GetConnection;
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add(new SqlParameter("@CODE", SqlDbType.NVarChar, 6, "CODE"));
            cmd.Parameters.Add(new SqlParameter("@DESCRIPTION", SqlDbType.NVarChar, 35, "DESCRIPTION"));
            cmd.Parameters.Add(new SqlParameter("@BY_USER", SqlDbType.NVarChar, 10, "BY_USER"));
            cmd.Parameters.Add(new SqlParameter("@BEENUSED", SqlDbType.Bit, 1, "BEENUSED"));
            cmd.Parameters.Add(new SqlParameter("@PORT", SqlDbType.NVarChar, 5, "PORT"));
            cmd.Parameters.Add(new SqlParameter("@STATION", SqlDbType.NVarChar, 3, "STATION"));
        }

        public bool ExcuteScalarInt(string SQLStatement, ref int Output)
        {

            bool Ret = false;
            try
            {

                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = SQLStatement;
                cmd.Connection = GetConnection;

                // The cast needs a SQL int in the first column of the first row. An empty result
                // or NULL throws, leaving Output unchanged and returning false.
                Output = (int)cmd.ExecuteScalar();

                Ret = true;
            }
            catch (Exception x)
            {
                SetErrorMsg = "ExcuteScalarInt :" + x.Message;
            }


            return (Ret);
        }
    }
}
