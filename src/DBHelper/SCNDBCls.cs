/*
 * Loads the VESSEL and SCN tables into one shared DataSet and writes SCN edits back through one
 * shared SqlDataAdapter. OpenSCN fills SCN with renamed columns, SetSCNSqlCommand attaches insert,
 * update and delete commands whose parameters read those renamed columns, and UpdateTable then
 * sends the changes. SetSCNSqlCommand must run before UpdateTable. Failures return false and leave
 * the exception message in SetErrorMsg.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SolvoRio.StdLib.DBBaseHelper;


namespace SolvoRio.StdLib.DBHelper
{
    public class SCNDBCls : RADBBase
    {
        /// <summary>
        /// Tables are stored under the names "VESSEL" and "SCN", and UpdateTable looks them up by
        /// the same name.
        /// </summary>
        public DataSet ds = new DataSet("DATASET");
        private SqlCommand cmdDelete = new SqlCommand();
        private SqlCommand cmdInsert = new SqlCommand();
        private SqlCommand cmdUpdate = new SqlCommand();
        private SqlConnection Conn = new SqlConnection();
        public string DataBaseName = "";
        /// <summary>
        /// Only SetSCNSqlCommand assigns this adapter's commands, so UpdateTable always uses the
        /// SCN statements.
        /// </summary>
        public SqlDataAdapter ad = new SqlDataAdapter();

        public SCNDBCls()
            : base()
        {

        }

        public bool OpenVesselID()
        {
            return FillTable(ds, "VESSEL", "SELECT VSL_ID, VSL_DESC FROM VESSEL");
        }

        /// <summary>
        /// Fills SCN; Filter is a WHERE tail on the table's own column names (ETADate, ETDDate).
        /// </summary>
        public bool OpenSCN(string Filter)
        {
            return FillTable(ds, "SCN", "SELECT SCN, VESSELID AS [VESSEL NAME], VOYAGE AS [VOYAGE NO], ETADate AS ETA, ETDDate AS ETD FROM SCN " + Filter);
        }

        public bool UpdateTable(string TableName)
        {
            bool b = false;
            try
            {
                // Each added, modified or deleted row of the named table is sent through the
                // matching adapter command. Any exception makes the method return false.
                ad.Update(ds, TableName);
                b = true;
            }
            catch (Exception ex)
            {
                SetErrorMsg = ex.Message;
            }
            return b;
        }

        public void SetSCNSqlCommand()
        {
            // Set up INSERT command and parameters.
            cmdInsert.CommandText = @"INSERT INTO SCN(SCN, VESSELID, VOYAGE, ETADate, ETDDate) 
                                              VALUES (@CODE, @VESSELID, @VOYAGE,  @ETADate, @ETDDate)";

            SetSCNSqlCmdParameter(ref cmdInsert);
            ad.InsertCommand = cmdInsert;

            // Set up UPDATE command and parameters.
            cmdUpdate.CommandText=@"UPDATE SCN SET VESSELID = @VESSELID, VOYAGE = @VOYAGE, ETADate = @ETADate, ETDDate = @ETDDate, LAST_UPDATE=getdate()
				                              WHERE (SCN = @CODE)";

            SetSCNSqlCmdParameter(ref cmdUpdate);
            ad.UpdateCommand = cmdUpdate;

            // Set up DELETE command and parameters.
            cmdDelete.CommandText = "DELETE FROM SCN WHERE (SCN = @CODE)";
            
            SetSCNSqlCmdParameter(ref cmdDelete);
            ad.DeleteCommand = cmdDelete;
        }

        //SqlCommand Parameter
        private void SetSCNSqlCmdParameter(ref SqlCommand cmd)
        {
            // Each command gets newly created parameters, since one SqlParameter cannot sit in two
            // collections.
            cmd.Connection = GetConnection;
            cmd.CommandType = CommandType.Text;

            // Source columns are the aliases from OpenSCN, so a row whose VOYAGE NO is "V12" binds
            // @VOYAGE = "V12". The DELETE text uses only @CODE.
            cmd.Parameters.Add(new SqlParameter("@CODE", SqlDbType.NVarChar,35, "SCN"));
            cmd.Parameters.Add(new SqlParameter("@VESSELID", SqlDbType.NVarChar, 9, "VESSEL NAME"));
            cmd.Parameters.Add(new SqlParameter("@VOYAGE", SqlDbType.NVarChar, 17, "VOYAGE NO"));
            cmd.Parameters.Add(new SqlParameter("@ETADate", SqlDbType.DateTime, 8, "ETA"));
            cmd.Parameters.Add(new SqlParameter("@ETDDate", SqlDbType.DateTime, 8, "ETD"));
        }

        public bool ExcuteScalarInt(string SQLStatement,ref int Output)
        {
            bool b = false;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = SQLStatement;
                cmd.Connection = GetConnection;
                // ExecuteScalar returns an object. A null, DBNull or non-int result makes the cast
                // throw, which is caught here, so the method returns false and Output keeps its
                // old value.
                Output = (int) cmd.ExecuteScalar();
                b = true;

            }catch (Exception ex)
            {
                SetErrorMsg = "ExcuteScalarInt :" + ex.Message;
            }
            return b;
        }
    }
}
