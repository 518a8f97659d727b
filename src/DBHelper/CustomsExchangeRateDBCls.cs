/*
 * Loads currency codes and customs exchange rates into a shared DataSet and writes edits to XRATE
 * back through one SqlDataAdapter. OpenCustomExchangeRate fills XRATE with STRDATE renamed to
 * STARTDATE, and the adapter's insert, update and delete commands bind their parameters to those
 * DataTable column names. SetCustomsExchangeRateSqlCommand must run before UpdateTable so the
 * adapter has commands to apply. Failures are caught, stored in the base error message, and
 * reported as a false return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SolvoRio.StdLib.DBHelper
{
    public class CustomsExchangeRateDBCls : DBBaseHelper.RADBBase
    {
        /// <summary>
        /// Holds the CURRENCY and XRATE tables; UpdateTable pushes pending changes from here.
        /// </summary>
        public DataSet ds = new DataSet("DATASET");
        public string DataBaseName = "";

        SqlCommand cmdDelete = new SqlCommand();
        SqlCommand cmdInsert = new SqlCommand();
        SqlCommand cmdUpdate = new SqlCommand();
        SqlConnection Conn = new SqlConnection();
        public SqlDataAdapter ad = new SqlDataAdapter();


        public CustomsExchangeRateDBCls()
        {
        }

        public bool OpenCurrency()
        {
            return FillTable(ds, "CURRENCY", "SELECT CODE, DESCRIPTION FROM CURRENCY");
        }

        /// <summary>
        /// Fills XRATE; Filter is a WHERE tail on the table's own column names (STRDATE, ENDDATE).
        /// </summary>
        public bool OpenCustomExchangeRate(string Filter)
        {
            // The STARTDATE alias is the column name that the adapter parameters read, so it must
            // stay in step with SetCustomsExchangeRateSqlCmdParameter.
            return FillTable(ds, "XRATE", "SELECT CURRENCY, STRDATE AS STARTDATE, ENDDATE, IMPRATE, EXPRATE FROM XRATE " + Filter);
        }


        public bool UpdateTable(string TableName)
        {
            bool bRet = false;
            try
            {
                // Each changed row is sent through the Insert, Update or Delete command that
                // matches its RowState.
                ad.Update(ds, TableName);
                bRet = true;
            }
            catch (Exception ex)
            {
                // On failure the method returns false and the message is kept for the caller.
                this.SetErrorMsg = ex.Message;
            }

            return bRet;
        }


        public void SetCustomsExchangeRateSqlCommand()
        {
            cmdInsert.CommandText =
            @"INSERT INTO XRATE(CURRENCY, STRDATE, ENDDATE, IMPRATE, EXPRATE) 
                                    VALUES (@CURRENCY, @STARTDATE, @ENDDATE, @IMPRATE, @EXPRATE)";

            this.SetCustomsExchangeRateSqlCmdParameter(ref cmdInsert);
            ad.InsertCommand = cmdInsert;

            // LAST_UPDATE is stamped by the server, so it has no parameter.
            cmdUpdate.CommandText =
            @"UPDATE XRATE SET CURRENCY = @CURRENCY, STRDATE = @STARTDATE, ENDDATE = @ENDDATE, IMPRATE = @IMPRATE, EXPRATE = @EXPRATE, LAST_UPDATE=getdate()
                                                   WHERE (CURRENCY = @CURRENCY) AND (STRDATE = @STARTDATE)";

            this.SetCustomsExchangeRateSqlCmdParameter(ref cmdUpdate);
            ad.UpdateCommand = cmdUpdate;

            cmdDelete.CommandText = "DELETE FROM XRATE WHERE (CURRENCY = @CURRENCY) AND (STRDATE = @STARTDATE)";

            this.SetCustomsExchangeRateSqlCmdParameter(ref cmdDelete);
            ad.DeleteCommand = cmdDelete;
        }


        private void SetCustomsExchangeRateSqlCmdParameter(ref SqlCommand cmd)
        {
            cmd.Connection = base.GetConnection;
            cmd.CommandType = CommandType.Text;
            // The fourth argument names the DataTable column that each parameter takes its value
            // from for every row.
            cmd.Parameters.Add(new SqlParameter("@CURRENCY", SqlDbType.NVarChar, 3, "CURRENCY"));
            cmd.Parameters.Add(new SqlParameter("@STARTDATE", SqlDbType.DateTime, 8, "STARTDATE"));
            cmd.Parameters.Add(new SqlParameter("@ENDDATE", SqlDbType.DateTime, 8, "ENDDATE"));
            cmd.Parameters.Add(new SqlParameter("@IMPRATE", SqlDbType.Float, 8, "IMPRATE"));
            cmd.Parameters.Add(new SqlParameter("@EXPRATE", SqlDbType.Float, 8, "EXPRATE"));
        }


        public bool ExcuteScalarInt(string SQLStatement, ref int Output)
        {
            bool b = false;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = SQLStatement;
                cmd.Connection = base.GetConnection;
                // A NULL or non-int result makes the cast throw, so the method returns false and
                // Output keeps its old value.
                Output = (int)cmd.ExecuteScalar();
                b = true;
            }
            catch (Exception err)
            {
                base.SetErrorMsg = "ExcuteScalarInt :" + err.Message;

            }
            return b;
        }

    }

}
