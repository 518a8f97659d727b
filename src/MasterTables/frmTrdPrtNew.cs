/*
 * Edits one trading-partner record and its contact list, both held in the DataSet `sql.ds`. Load
 * opens the lookup tables TCT, OT and DT and the TRADER table, and sets primary keys. It binds the
 * combos, copies the selected trader into the header fields, then opens the TRD_CONTACT rows whose
 * trader matches txtCode. New, Edit and Delete on the contact panel change only rows of the
 * in-memory TRD_CONTACT table. The main Save first writes that table through UpdateTable3, then
 * adds or updates the TRADER row through UpdateTable1. Closing the form raises onTraderChange so
 * its opener can refresh.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using SolvoRio.StdRef.InterUtility;
using SolvoRio.StdRef.RAStandardUI;
using SolvoRio.StdLib.DBHelper;
using SolvoRio.StdLib.AccessRight;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace SolvoRio.StdLib.MasterTables
{
	public class frmTrdPrtNew : System.Windows.Forms.Form
	{
		#region "--- Components Declaration ---"

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblHeader;

		private System.Windows.Forms.GroupBox gbButton;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox gbData;

	
		private Infragistics.Win.Misc.UltraLabel lblOrgType;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtROCNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAuthCode;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucboOrganization;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.PictureBox pbLook;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.Misc.UltraLabel lblCategory;
		private System.Windows.Forms.PictureBox pbCategory;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucboCategory;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		//tab
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private System.Windows.Forms.GroupBox gbData1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFaxNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTelNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMailAddress3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMailAddress2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMailAddress1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label11;
		//tab
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.Label lblMode;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugContact;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Label lblRecord1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnRefreshContact;
		private System.Windows.Forms.Button btnCancelContact;
		private System.Windows.Forms.Button btnSaveContact;
		private System.Windows.Forms.Button btnDelContact;
		private System.Windows.Forms.Button btnNewContact;
		private System.Windows.Forms.Button btnEditContact;

		private Infragistics.Win.Misc.UltraLabel lbltp2Dept;
		private System.Windows.Forms.PictureBox pbtp2LookDept;
		private System.Windows.Forms.CheckBox cbMailLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txttp2emAdd;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbotp2Religion;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txttp2ExNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txttp2TelNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txttp2Pst;
		private Infragistics.Win.UltraWinGrid.UltraCombo uCboDepartment;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txttp2CP;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label27;

		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.Label lblModeContact;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txttp2Br;
		private System.Windows.Forms.Label label5;

		/// <summary>
		/// Write-only; Load copies the stored name into sql.DataBaseName before any table is
		/// opened, so setting it after Load has no effect on this form.
		/// </summary>
		public string SetDataBaseName
		{
			set 
			{
				databasename = value;
			}
		}




		#endregion


		#region "--- User Defined Elements ---"

		InterUtil Util = new InterUtil();
		/// <summary>
		/// Owns the DataSet `ds` that every handler reads (TRADER, TCT, OT, DT, TRD_CONTACT); after
		/// a failed call, its GetErrorMsg holds the text shown to the user.
		/// </summary>
		public TradingPartnerDBCls sql = new TradingPartnerDBCls();
		/// <summary>
		/// Only the Edit value is read, in btnSave_Click, where 0 refuses the save.
		/// </summary>
		public AccessRights accessRight = new AccessRights();

		public string user = "";
		/// <summary>
		/// Chooses edit behaviour throughout: FormAction locks txtCode, Cancel keeps the code and
		/// ROC number, the duplicate and mandatory code checks are skipped, and Save finds and
		/// updates the existing row instead of adding one.
		/// </summary>
		public bool _editForm = false;		
		public bool _newForm = false;		
		/// <summary>
		/// Together with _ROCNo, this is the pair that ListRecord looks up in TRADER; an empty code
		/// leaves the header fields blank.
		/// </summary>
		public string _TraderCode = "";
		public string _ROCNo = "";
		/// <summary>
		/// lAddContact and lEditContact tell btnSaveContact_Click which contact action is pending;
		/// the New and Edit buttons set them and Cancel clears both.
		/// </summary>
		internal bool lAddContact = false;
		internal bool lDelContact = false;
		internal bool lEditContact = false;

		internal string databasename = "";

		/// <summary>
		/// Raised from the Closing handler on every close, whether or not anything was saved.
		/// </summary>
		public event TraderOnChangeDeleg onTraderChange;

		#endregion



		#region "--- Form Constructor ---"
		public frmTrdPrtNew()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it styles controls that only exist once the
			// designer code has created them.
			InitializeStandardLayout();
			

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region "--- Standard Private Implementation for Form Loading Action ---"
		/// <summary>
		/// Applies the shared look to the form, the button group box, the title and user labels,
		/// and gives each button its standard image through BtnStd. Any exception is shown and
		/// swallowed, so the form still opens with the designer's plain layout.
		/// </summary>
		private void InitializeStandardLayout()
		{
			try 
			{
				
				StandardUIMaster.SetFormProperties(this, true);

				Control[] aControl = { gbButton };
				StandardUIMaster.SetGroupBoxBackground(ref aControl);

				StandardUIMaster.SetLblTitle_N_LblUserProperties(ref lblHeader);
				StandardUIMaster.SetLblTitle_N_LblUserProperties(ref lblUser);

				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnExit, 
					(int)BtnStd.btnExit);

				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnSave, 
					(int)BtnStd.btnSave);

				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnCancel, 
					(int)BtnStd.btnCancel);

				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnNewContact, 
					(int)BtnStd.btnNew);

				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnEditContact, 
					(int)BtnStd.btnEdit);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnSaveContact, 
					(int)BtnStd.btnSave);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnDelContact, 
					(int)BtnStd.btnDelete);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnCancelContact, 
					(int)BtnStd.btnCancel);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnRefreshContact, 
					(int)BtnStd.btnRefresh);
				

			}
			catch (Exception eX)
			{
				ra.StandardUI.raMsgBox.GeneralError(eX.Source + "\n" + eX.Message, "InitializeStandardLayout");
			}
			
		}


		#endregion

		#region "--- Shared Private Implementation for Initialize The Value ---"


		/// <summary>
		/// Clears every header field, including code and ROC number; Cancel uses it in new mode.
		/// </summary>
		private void InitRecord()
		{

			txtCode.Text = "";
			txtROCNo.Text = "";
			txtName.Text = "";
			ucboCategory.Text = "";
			ucboOrganization.Text = "";
			txtAuthCode.Text = "";
			txtMailAddress1.Text = "";
			txtMailAddress2.Text = "";
			txtMailAddress3.Text = "";
			txtTelNo.Text = "";
			txtEmail.Text = "";
			txtFaxNo.Text = "";
		}

		/// <summary>
		/// Clears the same fields as InitRecord except code and ROC number, so the key that
		/// UpdateTradingPartner searches on stays in place.
		/// </summary>
		private void InitEditRecord()
		{
			txtName.Text = "";
			ucboCategory.Text = "";
			ucboOrganization.Text = "";
			txtAuthCode.Text = "";
			txtMailAddress1.Text = "";
			txtMailAddress2.Text = "";
			txtMailAddress3.Text = "";
			txtTelNo.Text = "";
			txtEmail.Text = "";
			txtFaxNo.Text = "";
		}


		
		/// <summary>
		/// Does nothing in new mode, where _TraderCode is empty. Otherwise it filters TRADER on
		/// both code and ROC number and fills the fields from the first match. Setting the combo
		/// texts fires their TextChanged handlers, which fill the description labels.
		/// </summary>
		private void ListRecord()
		{
			if(_TraderCode == "")
				return;

			DataRow[] foundRow;

			// For example, code ABC with ROC number 123 gives the filter TRADER='ABC' and
			// ROC_NO='123'.
			foundRow = sql.ds.Tables["TRADER"].Select("TRADER='" + _TraderCode + "' and ROC_NO='" + _ROCNo + "'");

			// The code and ROC number come from the fields passed in, not from the found row.
			txtCode.Text           = _TraderCode.ToString();		
			txtROCNo.Text		   = _ROCNo.ToString();		
			txtName.Text           = foundRow[0]["NAME"].ToString();
			ucboCategory.Text      = foundRow[0]["CATEGORY"].ToString();
			ucboOrganization.Text  = foundRow[0]["ORG_TYPE"].ToString();
			txtAuthCode.Text       = foundRow[0]["AUTH_CODE"].ToString();
			txtMailAddress1.Text   = foundRow[0]["ADDRESS1"].ToString();
			txtMailAddress2.Text   = foundRow[0]["ADDRESS2"].ToString();
			txtMailAddress3.Text   = foundRow[0]["ADDRESS3"].ToString();
			txtTelNo.Text		   = foundRow[0]["TEL_NO1"].ToString();
			txtEmail.Text		   = foundRow[0]["EMAIL"].ToString();
			txtFaxNo.Text		   = foundRow[0]["FAX_NO1"].ToString();

	
		}


		/// <summary>
		/// this is to fix the standard RAOne Form to Display either in New Mode or Edit Mode
		/// 
		/// the relevant property it shares to each Form that it use is 
		/// _editForm
		/// </summary>

		private void FormAction()
		{

			if (_editForm == false)
			{
				lblMode.Visible = true;
				lblMode.Text = "NEW MODE";
			}

			if (_editForm == true)
			{
				lblMode.Visible = true;
				lblMode.Text = "EDIT MODE";
				// The code is the TRADER primary key that UpdateTradingPartner and the contact
				// keys rely on, so it cannot change in edit mode.
				txtCode.Enabled = false;
				txtName.Focus();
				
				
			}

		}
		#endregion

		#region "--- Lookup ---"

		/// <summary>
		/// Opens the lookup dialog over TCT with Code and Description columns 80 and 200 wide.
		/// After a choice, sSelected[0] holds the code and sSelected[1] the description; cancelling
		/// leaves both fields unchanged. The dialog is disposed here because a form closed after
		/// ShowDialog is not disposed for you.
		/// </summary>
		private void pbCategory_Click(object sender, System.EventArgs e)
		{
			frmLookup l = new frmLookup();
			DataTable dt = sql.ds.Tables["TCT"];

			l.FillList("Lookup", dt,"", "CODE,DESCRIPTION", "Code,Description", "80,200", ",");
			l.ShowDialog();
			if (l.bSelect)
			{
				// Setting the text also fires ucboCategory_TextChanged, which looks the
				// description up in TCT; the next line then sets the label directly from the
				// dialog.
				ucboCategory.Text = l.sSelected[0];
				lblCategory.Text = l.sSelected[1];
	
			}
			l.Dispose();

		}


		/// <summary>
		/// Same lookup as pbCategory_Click, over the organization-type table OT.
		/// </summary>
		private void pbLook_Click(object sender, System.EventArgs e)
		{
			frmLookup l = new frmLookup();
			DataTable dt = sql.ds.Tables["OT"];

			l.FillList("Lookup", dt,"", "CODE,DESCRIPTION", "Code,Description", "80,200", ",");
			l.ShowDialog();
			if (l.bSelect)
			{
				ucboOrganization.Text = l.sSelected[0];
				lblOrgType.Text = l.sSelected[1];
			}
			l.Dispose();

		}



		/// <summary>
		/// Matches the typed text exactly against CODE in TCT. For example, text 01 shows the
		/// DESCRIPTION of the row with CODE '01'. No match, including empty text, clears the label.
		/// </summary>
		private void ucboCategory_TextChanged(object sender, System.EventArgs e)
		{
			DataRow[]  foundRow;
			foundRow = sql.ds.Tables["TCT"].Select("CODE='" + ucboCategory.Text + "'");

			if (foundRow.Length > 0)
			{
				lblCategory.Text = foundRow[0]["DESCRIPTION"].ToString();
			}
			else
			{
				lblCategory.Text = "";
			}
		}

		/// <summary>
		/// Same as ucboCategory_TextChanged, against OT and lblOrgType.
		/// </summary>
		private void ucboOrganization_TextChanged(object sender, System.EventArgs e)
		{
			DataRow[]  foundRow;
			foundRow = sql.ds.Tables["OT"].Select("CODE='" + ucboOrganization.Text + "'");

			if (foundRow.Length > 0)
			{
				lblOrgType.Text = foundRow[0]["DESCRIPTION"].ToString();
			}
			else
			{
				lblOrgType.Text = "";
			}
		}

		#endregion


		#region "--- Load ---"

		private void frmTrdPrtNew_Load(object sender, System.EventArgs e)
		{

			// accessRight is the list's, handed on when it opened this form.
			
			lblUser.Text = user;	
			
			// Must come before the Open calls below, which run against this database name.
			sql.DataBaseName = databasename;

			// A false result from each lookup open only shows sql.GetErrorMsg; loading carries on
			// with the next table.
			bool b = sql.OpenTraderCategory();

			if (b == false)
				MessageBox.Show(sql.GetErrorMsg);

                 
			b = sql.OpenOrganizationType(); 
				
			if (b == false)
				MessageBox.Show(sql.GetErrorMsg);
			
			
			b = sql.OpenDepartment();

			if (b == false)
				MessageBox.Show(sql.GetErrorMsg);
			

			// Passed an empty string, where the contact open below passes a where clause.
			b = (sql.OpenTradingPartner(""));
			if(b == false)
			{
				ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg , "Open Table Trading Partner Document");
			}
			else
			{
                DataTable traderR = sql.ds.Tables["TRADER"];
                // Keying TRADER on the code alone lets UpdateTradingPartner find the row with
                // Rows.Find. Without a primary key, Find throws.
                traderR.PrimaryKey = new DataColumn[] {sql.ds.Tables["TRADER"].Columns["TRADER"]};

				// The category and organization combos are bound only when the TRADER table
				// opened.
				ucboCategory.DataSource = sql.ds.Tables["TCT"];
				ucboCategory.DisplayMember = "CODE";
				ucboCategory.ValueMember = "CODE";
				ucboCategory.DataBind();

				ucboOrganization.DataSource = sql.ds.Tables["OT"];
				ucboOrganization.DisplayMember = "CODE";
				ucboOrganization.ValueMember = "CODE";
				ucboOrganization.DataBind();
				
			}

			

			// The starting state: every button is on, the contact panel gb1 is locked and its mode
			// label hidden, and only the grid is re-enabled for browsing. Contact Save and Cancel
			// stay off until New or Edit.
			EnableControlButton(true);//enables all buttons
			EnableControl(false);
			btnSaveContact.Enabled = false;
			btnCancelContact.Enabled = false;
			ugContact.Enabled = true;

			
			// This order matters: FormAction sets the mode, ListRecord fills the combos, and
			// lblText reads those combos to fill the labels.
			FormAction();
			ListRecord();
			lblText();

			//CHECK OPEN TABLE TRD_CONTACT
			b = sql.OpenTraderPartnerContact(" where trader='" + txtCode.Text.Replace("'", "''") + "'");
			if(b == false)
			{
				ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg , "Open Table Trading Partner Management Contact");
			}
			else
			{
				DataTable contactR = sql.ds.Tables["TRD_CONTACT"];
				// The composite key, in the order TRADER, BRANCH, STAFFNAME, is the same order of
				// the three values UpdateContact and DeleteContact pass to Rows.Find.
				contactR.PrimaryKey = new DataColumn[] {
															 sql.ds.Tables["TRD_CONTACT"].Columns["TRADER"],
					                                         sql.ds.Tables["TRD_CONTACT"].Columns["BRANCH"],
					                                         sql.ds.Tables["TRD_CONTACT"].Columns["STAFFNAME"]};
				ugContact.DataSource = sql.ds.Tables["TRD_CONTACT"];
				ugContact.DataBind();
				
				lblCount.Text = sql.ds.Tables["TRD_CONTACT"].Rows.Count.ToString().Trim();

				// The department combo is bound only inside this branch, so it stays empty if the
				// contact table failed to open.
				uCboDepartment.DataSource=sql.ds.Tables["DT"];
				uCboDepartment.DisplayMember="CODE";
				uCboDepartment.ValueMember="CODE";
				uCboDepartment.DataBind();

				Religioncombo();
				
			}
		
		}


		#endregion






		/// <summary>
		/// Steps run in order: access right, mandatory fields, duplicate code, then the writes.
		/// Each check returns early and leaves the form as it is.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (accessRight.Edit == 0)
			{
				ra.StandardUI.raMsgBox.GeneralError("Access Denied!", "Save Action");
				return;
			}

			// This is set before validation, so it stays shown even when a check below stops the
			// save.
			lblMode.Text = "SAVE MODE";

			if (CheckMandatoryTradingPartner() == false)
				return;


			if(CheckExist() == false)
				return;


			

			bool bSaved = false;
			if (_editForm == false)
			{
				// Contacts are written before the trader row; because && short-circuits, a failed
				// contact write skips the trader save entirely.
				bSaved = SaveContactAtHeader() && SaveTradingPartner();

			}
			else
			{
				bSaved = SaveContactAtHeader() && UpdateTradingPartner();

			}

			// The form closes only when both saves succeeded. A failure is shown in a message box,
			// stops the save there and leaves the form open with the user's entries.
			if (bSaved)
				Close();
			
		}


		/// <summary>
		/// Hands the whole TRD_CONTACT table to sql.UpdateTable3. On failure it shows GetErrorMsg
		/// and returns false, so btnSave_Click stops before touching TRADER.
		/// </summary>
		private bool SaveContactAtHeader()
		{
			if (sql.UpdateTable3("TRD_CONTACT"))
				return true;
			ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
			return false;
		}

		/// <summary>
		/// Only clears the header fields; rows already changed in the DataSet are left as they are.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{

			if (_editForm == false)
			{
				InitRecord();
			}

			if (_editForm == true )
			{
				InitEditRecord();
				
			}

		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Close raises the Closing handler, which notifies onTraderChange.
			Close();
		}

		/// <summary>
		/// Asks the database, not the DataSet, whether the code exists, and only in new mode; edit
		/// mode always passes. Quotes are doubled, so O'NE becomes 'O''NE'. If the call leaves
		/// recCount at 0, the check passes. A hit clears the code and focuses it for retyping.
		/// </summary>
		private bool CheckExist()
		{

		
			bool bResult = true;
			int recCount = 0;

			if (_editForm == false)
			{
				sql.ExcuteScalarInt("select count(*) from  TRADER  where TRADER ='" + txtCode.Text.Trim().Replace("'", "''") + "'", ref recCount);
			
			if (recCount > 0)
			{
				MessageBox.Show("Trader Code is already exist! ", "Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
				txtCode.Text = "";
				txtCode.Focus();
				bResult = false;
				return bResult;
			}

			}

			return bResult;


		}


		/// <summary>
		/// Only the trader code is mandatory, and only in new mode; edit mode always passes. An
		/// empty code shows the message with "Trader Code" on a tab-indented line.
		/// </summary>
		private bool CheckMandatoryTradingPartner()
		{
			bool bResult = false;
			string sMsg = "";
			
			if (_editForm == false)

			{
				if(txtCode.Text.ToString() == "")
				{
					sMsg += "Trader Code" + "\n\t";
					txtCode.Focus();
				
				
				}

			}

			if (sMsg.ToString() =="")
				bResult = true;

			if (bResult == false)
				MessageBox.Show("Please key in the following mandatory fields :\n\n\t" + sMsg, "Information",MessageBoxButtons.OK,MessageBoxIcon.Information);

			return bResult;
		}
		

		/// <summary>
		/// For Add New Trading Partner In File TRADING PARTNER
		/// Maintenance Operation - Save Action
		/// </summary>
		/// <returns>true if Save success</returns>
		private bool SaveTradingPartner()
		{
			// Builds a new TRADER row from the trimmed fields and adds it to the table before
			// writing. If the in-memory table already holds that code, Rows.Add throws a
			// ConstraintException, and the catch below shows it. CheckExist only asked the
			// database.
			bool bResult = false;
			DataRow row = null;


			try
			{
				
				row = sql.ds.Tables["TRADER"].NewRow();
				row["TRADER"] = txtCode.Text.Trim();		
				row["ROC_NO"] = txtROCNo.Text.Trim();		
				row["NAME"] = txtName.Text.Trim();
				row["AUTH_CODE"] = txtAuthCode.Text.Trim();
				row["ADDRESS1"] = txtMailAddress1.Text.Trim();
				row["ADDRESS2"] = txtMailAddress2.Text.Trim();
				row["ADDRESS3"] = txtMailAddress3.Text.Trim();
				// When a combo has text, the bound Value is stored; empty text stores an empty
				// string instead of reading Value.
				if(ucboOrganization.Text.ToString() =="")
					row["ORG_TYPE"] = "";
				else
					row["ORG_TYPE"] = ucboOrganization.Value.ToString().Trim();
				if(ucboCategory.Text.ToString() =="")
					row["CATEGORY"] = "";
				else
					row["CATEGORY"] = ucboCategory.Value.ToString().Trim();
				row["CATEGORY"] = ucboCategory.Text.Trim();
				row["TEL_NO1"] = txtTelNo.Text.Trim();

				row["FAX_NO1"] = txtFaxNo.Text.Trim();
				row["EMAIL"]   = txtEmail.Text.Trim();

				
				sql.ds.Tables["TRADER"].Rows.Add(row);

				if (sql.UpdateTable1("TRADER") == false)
				{
					// The unsaved row is taken out again, so a later Save can add it afresh.
					sql.ds.Tables["TRADER"].Rows.Remove(row);
					ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
					return bResult;
				}

				// True is returned only after UpdateTable1 succeeded and this message has been
				// shown.
				ra.StandardUI.raMsgBox.GeneralInformation("Save Successful", "Save");

				bResult = true;

			}
			catch (Exception eX)
			{
				// Any exception ends here, and the method returns false, so btnSave_Click keeps
				// the form open.
				ra.StandardUI.raMsgBox.GeneralError(eX.Message + "\n" + eX.StackTrace, "Open Table Trading Partner-Trader");
			}

			return bResult;
		}

		
		/// <summary>
		/// For Update Trading Partner In File Trading Partner
		/// maintenance operation - Save Action
		/// </summary>

		private bool UpdateTradingPartner()
		{
			// Finds the row through the primary key set in Load. txtCode is disabled in edit mode,
			// so it still holds the code the form was opened with. If the row is missing, the user
			// sees a message and nothing is written.
			bool bResult = false;
			DataRow row = null;

			try
			{

				object[] findTheseVals = new object[1];
				findTheseVals[0] = txtCode.Text.Trim();

				// The name differs in case from "TRADER"; the DataSet's table lookup falls back to
				// a case-insensitive match when only one table fits, so the same table is found.
				row = sql.ds.Tables["Trader"].Rows.Find(findTheseVals);

				if (row == null)
				{
					ra.StandardUI.raMsgBox.GeneralError("Cannot find record.", "Save");
					return bResult;
				}
				
				// Changing ROC_NO here means the next ListRecord for this trader must be given the
				// new ROC number to find the row.
				row["ROC_NO"] = txtROCNo.Text.Trim();
				row["NAME"] = txtName.Text.Trim();
				row["AUTH_CODE"] = txtAuthCode.Text.Trim();
				row["ADDRESS1"] = txtMailAddress1.Text.Trim();
				row["ADDRESS2"] = txtMailAddress2.Text.Trim();
				row["ADDRESS3"] = txtMailAddress3.Text.Trim();
				if(ucboOrganization.Text.ToString() =="")
					row["ORG_TYPE"] = "";
				else
					row["ORG_TYPE"] = ucboOrganization.Value.ToString().Trim();
				if(ucboCategory.Text.ToString() =="")
					row["CATEGORY"] = "";
				else
					row["CATEGORY"] = ucboCategory.Value.ToString().Trim();
				row["CATEGORY"] = ucboCategory.Text.Trim();
				row["TEL_NO1"] = txtTelNo.Text.Trim();

				row["FAX_NO1"] = txtFaxNo.Text.Trim();
				row["EMAIL"]   = txtEmail.Text.Trim();

				
				// The update message shows only when UpdateTable1 reports success, and only then is
				// bResult true.
				if (sql.UpdateTable1("Trader") == true)
				{
					ra.StandardUI.raMsgBox.UpdateSuccessful();
					bResult = true;
				}
				else
					ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Save");

			}
			catch (Exception eX)
			{
				ra.StandardUI.raMsgBox.GeneralError(eX.Message + "\n" + eX.StackTrace, "Open Table Trading Partner-Trader");
			}

			return bResult;
		}




		///<summary>
		///this is to make best width size n col for cbo
		///</summary>
		private void ucboCategory_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{

			// The shared combo layout is copied first, and the column settings after it override
			// that layout for this combo.
			ucboCategory.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout()); 

			e.Layout.Bands[0].Columns["TYPE"].Hidden = true;


			e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";


			e.Layout.Bands[0].Columns["CODE"].Width = 80;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 200;



		}
		/// <summary>
		/// Same as the category layout but with no TYPE column to hide.
		/// </summary>
		private void ucboOrganization_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			
			ucboOrganization.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout()); 

			e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";


			e.Layout.Bands[0].Columns["CODE"].Width = 80;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 200;



		}



		#region "--- Contacts ---"

		/// <summary>
		/// Fills the description labels once ListRecord has set the combos. Each step returns early
		/// on an empty combo, so later labels are skipped. For example, category 01 with no
		/// organization sets lblCategory and stops before the organization and department labels.
		/// </summary>
		private void lblText()
		{

			DataRow[]  foundRow;

			if (ucboCategory.Text == "")
				return;
			else
			{
				foundRow = sql.ds.Tables["TCT"].Select("CODE='" + ucboCategory.Text + "'");

				if (foundRow.Length > 0)
				{
					lblCategory.Text = foundRow[0]["DESCRIPTION"].ToString();
				}
				else
				{
					lblCategory.Text = "";
				}

				if (ucboOrganization.Text == "")
					return;

				foundRow = sql.ds.Tables["OT"].Select("CODE='" + ucboOrganization.Text + "'");

				if (foundRow.Length > 0)
				{
					lblOrgType.Text = foundRow[0]["DESCRIPTION"].ToString();
				}
				else
				{
					lblOrgType.Text = "";
				}

				if (uCboDepartment.Text == "")
					return;

				foundRow = sql.ds.Tables["DT"].Select("CODE='" + uCboDepartment.Text + "'");

				if (foundRow.Length > 0)
				{
					lbltp2Dept.Text = foundRow[0]["DESCRIPTION"].ToString();
				}
				else
				{
					lbltp2Dept.Text = "";
				}


			}
		
		}

		/// <summary>
		/// Same exact-code lookup as the category handler, against DT and lbltp2Dept.
		/// </summary>
		private void uCboDepartment_TextChanged(object sender, System.EventArgs e)
		{
			DataRow[]  foundRow;
			foundRow = sql.ds.Tables["DT"].Select("CODE='" + uCboDepartment.Text + "'");

			if (foundRow.Length > 0)
			{
				lbltp2Dept.Text = foundRow[0]["DESCRIPTION"].ToString();
			}
			else
			{
				lbltp2Dept.Text = "";
			}
		}

		/// <summary>
		/// Builds a fixed five-row table in memory. DisplayMember is DESCRIPTION and ValueMember is
		/// CODE, so the combo shows a name while Value yields the one-letter code that SaveContact
		/// stores in RELIGION.
		/// </summary>
		private void Religioncombo()			
		{
			DataTable dtReligion = new DataTable();
			dtReligion.Columns.Add("CODE");
			dtReligion.Columns.Add("DESCRIPTION");

			DataRow dr1 = dtReligion.NewRow();
			dr1["CODE"]="I";
			dr1["DESCRIPTION"]="ISLAM";
			dtReligion.Rows.Add(dr1);

			dr1 = dtReligion.NewRow();
			dr1["CODE"]="C";
			dr1["DESCRIPTION"]="CHRISTIAN";
			dtReligion.Rows.Add(dr1);

			dr1 = dtReligion.NewRow();
			dr1["CODE"]="B";
			dr1["DESCRIPTION"]="BUDDHISM";
			dtReligion.Rows.Add(dr1);

			dr1 = dtReligion.NewRow();
			dr1["CODE"]="H";
			dr1["DESCRIPTION"]="HINDUISM";
			dtReligion.Rows.Add(dr1);

			dr1 = dtReligion.NewRow();
			dr1["CODE"]="O";
			dr1["DESCRIPTION"]="OTHERS";
			dtReligion.Rows.Add(dr1);

			cbotp2Religion.DataSource = dtReligion;
			cbotp2Religion.DisplayMember = "DESCRIPTION";
			cbotp2Religion.ValueMember = "CODE";
			cbotp2Religion.DataBind();


		}

		/// <summary>
		/// Same lookup dialog as the header lookups, over DT, feeding the department combo and its
		/// label.
		/// </summary>
		private void pbtp2LookDept_Click(object sender, System.EventArgs e)
		{
			frmLookup l = new frmLookup();
			DataTable dt = sql.ds.Tables["DT"];

			l.FillList("Lookup", dt,"", "CODE,DESCRIPTION", "Code,Description", "80,200", ",");
			l.ShowDialog();
			if (l.bSelect)
			{
				uCboDepartment.Text = l.sSelected[0];
				lbltp2Dept.Text = l.sSelected[1];
			}
			l.Dispose();

		}
	

		private void uCboDepartment_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			uCboDepartment.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout()); 

			e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";


			e.Layout.Bands[0].Columns["CODE"].Width = 80;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 200;

		}

		
		/// <summary>
		/// Narrower widths than the other combos, with AutoFitColumns on.
		/// </summary>
		private void cbotp2Religion_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cbotp2Religion.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout()); 

			e.Layout.AutoFitColumns = true;
			e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";


			e.Layout.Bands[0].Columns["CODE"].Width = 40;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 100;

		}




		/// <summary>
		/// TRADER, BRANCH and STAFFNAME are the row key. RELIGION, MAILLABEL and EMAIL are hidden
		/// in the grid but still loaded into the panel by LoadRec. With AutoFitColumns on, the grid
		/// fits the columns to its own width.
		/// </summary>
		private void ugContact_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{

			ugContact.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraGridLayout()); 
			e.Layout.AutoFitColumns = true;
			

			e.Layout.Bands[0].Columns["TRADER"].Hidden = false;
			e.Layout.Bands[0].Columns["BRANCH"].Hidden = false;
			e.Layout.Bands[0].Columns["STAFFNAME"].Hidden = false;
			e.Layout.Bands[0].Columns["STAFFLEVEL"].Hidden = false;
			e.Layout.Bands[0].Columns["EXT_LINE"].Hidden = false;
			e.Layout.Bands[0].Columns["PHONE"].Hidden = false;
			e.Layout.Bands[0].Columns["DEPARTMENT"].Hidden = false;
			e.Layout.Bands[0].Columns["RELIGION"].Hidden = true;
			e.Layout.Bands[0].Columns["MAILLABEL"].Hidden = true;
			e.Layout.Bands[0].Columns["EMAIL"].Hidden = true;

			e.Layout.Bands[0].Columns["TRADER"].Header.Caption = "Trader Code";
			e.Layout.Bands[0].Columns["BRANCH"].Header.Caption = "Branch ID";
			e.Layout.Bands[0].Columns["STAFFNAME"].Header.Caption = "Staff Name";
			e.Layout.Bands[0].Columns["STAFFLEVEL"].Header.Caption = "Position";
			e.Layout.Bands[0].Columns["PHONE"].Header.Caption = "Tel No";
			e.Layout.Bands[0].Columns["EXT_LINE"].Header.Caption = "Extension No";

			e.Layout.Bands[0].Columns["TRADER"].Width = 10;
			e.Layout.Bands[0].Columns["BRANCH"].Width = 10;
			e.Layout.Bands[0].Columns["STAFFNAME"].Width = 20;
			e.Layout.Bands[0].Columns["STAFFLEVEL"].Width = 10;
			e.Layout.Bands[0].Columns["EXT_LINE"].Width = 10;
			e.Layout.Bands[0].Columns["PHONE"].Width = 10;
			e.Layout.Bands[0].Columns["DEPARTMENT"].Width = 10;

		
		}




		
		private void frmTrdPrtNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			RefreshListing();

		}

		/// <summary>
		/// The null check covers a form opened with no subscriber.
		/// </summary>
		private void RefreshListing()
		{
			if (onTraderChange != null)
			{
				onTraderChange ();
			}
		}


		private void ugContact_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// After a selection is cleared there is no active row, so the panel keeps what it
			// showed.
			if (ugContact.ActiveRow == null)
				return;

			LoadRec(ugContact.ActiveRow);

		}


		/// <summary>
		/// Rows that have children, such as the group-by rows the OutlookGroupBy view adds when
		/// grouping, hold no contact data and are skipped.
		/// </summary>
		private void LoadRec(Infragistics.Win.UltraWinGrid.UltraGridRow uRow)
		{

			if (uRow.HasChild() == true)
				return;

			txttp2CP.Text = uRow.Cells["STAFFNAME"].Text.ToString();
			txttp2Br.Text = uRow.Cells["BRANCH"].Text.ToString();
			// Setting the department text fires uCboDepartment_TextChanged, which fills
			// lbltp2Dept.
			uCboDepartment.Text = uRow.Cells["DEPARTMENT"].Text.ToString();
			txttp2Pst.Text = uRow.Cells["STAFFLEVEL"].Text.ToString();
			txttp2TelNo.Text = uRow.Cells["PHONE"].Text.ToString();
			// Value takes the stored one-letter code, and the combo then shows the matching
			// description.
			cbotp2Religion.Value = uRow.Cells["RELIGION"].Text.ToString();
			txttp2emAdd.Text = uRow.Cells["EMAIL"].Text.ToString();
			txttp2ExNo.Text = uRow.Cells["EXT_LINE"].Text.ToString();

			// The MAILLABEL cell value is converted through GetBoolVal before it sets the
			// checkbox.
			if(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetBoolVal(uRow.Cells["MAILLABEL"].Value) == true)
			{
				this.cbMailLabel.Checked = true;
			}
			else
			{
				this.cbMailLabel.Checked = false;
			}



		}


		/// <summary>
		/// Locks every button, including the main Save and Exit, then enables only contact Save,
		/// Cancel and Refresh. The grid is disabled so a new selection cannot overwrite the fields
		/// while they are being typed.
		/// </summary>
		private void btnNewContact_Click(object sender, System.EventArgs e)
		{
			
			lblModeContact.Text = "New Mode";

			EnableControlButton(false);//disables all btns
			EnableControl(true);
			btnSaveContact.Enabled = true;
			btnCancelContact.Enabled = true;
			btnRefreshContact.Enabled = true;
			// EnableControl(true) has just enabled the grid as well, so it is turned off again
			// here.
			ugContact.Enabled = false;
			
			txttp2CP.Focus();

			InitContactRec();
			lAddContact = true;
			lEditContact = false;

		}


		private void btnEditContact_Click(object sender, System.EventArgs e)
		{

			// Branch and contact person come from the selected grid row; if either is empty, no
			// row has been loaded. The single `|` evaluates both tests.
			if (txttp2Br.Text == "" | txttp2CP.Text == "")
			{
				MessageBox.Show("Please Select a Record.");
				return;
			}
			
			
			lblModeContact.Text = "Edit Mode";
			EnableControlButton(false);//disables all buttons
			EnableControl(true);//enables gb1
			// The key fields are locked because UpdateContact uses them to find the row being
			// edited.
			txttp2CP.Enabled = false;
			txttp2Br.Enabled = false;
			btnSaveContact.Enabled = true;
			btnCancelContact.Enabled = true;
			btnRefreshContact.Enabled = true;
			ugContact.Enabled = false;
			uCboDepartment.Focus();
			lAddContact = false;
			lEditContact = true;
		}

		/// <summary>
		/// Only an add is validated; an edit goes straight to UpdateContact. Every change stays in
		/// the DataSet until the main Save writes TRD_CONTACT.
		/// </summary>
		private void btnSaveContact_Click(object sender, System.EventArgs e)
		{

			try
			{
				// Validation runs before the buttons and gb1 are reset, so a failed check leaves
				// the panel open with what the user typed.
				if (lAddContact == true)
				{
					if ( CheckMandatoryContact() == false)
						return;


					if(CheckContactExist() == false)
						return;
				}
				// EnableControl(true) also shows the mode label and enables gb1; both are undone
				// on the next lines, leaving only the grid re-enabled.
				EnableControlButton(true);
				EnableControl(true);
				btnSaveContact.Enabled = false;
				btnCancelContact.Enabled = false;
				btnRefreshContact.Enabled = true;
				lblModeContact.Visible = false;
				gb1.Enabled = false;
				// The key fields are unlocked again for the next New, since Edit had locked them.
				txttp2Br.Enabled =true;
				txttp2CP.Enabled = true;
				// After an add, the panel is cleared; after an edit, it keeps showing the edited
				// values.
				if (lAddContact == true)
				{
					SaveContact();
					InitContactRec();
					ugContact.Refresh();
				}
				if (lEditContact == true)
				{
					UpdateContact();
				}
				
			}
			catch (Exception eX)
			{
				MessageBox.Show(eX.Message);
			}
		
		}


		/// <summary>
		/// Resets the buttons first, then deletes by the key shown in the panel. If no row was
		/// loaded, Find misses and the user sees "Cannot find record." The panel is cleared whether
		/// or not the deletion was confirmed.
		/// </summary>
		private void btnDelContact_Click(object sender, System.EventArgs e)
		{

			EnableControlButton(true);
			EnableControl(true);
			btnSaveContact.Enabled = false;
			btnCancelContact.Enabled = false;
			btnRefreshContact.Enabled = true;
			lblModeContact.Visible = false;
			gb1.Enabled = false;
			txttp2Br.Enabled = true;
			txttp2CP.Enabled = true;

			DeleteContact();
			InitContactRec();
		}


		/// <summary>
		/// Drops the pending action without touching the DataSet; rows already added or edited by a
		/// contact Save remain in it.
		/// </summary>
		private void btnCancelContact_Click(object sender, System.EventArgs e)
		{
			
			EnableControlButton(true);
			EnableControl(true);
			gb1.Enabled = false;
			btnSaveContact.Enabled = false;
			lblModeContact.Visible = false;
			btnCancelContact.Enabled = false;
			txttp2CP.Enabled =true;
			txttp2Br.Enabled =true;

			lAddContact = false;
			lEditContact = false;
			ugContact.Refresh();

			InitContactRec();

		}


		private void btnRefreshContact_Click(object sender, System.EventArgs e)
		{
			// RejectChanges drops every pending add, edit and delete, so the list shows the contacts
			// as they are in the database.
			sql.ds.Tables["TRD_CONTACT"].RejectChanges();
			// Select() with no arguments returns only current rows, leaving out rows marked
			// deleted, which Rows.Count would still include. The same count is used after add and
			// delete.
			lblCount.Text = sql.ds.Tables["TRD_CONTACT"].Select().Length.ToString();
			InitContactRec();
			
		}


		#region "--- UI Related ---"
		/// <summary>
		/// Toggles all nine buttons, including main Save, Cancel and Exit, so the record cannot be
		/// saved or left with those buttons while a contact is being entered.
		/// </summary>
		private void EnableControlButton(bool bEnable)
		{
			btnNewContact.Enabled = bEnable;
			btnEditContact.Enabled = bEnable;
			btnDelContact.Enabled = bEnable;
			btnSaveContact.Enabled = bEnable;
			btnCancelContact.Enabled = bEnable;
			btnRefreshContact.Enabled = bEnable;
			btnSave.Enabled = bEnable;
			btnCancel.Enabled = bEnable;
			btnExit.Enabled = bEnable;

		}

		/// <summary>
		/// Enables or disables the grid and panel together, and shows the contact mode label only
		/// when enabled.
		/// </summary>
		private void EnableControl(bool bEnable)
		{
			ugContact.Enabled = bEnable;
			gb1.Enabled = bEnable;

			lblModeContact.Visible = bEnable;
		}
		

		/// <summary>
		/// Clears every contact panel field, including the key fields branch and contact person,
		/// and unchecks the mail label.
		/// </summary>
		private void InitContactRec()
		{
		
			txttp2CP.Text = "";
			txttp2Br.Text = "";
			uCboDepartment.Text = "";
			txttp2Pst.Text = "";
			txttp2TelNo.Text = "";
			cbotp2Religion.Text = "";
			txttp2emAdd.Text = "";
			txttp2ExNo.Text = "";
			cbMailLabel.Checked = false;

		}


		#endregion ---


		#region "--- Class Function ---"

		/// <summary>
		/// Trading Partner Management Save Action 
		/// Save Contact Record
		/// </summary>
		/// <returns> true if save success </returns>
		private bool SaveContact()
		{
			// Adds a row to the in-memory table only. An in-memory row with the same trader,
			// branch and staff name makes Rows.Add throw a ConstraintException, which the catch
			// shows. CheckContactExist only asks the database.
			bool bResult = false;
			DataRow row = null;

			try
			{
				
				row = sql.ds.Tables["TRD_CONTACT"].NewRow();
				// The trader comes from the header, so contacts added in new mode carry the code
				// typed before the trader row is saved.
				row["TRADER"] = txtCode.Text.Trim();//used header value 
				row["BRANCH"] = txttp2Br.Text.Trim();
				row["STAFFNAME"] = txttp2CP.Text.Trim();
				row["STAFFLEVEL"] = txttp2Pst.Text.Trim();
				row["EXT_LINE"] = txttp2ExNo.Text.Trim();
				row["PHONE"] = txttp2TelNo.Text.Trim();
				// Department stores the combo Text, which is the code because DisplayMember is
				// CODE. Religion stores Value, because its display is the description.
				if(uCboDepartment.Text.ToString() =="")
					row["DEPARTMENT"] = "";
				else
					row["DEPARTMENT"] = uCboDepartment.Text.ToString().Trim();
				if(cbotp2Religion.Text.ToString() =="")
					row["RELIGION"] = "";
				else
					row["RELIGION"] = cbotp2Religion.Value.ToString().Trim();
				if(this.cbMailLabel.Checked == true)
					row["MAILLABEL"] = true;
				else
					row["MAILLABEL"] = false;
				row["EMAIL"] = txttp2emAdd.Text.Trim();

				sql.ds.Tables["TRD_CONTACT"].Rows.Add(row);
				lblCount.Text = sql.ds.Tables["TRD_CONTACT"].Select().Length.ToString();

				bResult = true;
			}
			catch (Exception eX)
			{
				ra.StandardUI.raMsgBox.GeneralError(eX.Message + "\n" + eX.StackTrace, "Open Table Trading Partner-Trader");
			}

			return bResult;
		}

		/// <summary>
		/// Finds the row by the three key parts in primary-key order, then changes only non-key
		/// columns. A miss shows a message and returns false.
		/// </summary>
		private bool UpdateContact()
		{
			bool bResult = false;
			DataRow row = null;

			try
			{
				object[] findVal = new object[3];
				findVal[0] = txtCode.Text.Trim();
				findVal[1] = txttp2Br.Text.Trim();
				findVal[2] = txttp2CP.Text.Trim();
				

				row = sql.ds.Tables["TRD_CONTACT"].Rows.Find(findVal);

				if (row == null)
				{
					ra.StandardUI.raMsgBox.GeneralError("Cannot find record.", "Save");
					return bResult;
				}

				row["STAFFLEVEL"] = txttp2Pst.Text.Trim();
				row["EXT_LINE"] = txttp2ExNo.Text.Trim();
				row["PHONE"] = txttp2TelNo.Text.Trim();
				if(uCboDepartment.Text.ToString() =="")
					row["DEPARTMENT"] = "";
				else
					row["DEPARTMENT"] = uCboDepartment.Text.ToString().Trim();
				if(cbotp2Religion.Text.ToString() =="")
					row["RELIGION"] = "";
				else
					row["RELIGION"] = cbotp2Religion.Value.ToString().Trim();
				if(this.cbMailLabel.Checked == true)
					row["MAILLABEL"] = true;
				else
					row["MAILLABEL"] = false;
				row["EMAIL"] = txttp2emAdd.Text.Trim();
				

				bResult = true;

			}
			catch (Exception eX)
			{
				ra.StandardUI.raMsgBox.GeneralError(eX.Message + "\n" + eX.StackTrace, "Open Table Trading Partner-Trader");
			}

			return bResult;
		}


		/// <summary>
		/// Trading Partner Management Save Action
		/// Delete Contact Record
		/// </summary>
		private void DeleteContact()
		{


			// Looks the row up by the same three-part key that UpdateContact uses.
			DataRow row;

			object[] findVal = new object[3];
			findVal[0] = txtCode.Text.Trim();
			findVal[1] = txttp2Br.Text.Trim();
			findVal[2] = txttp2CP.Text.Trim();


			row = sql.ds.Tables["TRD_CONTACT"].Rows.Find(findVal);
                
			if (row == null)
			{
				ra.StandardUI.raMsgBox.GeneralError("Cannot find record.", "Delete");
			}
			else
			{
				// Answering No leaves the row and the count untouched.
				if(System.Windows.Forms.MessageBox.Show("Are you sure you want to Delete the Record?", 
					"Delete Confirmation",
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question)
					==System.Windows.Forms.DialogResult.Yes)
				{
					// row.Delete marks the row as deleted, which is only written out by the main
					// Save. Refresh's RejectChanges brings the row back.
					row.Delete();
					lblCount.Text = sql.ds.Tables["TRD_CONTACT"].Select().Length.ToString();

				}

			}
		}


		/// <summary>
		/// Trading Partner Management Save Action
		/// Contact Checking
		/// </summary>
		/// <returns>
		/// true if no duplicate record
		/// </returns>
		private bool CheckContactExist()
		{
		
			// Counts matching contacts in the database, with quotes doubled. For example, trader
			// AB, branch 01 and staff name O'Hara give STAFFNAME ='O''Hara'. Rows added in memory
			// but not yet saved are not counted.
			bool bResult = true;
			int recCount = 0;

			sql.ExcuteScalarInt("select count(*) from  TRD_CONTACT  where TRADER ='" + txtCode.Text.Trim().Replace("'", "''") +  "' AND STAFFNAME ='" + txttp2CP.Text.Trim().Replace("'", "''") + "' AND BRANCH ='" + txttp2Br.Text.Trim().Replace("'", "''") + "' ", ref recCount);
			
			if (recCount > 0)
			{
				MessageBox.Show("Record is already exist! ", "Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
				txttp2CP.Focus();
				bResult = false;
			}

			return bResult;


		}

		/// <summary>
		/// Trader code, ROC number, contact person and branch are required before a contact is
		/// added, and ROC number is required here but not in CheckMandatoryTradingPartner. Only
		/// branch is trimmed, so a branch of spaces counts as missing. With all four empty, the
		/// message lists them on four tab-indented lines.
		/// </summary>
		private bool CheckMandatoryContact()
		{
			bool bResult = false;
			string sMsg = "";

			if(txtCode.Text.ToString() == "")
			{
				sMsg += "Trader Code" + "\n\t";
				txtCode.Focus();
				
				
			}

			if(txtROCNo.Text.ToString() == "")
			{
				sMsg += "ROC No" + "\n\t";
				txtCode.Focus();
				
				
			}
			if(txttp2CP.Text.ToString() == "")
			{
				sMsg += "Contact Person" + "\n\t";
				txtCode.Focus();
				
				
			}
				
			if(txttp2Br.Text.Trim() == "")
			{
				sMsg += "Branch" + "\n\t";
			}
				

			if (sMsg.ToString() =="")
				bResult = true;

			if (bResult == false)
				MessageBox.Show("Please key in the following mandatory fields :\n\n\t" + sMsg, "Information",MessageBoxButtons.OK,MessageBoxIcon.Information);

			return bResult;
		}
		#endregion 


		#endregion


		



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTrdPrtNew));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbData1 = new System.Windows.Forms.GroupBox();
			this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtFaxNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtTelNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtMailAddress3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtMailAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtMailAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.btnRefreshContact = new System.Windows.Forms.Button();
			this.txttp2Br = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label5 = new System.Windows.Forms.Label();
			this.lblModeContact = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.lbltp2Dept = new Infragistics.Win.Misc.UltraLabel();
			this.txttp2CP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.pbtp2LookDept = new System.Windows.Forms.PictureBox();
			this.uCboDepartment = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cbMailLabel = new System.Windows.Forms.CheckBox();
			this.txttp2Pst = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txttp2emAdd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txttp2TelNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txttp2ExNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label21 = new System.Windows.Forms.Label();
			this.cbotp2Religion = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCancelContact = new System.Windows.Forms.Button();
			this.btnSaveContact = new System.Windows.Forms.Button();
			this.btnDelContact = new System.Windows.Forms.Button();
			this.btnNewContact = new System.Windows.Forms.Button();
			this.btnEditContact = new System.Windows.Forms.Button();
			this.lblCount = new System.Windows.Forms.Label();
			this.lblRecord1 = new System.Windows.Forms.Label();
			this.ugContact = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.gbButton = new System.Windows.Forms.GroupBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.gbData = new System.Windows.Forms.GroupBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.lblOrgType = new Infragistics.Win.Misc.UltraLabel();
			this.txtROCNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtAuthCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ucboOrganization = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.pbLook = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lblCategory = new Infragistics.Win.Misc.UltraLabel();
			this.pbCategory = new System.Windows.Forms.PictureBox();
			this.ucboCategory = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			this.gbData1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFaxNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMailAddress3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMailAddress2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMailAddress1)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.gb1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txttp2Br)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2CP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbtp2LookDept)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCboDepartment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2Pst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2emAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2TelNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2ExNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbotp2Religion)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugContact)).BeginInit();
			this.gbButton.SuspendLayout();
			this.gbData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtROCNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAuthCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucboOrganization)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucboCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.gbData1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(776, 398);
			// 
			// gbData1
			// 
			this.gbData1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbData1.Controls.Add(this.txtEmail);
			this.gbData1.Controls.Add(this.txtFaxNo);
			this.gbData1.Controls.Add(this.txtTelNo);
			this.gbData1.Controls.Add(this.txtMailAddress3);
			this.gbData1.Controls.Add(this.txtMailAddress2);
			this.gbData1.Controls.Add(this.txtMailAddress1);
			this.gbData1.Controls.Add(this.label14);
			this.gbData1.Controls.Add(this.label12);
			this.gbData1.Controls.Add(this.label13);
			this.gbData1.Controls.Add(this.label11);
			this.gbData1.Location = new System.Drawing.Point(7, 3);
			this.gbData1.Name = "gbData1";
			this.gbData1.Size = new System.Drawing.Size(674, 189);
			this.gbData1.TabIndex = 1;
			this.gbData1.TabStop = false;
			// 
			// txtEmail
			// 
			this.txtEmail.AutoSize = true;
			this.txtEmail.Location = new System.Drawing.Point(107, 98);
			this.txtEmail.MaxLength = 50;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(330, 21);
			this.txtEmail.TabIndex = 4;
			// 
			// txtFaxNo
			// 
			this.txtFaxNo.AutoSize = true;
			this.txtFaxNo.Location = new System.Drawing.Point(107, 150);
			this.txtFaxNo.MaxLength = 14;
			this.txtFaxNo.Name = "txtFaxNo";
			this.txtFaxNo.Size = new System.Drawing.Size(122, 21);
			this.txtFaxNo.TabIndex = 6;
			// 
			// txtTelNo
			// 
			this.txtTelNo.AutoSize = true;
			this.txtTelNo.Location = new System.Drawing.Point(107, 125);
			this.txtTelNo.MaxLength = 14;
			this.txtTelNo.Name = "txtTelNo";
			this.txtTelNo.Size = new System.Drawing.Size(122, 21);
			this.txtTelNo.TabIndex = 5;
			// 
			// txtMailAddress3
			// 
			this.txtMailAddress3.AutoSize = true;
			this.txtMailAddress3.Location = new System.Drawing.Point(107, 71);
			this.txtMailAddress3.MaxLength = 35;
			this.txtMailAddress3.Name = "txtMailAddress3";
			this.txtMailAddress3.Size = new System.Drawing.Size(230, 21);
			this.txtMailAddress3.TabIndex = 3;
			// 
			// txtMailAddress2
			// 
			this.txtMailAddress2.AutoSize = true;
			this.txtMailAddress2.Location = new System.Drawing.Point(107, 45);
			this.txtMailAddress2.MaxLength = 35;
			this.txtMailAddress2.Name = "txtMailAddress2";
			this.txtMailAddress2.Size = new System.Drawing.Size(230, 21);
			this.txtMailAddress2.TabIndex = 2;
			// 
			// txtMailAddress1
			// 
			this.txtMailAddress1.AutoSize = true;
			this.txtMailAddress1.Location = new System.Drawing.Point(107, 19);
			this.txtMailAddress1.MaxLength = 35;
			this.txtMailAddress1.Name = "txtMailAddress1";
			this.txtMailAddress1.Size = new System.Drawing.Size(230, 21);
			this.txtMailAddress1.TabIndex = 1;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(5, 100);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(96, 16);
			this.label14.TabIndex = 0;
			this.label14.Text = "e-mail Address";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(5, 152);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(96, 16);
			this.label12.TabIndex = 0;
			this.label12.Text = "Fax No";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(5, 127);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(96, 16);
			this.label13.TabIndex = 0;
			this.label13.Text = "Tel No";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(5, 21);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(96, 16);
			this.label11.TabIndex = 0;
			this.label11.Text = "Mailing Address";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.gb1);
			this.ultraTabPageControl2.Controls.Add(this.groupBox1);
			this.ultraTabPageControl2.Controls.Add(this.lblCount);
			this.ultraTabPageControl2.Controls.Add(this.lblRecord1);
			this.ultraTabPageControl2.Controls.Add(this.ugContact);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(776, 398);
			// 
			// gb1
			// 
			this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gb1.Controls.Add(this.btnRefreshContact);
			this.gb1.Controls.Add(this.txttp2Br);
			this.gb1.Controls.Add(this.label5);
			this.gb1.Controls.Add(this.lblModeContact);
			this.gb1.Controls.Add(this.label20);
			this.gb1.Controls.Add(this.label26);
			this.gb1.Controls.Add(this.label24);
			this.gb1.Controls.Add(this.label27);
			this.gb1.Controls.Add(this.label23);
			this.gb1.Controls.Add(this.lbltp2Dept);
			this.gb1.Controls.Add(this.txttp2CP);
			this.gb1.Controls.Add(this.pbtp2LookDept);
			this.gb1.Controls.Add(this.uCboDepartment);
			this.gb1.Controls.Add(this.cbMailLabel);
			this.gb1.Controls.Add(this.txttp2Pst);
			this.gb1.Controls.Add(this.txttp2emAdd);
			this.gb1.Controls.Add(this.txttp2TelNo);
			this.gb1.Controls.Add(this.txttp2ExNo);
			this.gb1.Controls.Add(this.label21);
			this.gb1.Controls.Add(this.cbotp2Religion);
			this.gb1.Controls.Add(this.label22);
			this.gb1.Enabled = false;
			this.gb1.Location = new System.Drawing.Point(3, 3);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(684, 225);
			this.gb1.TabIndex = 162;
			this.gb1.TabStop = false;
			// 
			// btnRefreshContact
			// 
			this.btnRefreshContact.BackColor = System.Drawing.Color.Transparent;
			this.btnRefreshContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefreshContact.Location = new System.Drawing.Point(630, 184);
			this.btnRefreshContact.Name = "btnRefreshContact";
			this.btnRefreshContact.Size = new System.Drawing.Size(48, 33);
			this.btnRefreshContact.TabIndex = 10;
			this.btnRefreshContact.UseVisualStyleBackColor = false;
			this.btnRefreshContact.Click += new System.EventHandler(this.btnRefreshContact_Click);
			// 
			// txttp2Br
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txttp2Br.Appearance = appearance1;
			this.txttp2Br.AutoSize = true;
			this.txttp2Br.Location = new System.Drawing.Point(119, 39);
			this.txttp2Br.MaxLength = 3;
			this.txttp2Br.Name = "txttp2Br";
			this.txttp2Br.Size = new System.Drawing.Size(44, 21);
			this.txttp2Br.TabIndex = 47;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(3, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 46;
			this.label5.Text = "Branch";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblModeContact
			// 
			this.lblModeContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblModeContact.BackColor = System.Drawing.Color.Gray;
			this.lblModeContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblModeContact.Location = new System.Drawing.Point(561, 12);
			this.lblModeContact.Name = "lblModeContact";
			this.lblModeContact.Size = new System.Drawing.Size(117, 20);
			this.lblModeContact.TabIndex = 45;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(2, 16);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(100, 16);
			this.label20.TabIndex = 15;
			this.label20.Text = "Contact Person";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(2, 169);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(100, 16);
			this.label26.TabIndex = 14;
			this.label26.Text = "e-mail Address";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(2, 145);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(100, 16);
			this.label24.TabIndex = 10;
			this.label24.Text = "Religion";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(2, 196);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(100, 16);
			this.label27.TabIndex = 11;
			this.label27.Text = "Extension No";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(2, 118);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(100, 16);
			this.label23.TabIndex = 12;
			this.label23.Text = "Tel No";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbltp2Dept
			// 
			this.lbltp2Dept.Location = new System.Drawing.Point(225, 66);
			this.lbltp2Dept.Name = "lbltp2Dept";
			this.lbltp2Dept.Size = new System.Drawing.Size(246, 21);
			this.lbltp2Dept.TabIndex = 44;
			// 
			// txttp2CP
			// 
			appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txttp2CP.Appearance = appearance2;
			this.txttp2CP.AutoSize = true;
			this.txttp2CP.Location = new System.Drawing.Point(119, 14);
			this.txttp2CP.MaxLength = 35;
			this.txttp2CP.Name = "txttp2CP";
			this.txttp2CP.Size = new System.Drawing.Size(230, 21);
			this.txttp2CP.TabIndex = 17;
			// 
			// pbtp2LookDept
			// 
			this.pbtp2LookDept.Image = ((System.Drawing.Image)(resources.GetObject("pbtp2LookDept.Image")));
			this.pbtp2LookDept.Location = new System.Drawing.Point(199, 67);
			this.pbtp2LookDept.Name = "pbtp2LookDept";
			this.pbtp2LookDept.Size = new System.Drawing.Size(20, 20);
			this.pbtp2LookDept.TabIndex = 43;
			this.pbtp2LookDept.TabStop = false;
			this.pbtp2LookDept.Click += new System.EventHandler(this.pbtp2LookDept_Click);
			// 
			// uCboDepartment
			// 
			this.uCboDepartment.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.uCboDepartment.DisplayMember = "";
			this.uCboDepartment.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.uCboDepartment.Location = new System.Drawing.Point(119, 66);
			this.uCboDepartment.MaxLength = 3;
			this.uCboDepartment.Name = "uCboDepartment";
			this.uCboDepartment.Size = new System.Drawing.Size(74, 21);
			this.uCboDepartment.TabIndex = 18;
			this.uCboDepartment.ValueMember = "";
			this.uCboDepartment.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uCboDepartment_InitializeLayout);
			this.uCboDepartment.TextChanged += new System.EventHandler(this.uCboDepartment_TextChanged);
			// 
			// cbMailLabel
			// 
			this.cbMailLabel.AutoSize = true;
			this.cbMailLabel.Location = new System.Drawing.Point(194, 201);
			this.cbMailLabel.Name = "cbMailLabel";
			this.cbMailLabel.Size = new System.Drawing.Size(88, 17);
			this.cbMailLabel.TabIndex = 26;
			this.cbMailLabel.Text = "Mailing Label";
			this.cbMailLabel.UseVisualStyleBackColor = true;
			// 
			// txttp2Pst
			// 
			this.txttp2Pst.AutoSize = true;
			this.txttp2Pst.Location = new System.Drawing.Point(119, 91);
			this.txttp2Pst.MaxLength = 20;
			this.txttp2Pst.Name = "txttp2Pst";
			this.txttp2Pst.Size = new System.Drawing.Size(102, 21);
			this.txttp2Pst.TabIndex = 19;
			// 
			// txttp2emAdd
			// 
			this.txttp2emAdd.AutoSize = true;
			this.txttp2emAdd.Location = new System.Drawing.Point(119, 170);
			this.txttp2emAdd.MaxLength = 50;
			this.txttp2emAdd.Name = "txttp2emAdd";
			this.txttp2emAdd.Size = new System.Drawing.Size(328, 21);
			this.txttp2emAdd.TabIndex = 22;
			// 
			// txttp2TelNo
			// 
			this.txttp2TelNo.AutoSize = true;
			this.txttp2TelNo.Location = new System.Drawing.Point(119, 116);
			this.txttp2TelNo.MaxLength = 14;
			this.txttp2TelNo.Name = "txttp2TelNo";
			this.txttp2TelNo.Size = new System.Drawing.Size(137, 21);
			this.txttp2TelNo.TabIndex = 20;
			// 
			// txttp2ExNo
			// 
			this.txttp2ExNo.AutoSize = true;
			this.txttp2ExNo.Location = new System.Drawing.Point(119, 196);
			this.txttp2ExNo.MaxLength = 5;
			this.txttp2ExNo.Name = "txttp2ExNo";
			this.txttp2ExNo.Size = new System.Drawing.Size(48, 21);
			this.txttp2ExNo.TabIndex = 24;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(2, 68);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(100, 16);
			this.label21.TabIndex = 16;
			this.label21.Text = "Department";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbotp2Religion
			// 
			this.cbotp2Religion.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbotp2Religion.DisplayMember = "";
			this.cbotp2Religion.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cbotp2Religion.Location = new System.Drawing.Point(119, 143);
			this.cbotp2Religion.MaxLength = 1;
			this.cbotp2Religion.Name = "cbotp2Religion";
			this.cbotp2Religion.Size = new System.Drawing.Size(183, 21);
			this.cbotp2Religion.TabIndex = 21;
			this.cbotp2Religion.ValueMember = "";
			this.cbotp2Religion.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbotp2Religion_InitializeLayout);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(2, 93);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(100, 16);
			this.label22.TabIndex = 13;
			this.label22.Text = "Position";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.btnCancelContact);
			this.groupBox1.Controls.Add(this.btnSaveContact);
			this.groupBox1.Controls.Add(this.btnDelContact);
			this.groupBox1.Controls.Add(this.btnNewContact);
			this.groupBox1.Controls.Add(this.btnEditContact);
			this.groupBox1.Location = new System.Drawing.Point(693, -3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(80, 234);
			this.groupBox1.TabIndex = 161;
			this.groupBox1.TabStop = false;
			// 
			// btnCancelContact
			// 
			this.btnCancelContact.BackColor = System.Drawing.Color.Transparent;
			this.btnCancelContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelContact.Location = new System.Drawing.Point(14, 188);
			this.btnCancelContact.Name = "btnCancelContact";
			this.btnCancelContact.Size = new System.Drawing.Size(48, 33);
			this.btnCancelContact.TabIndex = 9;
			this.btnCancelContact.UseVisualStyleBackColor = false;
			this.btnCancelContact.Click += new System.EventHandler(this.btnCancelContact_Click);
			// 
			// btnSaveContact
			// 
			this.btnSaveContact.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSaveContact.Location = new System.Drawing.Point(14, 100);
			this.btnSaveContact.Name = "btnSaveContact";
			this.btnSaveContact.Size = new System.Drawing.Size(48, 33);
			this.btnSaveContact.TabIndex = 7;
			this.btnSaveContact.UseVisualStyleBackColor = false;
			this.btnSaveContact.Click += new System.EventHandler(this.btnSaveContact_Click);
			// 
			// btnDelContact
			// 
			this.btnDelContact.BackColor = System.Drawing.Color.Transparent;
			this.btnDelContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelContact.Location = new System.Drawing.Point(14, 144);
			this.btnDelContact.Name = "btnDelContact";
			this.btnDelContact.Size = new System.Drawing.Size(48, 33);
			this.btnDelContact.TabIndex = 1;
			this.btnDelContact.UseVisualStyleBackColor = false;
			this.btnDelContact.Click += new System.EventHandler(this.btnDelContact_Click);
			// 
			// btnNewContact
			// 
			this.btnNewContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNewContact.Location = new System.Drawing.Point(14, 12);
			this.btnNewContact.Name = "btnNewContact";
			this.btnNewContact.Size = new System.Drawing.Size(48, 33);
			this.btnNewContact.TabIndex = 0;
			this.btnNewContact.Click += new System.EventHandler(this.btnNewContact_Click);
			// 
			// btnEditContact
			// 
			this.btnEditContact.BackColor = System.Drawing.Color.Transparent;
			this.btnEditContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEditContact.Location = new System.Drawing.Point(14, 56);
			this.btnEditContact.Name = "btnEditContact";
			this.btnEditContact.Size = new System.Drawing.Size(48, 33);
			this.btnEditContact.TabIndex = 8;
			this.btnEditContact.UseVisualStyleBackColor = false;
			this.btnEditContact.Click += new System.EventHandler(this.btnEditContact_Click);
			// 
			// lblCount
			// 
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblCount.BackColor = System.Drawing.Color.Gainsboro;
			this.lblCount.Location = new System.Drawing.Point(100, 381);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(36, 12);
			this.lblCount.TabIndex = 47;
			// 
			// lblRecord1
			// 
			this.lblRecord1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblRecord1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRecord1.Location = new System.Drawing.Point(10, 381);
			this.lblRecord1.Name = "lblRecord1";
			this.lblRecord1.Size = new System.Drawing.Size(89, 12);
			this.lblRecord1.TabIndex = 46;
			this.lblRecord1.Text = "Total Record :";
			// 
			// ugContact
			// 
			this.ugContact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugContact.DisplayLayout.Appearance = appearance3;
			this.ugContact.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugContact.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.BorderColor = System.Drawing.SystemColors.Window;
			this.ugContact.DisplayLayout.GroupByBox.Appearance = appearance4;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugContact.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
			this.ugContact.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance6.BackColor2 = System.Drawing.SystemColors.Control;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugContact.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
			this.ugContact.DisplayLayout.MaxColScrollRegions = 1;
			this.ugContact.DisplayLayout.MaxRowScrollRegions = 1;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugContact.DisplayLayout.Override.ActiveCellAppearance = appearance7;
			appearance8.BackColor = System.Drawing.SystemColors.Highlight;
			appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugContact.DisplayLayout.Override.ActiveRowAppearance = appearance8;
			this.ugContact.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugContact.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance9.BackColor = System.Drawing.SystemColors.Window;
			this.ugContact.DisplayLayout.Override.CardAreaAppearance = appearance9;
			appearance10.BorderColor = System.Drawing.Color.Silver;
			appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugContact.DisplayLayout.Override.CellAppearance = appearance10;
			this.ugContact.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugContact.DisplayLayout.Override.CellPadding = 0;
			appearance11.BackColor = System.Drawing.SystemColors.Control;
			appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance11.BorderColor = System.Drawing.SystemColors.Window;
			this.ugContact.DisplayLayout.Override.GroupByRowAppearance = appearance11;
			appearance12.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ugContact.DisplayLayout.Override.HeaderAppearance = appearance12;
			this.ugContact.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			this.ugContact.DisplayLayout.Override.RowAppearance = appearance13;
			this.ugContact.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugContact.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
			this.ugContact.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugContact.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugContact.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugContact.Location = new System.Drawing.Point(7, 234);
			this.ugContact.Name = "ugContact";
			this.ugContact.Size = new System.Drawing.Size(766, 144);
			this.ugContact.TabIndex = 45;
			this.ugContact.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugContact_InitializeLayout);
			this.ugContact.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugContact_AfterSelectChange);
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(642, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(156, 32);
			this.lblUser.TabIndex = 2;
			// 
			// lblHeader
			// 
			this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblHeader.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeader.ForeColor = System.Drawing.Color.White;
			this.lblHeader.Location = new System.Drawing.Point(-2, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(800, 32);
			this.lblHeader.TabIndex = 1;
			this.lblHeader.Text = "Trading Partner";
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbButton
			// 
			this.gbButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gbButton.Controls.Add(this.btnCancel);
			this.gbButton.Controls.Add(this.btnSave);
			this.gbButton.Controls.Add(this.btnExit);
			this.gbButton.Location = new System.Drawing.Point(709, 44);
			this.gbButton.Name = "gbButton";
			this.gbButton.Size = new System.Drawing.Size(80, 183);
			this.gbButton.TabIndex = 160;
			this.gbButton.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(14, 59);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(48, 33);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Transparent;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Location = new System.Drawing.Point(14, 15);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(48, 33);
			this.btnSave.TabIndex = 7;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.Transparent;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(14, 104);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(48, 33);
			this.btnExit.TabIndex = 6;
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// gbData
			// 
			this.gbData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbData.Controls.Add(this.lblMode);
			this.gbData.Controls.Add(this.lblOrgType);
			this.gbData.Controls.Add(this.txtROCNo);
			this.gbData.Controls.Add(this.txtAuthCode);
			this.gbData.Controls.Add(this.ucboOrganization);
			this.gbData.Controls.Add(this.label18);
			this.gbData.Controls.Add(this.label17);
			this.gbData.Controls.Add(this.pbLook);
			this.gbData.Controls.Add(this.label4);
			this.gbData.Controls.Add(this.lblCategory);
			this.gbData.Controls.Add(this.pbCategory);
			this.gbData.Controls.Add(this.ucboCategory);
			this.gbData.Controls.Add(this.txtName);
			this.gbData.Controls.Add(this.txtCode);
			this.gbData.Controls.Add(this.label3);
			this.gbData.Controls.Add(this.label2);
			this.gbData.Controls.Add(this.label1);
			this.gbData.Location = new System.Drawing.Point(9, 44);
			this.gbData.Name = "gbData";
			this.gbData.Size = new System.Drawing.Size(694, 183);
			this.gbData.TabIndex = 159;
			this.gbData.TabStop = false;
			// 
			// lblMode
			// 
			this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMode.BackColor = System.Drawing.Color.Gray;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMode.Location = new System.Drawing.Point(561, 11);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(122, 20);
			this.lblMode.TabIndex = 166;
			this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMode.Visible = false;
			// 
			// lblOrgType
			// 
			this.lblOrgType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblOrgType.Location = new System.Drawing.Point(199, 123);
			this.lblOrgType.Name = "lblOrgType";
			this.lblOrgType.Size = new System.Drawing.Size(203, 23);
			this.lblOrgType.TabIndex = 51;
			// 
			// txtROCNo
			// 
			appearance15.BackColor = System.Drawing.Color.White;
			this.txtROCNo.Appearance = appearance15;
			this.txtROCNo.AutoSize = true;
			this.txtROCNo.Location = new System.Drawing.Point(106, 42);
			this.txtROCNo.MaxLength = 17;
			this.txtROCNo.Name = "txtROCNo";
			this.txtROCNo.Size = new System.Drawing.Size(132, 21);
			this.txtROCNo.TabIndex = 48;
			// 
			// txtAuthCode
			// 
			this.txtAuthCode.AutoSize = true;
			this.txtAuthCode.Location = new System.Drawing.Point(106, 150);
			this.txtAuthCode.MaxLength = 14;
			this.txtAuthCode.Name = "txtAuthCode";
			this.txtAuthCode.Size = new System.Drawing.Size(134, 21);
			this.txtAuthCode.TabIndex = 49;
			// 
			// ucboOrganization
			// 
			this.ucboOrganization.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ucboOrganization.DisplayMember = "";
			this.ucboOrganization.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.ucboOrganization.Location = new System.Drawing.Point(106, 123);
			this.ucboOrganization.MaxLength = 6;
			this.ucboOrganization.Name = "ucboOrganization";
			this.ucboOrganization.Size = new System.Drawing.Size(62, 21);
			this.ucboOrganization.TabIndex = 47;
			this.ucboOrganization.ValueMember = "";
			this.ucboOrganization.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucboOrganization_InitializeLayout);
			this.ucboOrganization.TextChanged += new System.EventHandler(this.ucboOrganization_TextChanged);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(6, 149);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(88, 16);
			this.label18.TabIndex = 43;
			this.label18.Text = "Authorized Code";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(6, 122);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(99, 16);
			this.label17.TabIndex = 44;
			this.label17.Text = "Organization Type";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbLook
			// 
			this.pbLook.Image = ((System.Drawing.Image)(resources.GetObject("pbLook.Image")));
			this.pbLook.Location = new System.Drawing.Point(172, 123);
			this.pbLook.Name = "pbLook";
			this.pbLook.Size = new System.Drawing.Size(20, 20);
			this.pbLook.TabIndex = 50;
			this.pbLook.TabStop = false;
			this.pbLook.Click += new System.EventHandler(this.pbLook_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(51, 16);
			this.label4.TabIndex = 45;
			this.label4.Text = "ROC No";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCategory
			// 
			this.lblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCategory.Location = new System.Drawing.Point(199, 97);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(201, 23);
			this.lblCategory.TabIndex = 41;
			// 
			// pbCategory
			// 
			this.pbCategory.Image = ((System.Drawing.Image)(resources.GetObject("pbCategory.Image")));
			this.pbCategory.Location = new System.Drawing.Point(172, 97);
			this.pbCategory.Name = "pbCategory";
			this.pbCategory.Size = new System.Drawing.Size(20, 20);
			this.pbCategory.TabIndex = 42;
			this.pbCategory.TabStop = false;
			this.pbCategory.Click += new System.EventHandler(this.pbCategory_Click);
			// 
			// ucboCategory
			// 
			this.ucboCategory.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ucboCategory.DisplayMember = "";
			this.ucboCategory.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.ucboCategory.Location = new System.Drawing.Point(106, 96);
			this.ucboCategory.MaxLength = 2;
			this.ucboCategory.Name = "ucboCategory";
			this.ucboCategory.Size = new System.Drawing.Size(62, 21);
			this.ucboCategory.TabIndex = 40;
			this.ucboCategory.ValueMember = "";
			this.ucboCategory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucboCategory_InitializeLayout);
			this.ucboCategory.TextChanged += new System.EventHandler(this.ucboCategory_TextChanged);
			// 
			// txtName
			// 
			this.txtName.AutoSize = true;
			this.txtName.Location = new System.Drawing.Point(106, 69);
			this.txtName.MaxLength = 35;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(294, 21);
			this.txtName.TabIndex = 39;
			// 
			// txtCode
			// 
			appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtCode.Appearance = appearance16;
			this.txtCode.AutoSize = true;
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Location = new System.Drawing.Point(106, 15);
			this.txtCode.MaxLength = 6;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(74, 21);
			this.txtCode.TabIndex = 38;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(92, 16);
			this.label3.TabIndex = 35;
			this.label3.Text = "Category";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 69);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 16);
			this.label2.TabIndex = 36;
			this.label2.Text = "Trader Name";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 16);
			this.label1.TabIndex = 37;
			this.label1.Text = "Trader Code ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Location = new System.Drawing.Point(9, 233);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(780, 424);
			this.ultraTabControl1.TabIndex = 161;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Contact Detail";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Contact";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(776, 398);
			// 
			// frmTrdPrtNew
			// 
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(796, 661);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.gbButton);
			this.Controls.Add(this.gbData);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblHeader);
			this.Name = "frmTrdPrtNew";
			this.Text = "Trading Partner Maintenance";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmTrdPrtNew_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTrdPrtNew_Closing);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.gbData1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFaxNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMailAddress3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMailAddress2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMailAddress1)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txttp2Br)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2CP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbtp2LookDept)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCboDepartment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2Pst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2emAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2TelNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txttp2ExNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbotp2Religion)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugContact)).EndInit();
			this.gbButton.ResumeLayout(false);
			this.gbData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtROCNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAuthCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucboOrganization)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucboCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
