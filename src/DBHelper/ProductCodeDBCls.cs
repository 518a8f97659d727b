/*
 * Loads tariff, subcode and commodity rows into one shared DataSet and writes commodity changes
 * back through a SqlDataAdapter. Each Open method fills its own named table of ds through the base
 * FillTable. SetProductCodeSqlCommand must run before UpdateTable so the adapter has insert,
 * update and delete commands on the base connection. UpdateTable and ExcuteScalarInt catch errors,
 * pass the message to SetErrorMsg and return false.
 */
using System;
using SolvoRio.StdLib.DBBaseHelper ;
using System.Data ;
using System.Data.OleDb ;
using System.Data.SqlClient ;
using System.Windows.Forms ;


namespace SolvoRio.StdLib.DBHelper
{
	public class ProductCodeDBCls : RADBBase
	{
		/// <summary>
		/// Shared by every Open method, each using its own table name, and written back by
		/// UpdateTable.
		/// </summary>
		public DataSet ds = new DataSet("DATASET");
		private SqlCommand cmdDelete = new SqlCommand();
		private SqlCommand cmdInsert = new SqlCommand();
		private SqlCommand cmdUpdate = new SqlCommand();
		private SqlConnection Conn = new SqlConnection();
		
		public string DataBaseName = "";
		/// <summary>
		/// Its insert, update and delete commands are set only in SetProductCodeSqlCommand.
		/// </summary>
		public SqlDataAdapter ad = new SqlDataAdapter();
		
		
		public ProductCodeDBCls()
		{
		}

		public bool OpenTARIFF()
		{
			return FillTable(ds, "TARIFF", "SELECT TC_CODE, TC_DESC, TC_IMPDUTY, TC_IMPQTY, TC_STDUTY, TC_STQTY, TC_STUNIT, TC_EXDUTY, TC_EXQTY, TC_EXWITHCESS, TC_GAZETTED, TC_EXPERMIT FROM TARIFF");
		}

		public bool OpenTARIFF_AHTN_ITEM()
		{
			return FillTable(ds, "TARIFF_AHTN_ITEM", "SELECT TC_CODE, TC_DESC, TC_IMPDUTY, TC_IMPQTY, TC_STDUTY, TC_STQTY, TC_STUNIT, TC_EXDUTY, TC_EXQTY, TC_EXWITHCESS, TC_GAZETTED, TC_EXPERMIT FROM TARIFF_AHTN_ITEM");
		}

		public bool OpenTARIFF_SUBCODE()
		{
			return FillTable(ds, "SUBCODE", "SELECT SUB_CODE, SUB_DESC, SUB_TYPE FROM SUBCODE");
		}

		/// <summary>
		/// Filter is appended verbatim after "FROM COMMODITY ", so it must be empty or a clause
		/// such as a WHERE condition. The aliases become the DataSet column names that the adapter
		/// parameters read.
		/// </summary>
		public bool OpenProductCode(string Filter)
		{
			return FillTable(ds, "COMMODITY", "SELECT CODE, DESC1 AS DESCRIPTION1, DESC2 AS DESCRIPTION2, BRANCH, TC_CODE AS [PDK TARIFF NAME], HS_TYPE, AHTN_CODE AS [AHTN TARIFF NAME], SUB_CODE FROM COMMODITY " + Filter);
		}

		/// <summary>
		/// Returns true only if ad.Update finished without an exception for the named table.
		/// </summary>
		public bool UpdateTable(string TableName)
		{
		   bool  res = false ;
		   try
		   {
		     ad.Update(ds,TableName);
             res = true ;
		   }
		   catch (Exception ex)
		   {
		     base.SetErrorMsg = ex.Message ;  
		   }
		   return (res);
		}

        public void SetProductCodeSqlCommand()
        {
          cmdInsert.CommandText = "INSERT INTO COMMODITY(CODE, DESC1, DESC2, BRANCH, TC_CODE, HS_TYPE, AHTN_CODE, SUB_CODE) " +
                                   "VALUES (@CODE, @DESCRIPTION1, @DESCRIPTION2, @BRANCH, @TARIFF_CODE, @HS_TYPE, @AHTN_CODE, @SUB_CODE)";
          SetProductCodeSqlCmdParameter(ref cmdInsert);
          ad.InsertCommand = cmdInsert ;

          cmdUpdate.CommandText = "UPDATE COMMODITY SET CODE = @CODE, DESC1 = @DESCRIPTION1, DESC2 = @DESCRIPTION2, BRANCH = @BRANCH, TC_CODE = @TARIFF_CODE, HS_TYPE = @HS_TYPE, AHTN_CODE = @AHTN_CODE, SUB_CODE = @SUB_CODE, LAST_UPDATE=getdate()" +
                                   " WHERE (CODE = @CODE)";
          SetProductCodeSqlCmdParameter(ref cmdUpdate);
          ad.UpdateCommand = cmdUpdate ;

          cmdDelete.CommandText = "DELETE FROM COMMODITY WHERE (CODE = @CODE)";
          SetProductCodeSqlCmdParameter(ref cmdDelete);
          ad.DeleteCommand = cmdDelete ;
      	
        }

        private void SetProductCodeSqlCmdParameter(ref SqlCommand cmd)
        {
          cmd.Connection = this.GetConnection;
          cmd.CommandType = CommandType.Text;

          cmd.Parameters.Add(new SqlParameter("@CODE", SqlDbType.NVarChar,20 ,"CODE")); 
          cmd.Parameters.Add(new SqlParameter("@DESCRIPTION1", SqlDbType.NVarChar,70 ,"DESCRIPTION1")); 
          cmd.Parameters.Add(new SqlParameter("@DESCRIPTION2", SqlDbType.NVarChar,70 ,"DESCRIPTION2")); 
          cmd.Parameters.Add(new SqlParameter("@BRANCH", SqlDbType.NVarChar,3 ,"BRANCH")); 
          cmd.Parameters.Add(new SqlParameter("@TARIFF_CODE", SqlDbType.NVarChar,11 ,"PDK TARIFF NAME")); 
          cmd.Parameters.Add(new SqlParameter("@HS_TYPE", SqlDbType.NVarChar,1 ,"HS_TYPE")); 
          cmd.Parameters.Add(new SqlParameter("@AHTN_CODE", SqlDbType.NVarChar,10 ,"AHTN TARIFF NAME")); 
          cmd.Parameters.Add(new SqlParameter("@SUB_CODE", SqlDbType.NVarChar,1 ,"SUB_CODE")); 
            
        }

       /// <summary>
       /// Output is set only on success. A null result, when no row comes back, or a non-int value
       /// makes the cast throw. The catch then returns false and Output keeps its old value.
       /// </summary>
       public  bool ExcuteScalarInt(string SQLStatement,ref int Output)
       {
	        bool flag = false;
	       try
	       {
		        SqlCommand cmd = new SqlCommand();
		        cmd.CommandText = SQLStatement ;
		        cmd.Connection = this.GetConnection;
		        Output =   (int)cmd.ExecuteScalar();
		        flag = true;
	        }
	        catch(Exception ex)
	        {
		         this.SetErrorMsg="ExcuteScalarInt :" + ex.Message;
	        }  
	        return flag ;
        } 
		
	
	}
}
