/*
 * Loads trading-partner data and its lookup lists into one shared DataSet, and writes edits back
 * to the TRADER, TRD_DOC, TRD_CONTACT and TRD_PRODUCT tables. The Open methods fill named tables
 * in ds through the base class's FillTable. Each UpdateTable method first points the three shared
 * SqlCommand objects at one table's SQL and parameters, attaches them to that table's adapter, and
 * then lets the adapter send the changed rows. Because the same three command objects serve every
 * table, a save has to rebuild its commands right before Update, as the UpdateTable methods do.
 * The Update and Excute methods report failure by returning false and storing the error text in
 * SetErrorMsg instead of throwing.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using SolvoRio.StdLib.DBBaseHelper;


namespace SolvoRio.StdLib.DBHelper
{
	/// <summary>
	/// One instance holds the DataSet, the adapters and the commands together, so a caller loads
	/// and saves through the same object.
	/// </summary>
	public class TradingPartnerDBCls : RADBBase
    {
        /// <summary>
        /// The Open methods load every table into this one DataSet under the names they pass to
        /// FillTable. The UpdateTable methods take the table name from the caller, so it must match
        /// the name used when the table was filled.
        /// </summary>
        public DataSet ds = new DataSet("DATASET");

        /// <summary>
        /// These three objects are shared by all four command setups. Each Set*SqlCommand
        /// overwrites their text and parameters, so after one setup runs, every adapter holding
        /// them points at that setup's table.
        /// </summary>
        SqlCommand cmdDelete = new SqlCommand();
        SqlCommand cmdInsert = new SqlCommand();
        SqlCommand cmdUpdate = new SqlCommand();

        SqlConnection Conn = new SqlConnection();

        public string DataBaseName = "";

        /// <summary>
        /// ad1 saves TRADER rows, ad2 TRD_DOC, ad3 TRD_CONTACT and ad4 TRD_PRODUCT. Each one gets
        /// its commands from the setup method that assigns it.
        /// </summary>
        public SqlDataAdapter ad1 = new SqlDataAdapter();
        public SqlDataAdapter ad2 = new SqlDataAdapter();
        public SqlDataAdapter ad3 = new SqlDataAdapter();
        public SqlDataAdapter ad4 = new SqlDataAdapter();

        public SqlDataAdapter ad5 = new SqlDataAdapter();
        public SqlDataAdapter ad6 = new SqlDataAdapter();
        
        /// <summary>
        /// These are column names that callers store and read through the SetFieldName and
        /// GetFieldName properties. The SQL in this class is written with fixed column names and
        /// does not read them.
        /// </summary>
        internal string _field1 = "TRADER";
        internal string _field2 = "ROC_NO";
        internal string _field3 = "STAFFNAME";
        internal string _field4 = "DOC_ID";
        internal string _field5 = "PRODUCT_ID";

        /// <summary>
        /// These are column-name and value pairs for a contact, which callers store and read back
        /// through the Contact properties. The values start empty.
        /// </summary>
        internal string _field1Contact = "TRADER";
        internal string _field2Contact = "STAFFNAME";
        internal string _field1ValContact = "";
        internal string _field2ValContact = "";

        /// <summary>
        /// These are the same kind of name and value pairs for a document, reached through the
        /// Document properties.
        /// </summary>
        internal string _field1Doc = "TRADER";
        internal string _field2Doc = "DOC_ID";
        internal string _field1ValDoc = "";
        internal string _field2ValDoc = "";
        
        #region Selfdefine Method
        public TradingPartnerDBCls()
        {
            
        }

        /// <summary>
        /// Each lookup loader returns whatever FillTable reports, and each one writes to its own
        /// table name in ds.
        /// </summary>
        public bool OpenTraderCategory()
        {
            return FillTable(ds, "TCT", "SELECT CODE, DESCRIPTION, TYPE FROM TRADER_CATEGORY");
        }

        public bool OpenOrganizationType()
        {
            return FillTable(ds, "OT", "SELECT CODE, DESCRIPTION FROM ORGANIZATION_TYPE");
        }

        public bool OpenDepartment()
        {
            return FillTable(ds, "DT", "SELECT CODE, DESCRIPTION FROM DEPARTMENT");
        }

        public bool OpenTradingPartner(string Filter)
        {
            // Filter is appended after FROM TRADER with a space between them. An empty string
            // loads every row, and any other text becomes the rest of the statement, for example a
            // WHERE clause.
            return FillTable(ds, "TRADER", @"SELECT TRADER, BRANCH, ROC_NO, NAME, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, AUTH_CODE, CATEGORY, ORG_TYPE,
                TEL_NO1, FAX_NO1, IMP_INCHARGE, IMP_NRIC, IMP_STATUS, EXP_INCHARGE, EXP_NRIC, EXP_STATUS, TEL_NO2, FAX_NO2, EDIMAILBOX,
                DEL_ADD1, DEL_ADD2, DEL_ADD3, DEL_ADD4, BILLTO, ACTIVE, STATUS, STATUSDATE, STATUSREMARK, EMAIL FROM TRADER " + Filter);
        }

        public bool OpenTraderPartnerContact(string Filter)
        {
            // Filter is joined straight to the table name with no space. A non-empty filter
            // therefore has to start with its own space, and an empty one loads all contacts.
            return FillTable(ds, "TRD_CONTACT", "SELECT TRADER, BRANCH, STAFFNAME, STAFFLEVEL, EXT_LINE, PHONE, DEPARTMENT, RELIGION, MAILLABEL, EMAIL FROM TRD_CONTACT" + Filter);
        }

        /// <summary>
        /// Each name has a setter-only property and a getter-only property over the same field, so
        /// a value set through SetFieldName1 is what GetFieldName1 returns.
        /// </summary>
        public string SetFieldName1 { set { _field1 = value; } }
        public string SetFieldName2 { set { _field2 = value; } }
        public string SetFieldName3 { set { _field3 = value; } }
        public string SetFieldName4 { set { _field4 = value; } }
        public string SetFieldName5 { set { _field5 = value; } }

        public string GetFieldName1 { get { return _field1; } }
        public string GetFieldName2 { get { return _field2; } }
        public string GetFieldName3 { get { return _field3; } }
        public string GetFieldName4 { get { return _field4; } }
        public string GetFieldName5 { get { return _field5; } }

        public string SetFieldName1Contact { set { _field1Contact = value; } }
        public string SetFieldName2Contact { set { _field2Contact = value; } }

        public string GetFieldName1Contact { get { return _field1Contact; } }
        public string GetFieldName2Contact { get { return _field2Contact; } }

        public string SetFieldVal1Contact { set { _field1ValContact = value; } }
        public string SetFieldVal2Contact { set { _field2ValContact = value; } }

        public string GetFieldVal1Contact { get { return _field1ValContact; } }
        public string GetFieldVal2Contact { get { return _field2ValContact; } }

        public string SetFieldName1Document { set { _field1Doc = value; } }
        public string SetFieldName2Document { set { _field2Doc = value; } }

        public string GetFieldName1Document { get { return _field1Doc; } }
        public string GetFieldName2Document { get { return _field2Doc; } }

        public string SetFieldVal1Document { set { _field1ValDoc = value; } }
        public string SetFieldVal2Document { set { _field2ValDoc = value; } }

        public string GetFieldVal1Document { get { return _field1ValDoc; } }
        public string GetFieldVal2Document { get { return _field2ValDoc; } }
        #endregion


        #region Trading Partner Master

        /// <summary>
        /// Saves the table named TableName through ad1, after pointing the shared commands at
        /// TRADER. The adapter issues an INSERT, UPDATE or DELETE for each changed row according to
        /// its state. Any error, including an update or delete that matches no row, is caught and
        /// reported as false.
        /// </summary>
        public bool UpdateTable1(string TableName)
        {
            bool Cflag = false;

            try
            {
                #region "==== Sql Statement ==="

                // This must run right before Update, because another save may have left the shared
                // command objects holding a different table's SQL.
                SetTraderSqlCommand();

                #endregion

                // Rows are sent one at a time. An exception stops the save at the failing row, and
                // the rows before it stay written and marked saved.
                ad1.Update(ds, TableName);
                Cflag = true;
            }
            catch (Exception ex)
            {
                // ex.ToString() keeps the exception type and stack trace as well as the message.
                SetErrorMsg = ex.ToString();
            }

            return Cflag;
        }

        /// <summary>
        /// Saves TRD_DOC rows through ad2. It rebuilds the shared commands for that table first,
        /// and on failure it returns false with the full exception text.
        /// </summary>
        public bool UpdateTable2(string TableName)
		{
			bool Cflag = false;

            try
            {
                #region "==== Sql Statement ==="

                SetTraderPartnerDocSqlCommand();
                
                #endregion

                ad2.Update(ds, TableName);
                Cflag = true;
            }
            catch(Exception ex)
            {
                SetErrorMsg = ex.ToString();
            }

			return Cflag;
		}

        /// <summary>
        /// Saves TRD_CONTACT rows through ad3, with the same rebuild-then-update order and error
        /// handling as the other UpdateTable methods.
        /// </summary>
        public bool UpdateTable3(string TableName)
		{

			bool Cflag = false;

            try
            {
                #region "==== Sql Statement ==="

                SetTraderPartnerContactSqlCommand();

                #endregion

                // The adapter sends only the table's changed rows and then marks them saved, so a
                // second save does not send them again and a save with no changes succeeds.
                ad3.Update(ds, TableName);
                Cflag = true;
            }
            catch(Exception ex)
            {
                SetErrorMsg = ex.ToString();
            }
            return Cflag;
		}

        /// <summary>
        /// Saves the product table through ad4, after resetting the shared commands for
        /// TRD_PRODUCT.
        /// </summary>
        public bool UpdateTable4(string TableName)
		{

			bool Cflag = false;

            try
            {
                SetTraderPartnerProductSqlCommand();
                ad4.Update(ds, TableName);
                Cflag = true;
            }
            catch(Exception ex)
			{
                SetErrorMsg = ex.ToString();
            }
            return Cflag;
		}
        
	    /// <summary>
	    /// Saves the product table through ad4, the adapter that the product command setup fills.
	    /// </summary>
	    public bool UpdateTable6(string TableName)
		{
			bool Cflag = false;

			try
			{
				#region "==== Sql Statement ==="

                SetTraderPartnerProductSqlCommand();
                
				#endregion

				ad4.Update(ds, TableName);
				Cflag = true;
			}
			catch(Exception ex)
			{
                SetErrorMsg = ex.ToString();
			}

			return Cflag;
		}
		
		/// <summary>
		/// Sends the changed rows of TableName through ad5 using the commands ad5 already has,
		/// because no command setup runs first. On failure it stores only ex.Message, without the
		/// stack trace.
		/// </summary>
		public bool UpdateContact(string TableName)
		{

			bool Cflag = false;

			try
			{
				ad5.Update(ds, TableName);
				Cflag = true;
			}
			catch (Exception ex)
			{
				SetErrorMsg = ex.Message;
			}

			return Cflag;
		}

        #region "Sql Command"
        /// <summary>
        /// Points cmdInsert, cmdUpdate and cmdDelete at TRADER and attaches them to ad1. Each
        /// command gets a parameter list built from scratch by SetTraderSqlCmdParameter.
        /// </summary>
        public void SetTraderSqlCommand()
        {
            #region "cmdInsert"
            // The placeholders must match the names added by SetTraderSqlCmdParameter, such as
            // @TRADER1 and @EMAIL1. SqlClient binds parameters by name, so the order in which they
            // are added does not matter.
            cmdInsert.CommandText = @"INSERT INTO TRADER(TRADER, BRANCH, ROC_NO, NAME, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, 
                                                         AUTH_CODE, CATEGORY, ORG_TYPE, TEL_NO1, FAX_NO1, IMP_INCHARGE, IMP_NRIC, 
                                                         IMP_STATUS, EXP_INCHARGE, EXP_NRIC, EXP_STATUS, TEL_NO2, FAX_NO2, EDIMAILBOX, 
                                                     DEL_ADD1, DEL_ADD2, DEL_ADD3, DEL_ADD4, BILLTO, ACTIVE, STATUS, STATUSDATE, STATUSREMARK, EMAIL) 
                                                  VALUES(@TRADER1, @BRANCH1, @ROC_NO, @NAME, @ADDRESS1, @ADDRESS2, @ADDRESS3, @ADDRESS4, @AUTH_CODE, @CATEGORY, @ORG_TYPE, @TEL_NO1, @FAX_NO1, @IMP_INCHARGE, @IMP_NRIC, @IMP_STATUS, @EXP_INCHARGE, @EXP_NRIC, @EXP_STATUS, @TEL_NO2, @FAX_NO2, @EDIMAILBOX, @DEL_ADD1, @DEL_ADD2, @DEL_ADD3, @DEL_ADD4, @BILLTO, @ACTIVE, @STATUS, @STATUSDATE, @STATUSREMARK, @EMAIL1)";
            SetTraderSqlCmdParameter(ref cmdInsert);
            ad1.InsertCommand = cmdInsert;
            #endregion
            #region "cmdEdit"
            // TRADER and ROC_NO are matched on the values they had when the row was loaded. This
            // lets an edit change either one and still find the row.
            cmdUpdate.CommandText = @"UPDATE TRADER SET TRADER = @TRADER1, BRANCH = @BRANCH1, ROC_NO = @ROC_NO, NAME = @NAME, ADDRESS1 = @ADDRESS1, ADDRESS2 = @ADDRESS2, ADDRESS3 = @ADDRESS3, ADDRESS4 = @ADDRESS4 , 
                                                        AUTH_CODE = @AUTH_CODE, CATEGORY = @CATEGORY, ORG_TYPE = @ORG_TYPE, TEL_NO1 = @TEL_NO1, FAX_NO1 = @FAX_NO1, IMP_INCHARGE = @IMP_INCHARGE, IMP_NRIC = @IMP_NRIC,
                                                        IMP_STATUS = @IMP_STATUS, EXP_INCHARGE = @EXP_INCHARGE, EXP_NRIC = @EXP_NRIC, EXP_STATUS = @EXP_STATUS, TEL_NO2 = @TEL_NO2, FAX_NO2 = @FAX_NO2, EDIMAILBOX = @EDIMAILBOX,    
                                                        DEL_ADD1 = @DEL_ADD1, DEL_ADD2 = @DEL_ADD2, DEL_ADD3 = @DEL_ADD3, DEL_ADD4 = @DEL_ADD4, BILLTO = @BILLTO, ACTIVE = @ACTIVE, STATUS = @STATUS, STATUSDATE = @STATUSDATE, STATUSREMARK = @STATUSREMARK, EMAIL = @EMAIL1, LAST_UPDATE=getdate() 
                                                 WHERE (TRADER = @Original_TRADER1) AND (ROC_NO = @Original_ROC_NO)";
            SetTraderSqlCmdParameter(ref cmdUpdate);
            ad1.UpdateCommand = cmdUpdate;
            #endregion
            #region "cmdDelete"
            // A delete binds @TRADER1 and @ROC_NO. For a deleted row the adapter reads the values
            // the row had when loaded, so the stored row under those keys is the one removed.
            cmdDelete.CommandText = @"DELETE FROM TRADER WHERE (TRADER = @TRADER1) AND (ROC_NO = @ROC_NO)";
            SetTraderSqlCmdParameter(ref cmdDelete);
            ad1.DeleteCommand = cmdDelete;
            #endregion
        }

        public void SetTraderPartnerContactSqlCommand()
        {
            #region "cmdInsert"
            cmdInsert.CommandText = @"INSERT INTO TRD_CONTACT(TRADER, BRANCH, STAFFNAME, STAFFLEVEL, EXT_LINE, PHONE, DEPARTMENT, RELIGION, MAILLABEL, EMAIL) 
                                                      VALUES(@TRADER3, @BRANCH3, @STAFFNAME, @STAFFLEVEL, @EXT_LINE, @PHONE, @DEPARTMENT, @RELIGION, @MAILLABEL, @EMAIL3)";
            SetTraderPartnerContactSqlCmdParameter(ref cmdInsert);
            ad3.InsertCommand = cmdInsert;
            #endregion
            #region "cmdEdit"
            // BRANCH and STAFFNAME are matched on the values they had when the row was loaded, so
            // an edit of either one still finds the row.
            cmdUpdate.CommandText = @"UPDATE TRD_CONTACT SET BRANCH = @BRANCH3, STAFFNAME = @STAFFNAME, STAFFLEVEL = @STAFFLEVEL, 
                                                             EXT_LINE = @EXT_LINE, PHONE = @PHONE, 
															 DEPARTMENT = @DEPARTMENT, RELIGION =@RELIGION, MAILLABEL = @MAILLABEL, EMAIL=@EMAIL3 
                                                      WHERE (TRADER = @TRADER3) AND (BRANCH = @Original_BRANCH3) AND (STAFFNAME = @Original_STAFFNAME)";
            SetTraderPartnerContactSqlCmdParameter(ref cmdUpdate);
            ad3.UpdateCommand = cmdUpdate;
            #endregion
            #region "cmdDelete"
            // The delete matches TRADER, BRANCH and STAFFNAME together. Two contacts with the same
            // staff name under branches A and B are therefore removed separately.
            cmdDelete.CommandText = @"DELETE FROM TRD_CONTACT WHERE (TRADER = @TRADER3) AND (BRANCH = @BRANCH3) AND (STAFFNAME = @STAFFNAME)";
            SetTraderPartnerContactSqlCmdParameter(ref cmdDelete);
            ad3.DeleteCommand = cmdDelete;
            #endregion
        }

        /// <summary>
        /// Points the shared commands at TRD_DOC and attaches them to ad2.
        /// </summary>
        public void SetTraderPartnerDocSqlCommand()
        {
            #region "cmdInsert"
            cmdInsert.CommandText = @"INSERT INTO TRD_DOC(TRADER, DOC_ID, BRANCH, REF_NO, ISSUE_DATE, EXP_DATE, DAYS) 
                                                  VALUES(@TRADER2, @DOC_ID, @BRANCH2, @REF_NO, @ISSUE_DATE, @EXP_DATE, @DAYS)";
            SetTraderPartnerDocSqlCmdParameter(ref cmdInsert);
            ad2.InsertCommand = cmdInsert;
            #endregion
            #region "cmdEdit"
            // TRADER and DOC_ID are left out of the SET list and matched on their current values,
            // so they act as the row's fixed key. Only BRANCH, which an edit may change, is
            // matched on its loaded value. If no row matches, the adapter raises an error and
            // UpdateTable2 returns false.
            cmdUpdate.CommandText = @"UPDATE TRD_DOC SET BRANCH = @BRANCH2, REF_NO = @REF_NO, ISSUE_DATE = @ISSUE_DATE, EXP_DATE = @EXP_DATE, DAYS = @DAYS
								  WHERE (TRADER = @TRADER2) AND (BRANCH = @Original_BRANCH2) AND (DOC_ID = @DOC_ID)";
            SetTraderPartnerDocSqlCmdParameter(ref cmdUpdate);
            ad2.UpdateCommand = cmdUpdate;
            #endregion
            #region "cmdDelete"
            cmdDelete.CommandText = @"DELETE FROM TRD_DOC WHERE (TRADER = @TRADER2) AND (BRANCH = @BRANCH2) AND (DOC_ID = @DOC_ID)";
            SetTraderPartnerDocSqlCmdParameter(ref cmdDelete);
            ad2.DeleteCommand = cmdDelete;
            #endregion
        }

        /// <summary>
        /// Points the shared commands at TRD_PRODUCT and attaches them to ad4.
        /// </summary>
        public void SetTraderPartnerProductSqlCommand()
        {
            #region "cmdInsert"
            cmdInsert.CommandText = @"INSERT INTO TRD_PRODUCT(TRADER, PRODUCT_ID, BRANCH, PRO_DESC1, PRO_DESC2, TARIFF_CODE, ORIGIN, RATE_EXP, SRATE_EXP, STAX_EXP,  WITHEXP) 
                                                      VALUES(@TRADER4, @PRODUCT_ID, @BRANCH4, @PRO_DESC1, @PRO_DESC2, @TARIFF_CODE, @ORIGIN, @RATE_EXP, @SRATE_EXP, @STAX_EXP, @WITHEXP)";
            SetTraderPartnerProductSqlCmdParameter(ref cmdInsert);
            ad4.InsertCommand = cmdInsert;
            #endregion
            #region "cmdEdit"
            // As with documents, TRADER and PRODUCT_ID form the fixed key and are matched on their
            // current values. BRANCH is matched on its loaded value through @Original_BRANCH4.
            cmdUpdate.CommandText = @"UPDATE TRD_PRODUCT SET BRANCH = @BRANCH4, PRO_DESC1 = @PRO_DESC1, PRO_DESC2 = @PRO_DESC2, TARIFF_CODE = @TARIFF_CODE, ORIGIN = @ORIGIN, RATE_EXP = @RATE_EXP, SRATE_EXP = @SRATE_EXP, STAX_EXP = @STAX_EXP, WITHEXP = @WITHEXP
								     WHERE (TRADER = @TRADER4) AND (BRANCH = @Original_BRANCH4) AND (PRODUCT_ID = @PRODUCT_ID) ";
            SetTraderPartnerProductSqlCmdParameter(ref cmdUpdate);
            ad4.UpdateCommand = cmdUpdate;
            #endregion
            #region "cmdDelete"
            cmdDelete.CommandText = @"DELETE FROM TRD_PRODUCT WHERE (TRADER = @TRADER4) AND (BRANCH = @BRANCH4) AND (PRODUCT_ID = @PRODUCT_ID)";
            SetTraderPartnerProductSqlCmdParameter(ref cmdDelete);
            ad4.DeleteCommand = cmdDelete;
            #endregion
        }
        #endregion
        #endregion

        #region "SET SQLCmdParameter"
        /// <summary>
        /// Binds a command to the base connection and rebuilds its TRADER parameter list. Clearing
        /// first matters because the same command object may still carry another table's parameters
        /// from its last use. Each parameter takes its value from the named DataTable column of the
        /// row being saved.
        /// </summary>
        private void SetTraderSqlCmdParameter(ref SqlCommand cmd)
        {
            cmd.Connection = GetConnection;
            cmd.CommandType = System.Data.CommandType.Text;

            cmd.Parameters.Clear();
            // A string longer than the given size is cut to that size when sent. For example, a
            // 12-character trader code goes out as its first 10 characters.
            cmd.Parameters.Add(new SqlParameter("@TRADER1", System.Data.SqlDbType.NVarChar, 10, "TRADER"));
            cmd.Parameters.Add(new SqlParameter("@BRANCH1", System.Data.SqlDbType.NVarChar, 3, "BRANCH"));
            cmd.Parameters.Add(new SqlParameter("@ROC_NO", System.Data.SqlDbType.NVarChar, 17, "ROC_NO"));
            cmd.Parameters.Add(new SqlParameter("@NAME", System.Data.SqlDbType.NVarChar, 35, "NAME"));
            cmd.Parameters.Add(new SqlParameter("@ADDRESS1", System.Data.SqlDbType.NVarChar, 35, "ADDRESS1"));
            cmd.Parameters.Add(new SqlParameter("@ADDRESS2", System.Data.SqlDbType.NVarChar, 35, "ADDRESS2"));
            cmd.Parameters.Add(new SqlParameter("@ADDRESS3", System.Data.SqlDbType.NVarChar, 35, "ADDRESS3"));
            cmd.Parameters.Add(new SqlParameter("@ADDRESS4", System.Data.SqlDbType.NVarChar, 35, "ADDRESS4"));
            cmd.Parameters.Add(new SqlParameter("@AUTH_CODE", System.Data.SqlDbType.NVarChar, 14, "AUTH_CODE"));
            cmd.Parameters.Add(new SqlParameter("@CATEGORY", System.Data.SqlDbType.NVarChar, 2, "CATEGORY"));
            cmd.Parameters.Add(new SqlParameter("@ORG_TYPE", System.Data.SqlDbType.NVarChar, 6, "ORG_TYPE"));
            cmd.Parameters.Add(new SqlParameter("@TEL_NO1", System.Data.SqlDbType.NVarChar, 14, "TEL_NO1"));
            cmd.Parameters.Add(new SqlParameter("@FAX_NO1", System.Data.SqlDbType.NVarChar, 14, "FAX_NO1"));
            cmd.Parameters.Add(new SqlParameter("@IMP_INCHARGE", System.Data.SqlDbType.NVarChar, 35, "IMP_INCHARGE"));
            cmd.Parameters.Add(new SqlParameter("@IMP_NRIC", System.Data.SqlDbType.NVarChar, 17, "IMP_NRIC"));
            cmd.Parameters.Add(new SqlParameter("@IMP_STATUS", System.Data.SqlDbType.NVarChar, 35, "IMP_STATUS"));
            cmd.Parameters.Add(new SqlParameter("@EXP_INCHARGE", System.Data.SqlDbType.NVarChar, 35, "EXP_INCHARGE"));
            cmd.Parameters.Add(new SqlParameter("@EXP_NRIC", System.Data.SqlDbType.NVarChar, 14, "EXP_NRIC"));
            cmd.Parameters.Add(new SqlParameter("@EXP_STATUS", System.Data.SqlDbType.NVarChar, 35, "EXP_STATUS"));
            cmd.Parameters.Add(new SqlParameter("@TEL_NO2", System.Data.SqlDbType.NVarChar, 14, "TEL_NO2"));
            cmd.Parameters.Add(new SqlParameter("@FAX_NO2", System.Data.SqlDbType.NVarChar, 14, "FAX_NO2"));
            cmd.Parameters.Add(new SqlParameter("@EDIMAILBOX", System.Data.SqlDbType.NVarChar, 35, "EDIMAILBOX"));
            cmd.Parameters.Add(new SqlParameter("@DEL_ADD1", System.Data.SqlDbType.NVarChar, 35, "DEL_ADD1"));
            cmd.Parameters.Add(new SqlParameter("@DEL_ADD2", System.Data.SqlDbType.NVarChar, 35, "DEL_ADD2"));
            cmd.Parameters.Add(new SqlParameter("@DEL_ADD3", System.Data.SqlDbType.NVarChar, 35, "DEL_ADD3"));
            cmd.Parameters.Add(new SqlParameter("@DEL_ADD4", System.Data.SqlDbType.NVarChar, 35, "DEL_ADD4"));
            cmd.Parameters.Add(new SqlParameter("@BILLTO", System.Data.SqlDbType.NVarChar, 10, "BILLTO"));
            // For fixed-size types such as Bit, DateTime and Float, the size given is not used to
            // cut the value. NText is not fixed-size, so its size is left 0 and the whole remark
            // is sent.
            cmd.Parameters.Add(new SqlParameter("@ACTIVE", System.Data.SqlDbType.Bit, 1, "ACTIVE"));
            cmd.Parameters.Add(new SqlParameter("@STATUS", System.Data.SqlDbType.NVarChar, 20, "STATUS"));
            cmd.Parameters.Add(new SqlParameter("@STATUSDATE", System.Data.SqlDbType.DateTime, 8, "STATUSDATE"));
            cmd.Parameters.Add(new SqlParameter("@STATUSREMARK", System.Data.SqlDbType.NText, 0, "STATUSREMARK"));
            cmd.Parameters.Add(new SqlParameter("@EMAIL1", System.Data.SqlDbType.NVarChar, 50, "EMAIL"));
            
            // These parameters read the row's Original version, so the WHERE clause finds the
            // stored TRADER and ROC_NO even after the user edits them. An added row has no
            // Original version, but the insert SQL never references these parameters.
            cmd.Parameters.Add(new SqlParameter("@Original_TRADER1", System.Data.SqlDbType.NVarChar, 10, ParameterDirection.Input, false, 0, 0, "TRADER", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Original_ROC_NO", System.Data.SqlDbType.NVarChar, 17, ParameterDirection.Input, false, 0, 0, "ROC_NO", DataRowVersion.Original, null));

        }

        /// <summary>
        /// The same rebuild for the contact commands. MAILLABEL is sent as a Bit, and the two
        /// Original_ parameters give the update's WHERE clause the loaded BRANCH and STAFFNAME.
        /// </summary>
        private void SetTraderPartnerContactSqlCmdParameter(ref SqlCommand cmd)
        {
            cmd.Connection = GetConnection;
            cmd.CommandType = System.Data.CommandType.Text;

            cmd.Parameters.Clear();
            cmd.Parameters.Add(new SqlParameter("@TRADER3", System.Data.SqlDbType.NVarChar, 10, "TRADER"));
            cmd.Parameters.Add(new SqlParameter("@BRANCH3", System.Data.SqlDbType.NVarChar, 3, "BRANCH"));
            cmd.Parameters.Add(new SqlParameter("@STAFFNAME", System.Data.SqlDbType.NVarChar, 35, "STAFFNAME"));
            cmd.Parameters.Add(new SqlParameter("@STAFFLEVEL", System.Data.SqlDbType.NVarChar, 20, "STAFFLEVEL"));
            cmd.Parameters.Add(new SqlParameter("@EXT_LINE", System.Data.SqlDbType.NVarChar, 5, "EXT_LINE"));
            cmd.Parameters.Add(new SqlParameter("@PHONE", System.Data.SqlDbType.NVarChar, 14, "PHONE"));
            cmd.Parameters.Add(new SqlParameter("@DEPARTMENT", System.Data.SqlDbType.NVarChar, 3, "DEPARTMENT"));
            cmd.Parameters.Add(new SqlParameter("@RELIGION", System.Data.SqlDbType.NVarChar, 14, "RELIGION"));
            cmd.Parameters.Add(new SqlParameter("@MAILLABEL", System.Data.SqlDbType.Bit, 1, "MAILLABEL"));
            cmd.Parameters.Add(new SqlParameter("@EMAIL3", System.Data.SqlDbType.NVarChar, 50, "EMAIL"));
            cmd.Parameters.Add(new SqlParameter("@Original_BRANCH3", System.Data.SqlDbType.NVarChar, 3, ParameterDirection.Input, false, 0, 0, "BRANCH", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Original_STAFFNAME", System.Data.SqlDbType.NVarChar, 35, ParameterDirection.Input, false, 0, 0, "STAFFNAME", DataRowVersion.Original, null));

        }

        /// <summary>
        /// Rebuilds the document parameters. ISSUE_DATE and EXP_DATE are sent as DateTime and DAYS
        /// as Float. Only BRANCH has an Original_ copy, because it is the only key column the
        /// update's SET list changes.
        /// </summary>
        private void SetTraderPartnerDocSqlCmdParameter(ref SqlCommand cmd)
        {
            cmd.Connection = GetConnection;
            cmd.CommandType = System.Data.CommandType.Text;

            cmd.Parameters.Clear();
            cmd.Parameters.Add(new SqlParameter("@TRADER2", System.Data.SqlDbType.NVarChar, 10, "TRADER"));        
            cmd.Parameters.Add(new SqlParameter("@DOC_ID", System.Data.SqlDbType.NVarChar, 6, "DOC_ID"));
            cmd.Parameters.Add(new SqlParameter("@BRANCH2", System.Data.SqlDbType.NVarChar, 3, "BRANCH"));
            cmd.Parameters.Add(new SqlParameter("@REF_NO", System.Data.SqlDbType.NVarChar, 35, "REF_NO"));
            cmd.Parameters.Add(new SqlParameter("@ISSUE_DATE", System.Data.SqlDbType.DateTime, 8, "ISSUE_DATE"));
            cmd.Parameters.Add(new SqlParameter("@EXP_DATE", System.Data.SqlDbType.DateTime, 8, "EXP_DATE"));
            cmd.Parameters.Add(new SqlParameter("@DAYS", System.Data.SqlDbType.Float, 8, "DAYS"));
            cmd.Parameters.Add(new SqlParameter("@Original_BRANCH2", System.Data.SqlDbType.NVarChar, 3, ParameterDirection.Input, false, 0, 0, "BRANCH", DataRowVersion.Original, null));

        }

        /// <summary>
        /// Rebuilds the product parameters. The three EXP amounts are sent as Float and WITHEXP as
        /// a Bit, and BRANCH alone has an Original_ copy for the update's WHERE clause.
        /// </summary>
        private void SetTraderPartnerProductSqlCmdParameter(ref SqlCommand cmd)
		{
            cmd.Connection = GetConnection;
            cmd.CommandType = System.Data.CommandType.Text;

			cmd.Parameters.Clear();
			cmd.Parameters.Add(new SqlParameter("@TRADER4", System.Data.SqlDbType.NVarChar, 10, "TRADER"));
			cmd.Parameters.Add(new SqlParameter("@PRODUCT_ID", System.Data.SqlDbType.NVarChar, 20, "PRODUCT_ID"));
			cmd.Parameters.Add(new SqlParameter("@BRANCH4", System.Data.SqlDbType.NVarChar, 3, "BRANCH"));
			cmd.Parameters.Add(new SqlParameter("@PRO_DESC1", System.Data.SqlDbType.NVarChar, 70, "PRO_DESC1"));
			cmd.Parameters.Add(new SqlParameter("@PRO_DESC2", System.Data.SqlDbType.NVarChar, 70, "PRO_DESC2"));
			cmd.Parameters.Add(new SqlParameter("@TARIFF_CODE", System.Data.SqlDbType.NVarChar, 18, "TARIFF_CODE"));
			cmd.Parameters.Add(new SqlParameter("@ORIGIN", System.Data.SqlDbType.NVarChar, 2, "ORIGIN"));
			cmd.Parameters.Add(new SqlParameter("@RATE_EXP", System.Data.SqlDbType.Float, 8, "RATE_EXP"));
			cmd.Parameters.Add(new SqlParameter("@SRATE_EXP", System.Data.SqlDbType.Float, 8, "SRATE_EXP"));
			cmd.Parameters.Add(new SqlParameter("@STAX_EXP", System.Data.SqlDbType.Float, 8, "STAX_EXP"));
            cmd.Parameters.Add(new SqlParameter("@WITHEXP", System.Data.SqlDbType.Bit, 1, "WITHEXP"));
            cmd.Parameters.Add(new SqlParameter("@Original_BRANCH4", System.Data.SqlDbType.NVarChar, 3, ParameterDirection.Input, false, 0, 0, "BRANCH", DataRowVersion.Original, null));

        }

        #endregion

        #region "==== Excute Scalar Int ===="

        /// <summary>
        /// Runs caller-written SQL on the base connection and returns the first column of the first
        /// row through Output.
        /// </summary>
        public bool ExcuteScalarInt(string SQLStatement, ref int Output)
		{
			bool Cflag=false;
				
			try
			{
				// A new command is made on each call, so these methods leave alone the shared
				// commands that the adapters use.
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = SQLStatement;
				cmd.Connection = GetConnection;
				
				// The result is unboxed, not converted. SELECT COUNT(*) yields an int and
				// succeeds, but no rows, a NULL, or a bigint or decimal result throws here. The
				// method then returns false, and Output keeps the value the caller passed in.
				Output= (int)cmd.ExecuteScalar();
				Cflag=true;
			}
			catch(Exception ex)
			{
                SetErrorMsg = "ExcuteScalarInt :" + ex.Message;
			}

			return Cflag;
		}

		/// <summary>
		/// Works like ExcuteScalarInt, with the same unboxing rules. Only the prefix on the error
		/// text differs.
		/// </summary>
		public bool ExcuteContact(string SQLStatement, ref int Output)
		{
			bool Cflag=false;
				
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = SQLStatement;
                cmd.Connection = GetConnection;
                
				Output= (int)cmd.ExecuteScalar();
				Cflag=true;
			}
			catch(Exception ex)
			{
                SetErrorMsg = "ExcuteContact :" + ex.Message;
			}

			return Cflag;
		}

		/// <summary>
		/// Runs the caller's SQL without reading a result. The affected-row count is discarded, so
		/// true means the statement ran without error, even if it touched no rows.
		/// </summary>
		public bool ExcuteDelContact(string SQLStatement)
		{
			bool Cflag=false;
				
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = SQLStatement;
				cmd.Connection = GetConnection;
				
				cmd.ExecuteNonQuery();
				Cflag=true;
			}
			catch(Exception ex)
			{
                SetErrorMsg = "ExcuteDelContact :" + ex.Message;
			}

			return Cflag;
		}

		/// <summary>
		/// Same unboxing rules as ExcuteScalarInt, and the error text is prefixed with this
		/// method's name.
		/// </summary>
		public bool ExcuteDocument(string SQLStatement, ref int Output)
		{
			bool Cflag=false;
				
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = SQLStatement;
				cmd.Connection = GetConnection;
				
				Output= (int)cmd.ExecuteScalar();
				Cflag=true;
			}
			catch(Exception ex)
			{
                SetErrorMsg = "ExcuteDocument :" + ex.Message;
			}

			return Cflag;
		}

		/// <summary>
		/// Like ExcuteDelContact, it discards the affected-row count and returns true whenever the
		/// statement runs.
		/// </summary>
		public bool ExcuteDelDocument(string SQLStatement)
		{
			bool Cflag=false;
				
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = SQLStatement;
				cmd.Connection = GetConnection;
				
				cmd.ExecuteNonQuery();
				Cflag=true;
			}
			catch(Exception ex)
			{
                SetErrorMsg = "ExcuteDelDocument :" + ex.Message;
			}

			return Cflag;
		}
		#endregion

		#region "==== Excute Scalar Product ===="

		/// <summary>
		/// Same as ExcuteScalarInt apart from the error prefix: an int result succeeds, and no
		/// rows, NULL or another numeric type gives false.
		/// </summary>
		public bool ExcuteProduct(string SQLStatement, ref int Output)
		{
			bool Cflag=false;
				
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = SQLStatement;
				cmd.Connection = GetConnection;
				
				Output= (int)cmd.ExecuteScalar();
				Cflag=true;
			}
			catch(Exception ex)
			{
                SetErrorMsg = "ExcuteProduct :" + ex.Message;
			}

			return Cflag;
		}

		/// <summary>
		/// Same as ExcuteDelContact apart from the error prefix.
		/// </summary>
		public bool ExcuteDelProduct(string SQLStatement)
		{
			bool Cflag=false;
				
			try
			{
				SqlCommand cmd = new SqlCommand();

				cmd.CommandText = SQLStatement;
				cmd.Connection = GetConnection;

				cmd.ExecuteNonQuery();
				Cflag=true;
			}
			catch(Exception ex)
			{
                SetErrorMsg = "ExcuteDelProduct :" + ex.Message;
			}

			return Cflag;
		}
		#endregion
	}
}
