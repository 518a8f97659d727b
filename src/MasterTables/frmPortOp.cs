/*
 * Maintains the STUFFPT port operator table. On Load it reads ports, customs stations and port
 * operators into the DataSet held by sql, binds them to the combos and the grid, and fills cboFind
 * with the grid's column names for filtering. New, Edit and Delete set the lAdd and lDel mode
 * flags and switch the form from browsing to editing; Save reads those flags and writes back
 * through sql.UpdateTable. btnDownWs fetches changed rows from a web service asynchronously and
 * merges them into STUFFPT by CODE on the UI thread. SetDataBaseName, user and accessRight must be
 * set before the form loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.Misc;
using SolvoRio.StdLib.StdMethod;
using SolvoRio.StdRef.RAStandardUI;
//************************************************//
//Compiled Version   :   1.0.0.10
//Revision  Date     :   28-12-2008
//Reason for revision:   update with portal (EAU)
//Program ID         :   Port Operator Maintenance

namespace SolvoRio.StdLib.MasterTables
{
	/// <summary>
	/// Summary description for frmPortOp.
	/// </summary>
	public partial class frmPortOp : System.Windows.Forms.Form
	{
		#region NETGEN CODE
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.GroupBox gbButton;
		private System.Windows.Forms.GroupBox gbData;
		private System.Windows.Forms.GroupBox gbSearch;
		private System.Windows.Forms.GroupBox gbMain;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblUser;
		private Infragistics.Win.UltraWinGrid.UltraGrid dbGrid;
		private System.Windows.Forms.Button btnFind;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucmbPort;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucmbCS;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboFind;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFind;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDesc;
		private Infragistics.Win.Misc.UltraLabel lblPort;
		private Infragistics.Win.Misc.UltraLabel lblCS;
		private System.Windows.Forms.Label lblRecord;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.PictureBox pbLook;
		private System.Windows.Forms.PictureBox pbLookCS;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button btnDownWs;
		/// <summary>
		/// Holds one row per STUFFPT column name, apart from PORT and STATION, and serves as
		/// cboFind's data source.
		/// </summary>
		internal System.Data.DataTable dtTable; // is used for data filtering
		#endregion

		#region Declaration
		/// <summary>
		/// Used only by PrintDataList to print dbGrid under the header text.
		/// </summary>
		SolvoRio.StdRef.InterUtility.InterUtil Util = new SolvoRio.StdRef.InterUtility.InterUtil();
		/// <summary>
		/// A single lookup dialog shared by the port and customs station picture boxes; Dispose
		/// releases it with the form.
		/// </summary>
		SolvoRio.StdRef.InterUtility.frmLookup frmLookup = new SolvoRio.StdRef.InterUtility.frmLookup();
		/// <summary>
		/// Its DataSet ds holds the PORT, CUSTOMS_STATION and STUFFPT tables that every handler
		/// here reads and writes.
		/// </summary>
		public SolvoRio.StdLib.DBHelper.PortOperatorDBCls sql = new SolvoRio.StdLib.DBHelper.PortOperatorDBCls();
		public StdLib.AccessRight.AccessRights accessRight = new StdLib.AccessRight.AccessRights();
		public SolvoRio.WebServices.StdDownloadWS.DownStRefTb ws = new SolvoRio.WebServices.StdDownloadWS.DownStRefTb();
		/// <summary>
		/// lAdd and lDel record the mode chosen by New, Edit or Delete; Save reads them to decide
		/// between adding, updating and deleting.
		/// </summary>
		internal bool lAdd = false;
		internal bool lDel = false;
		public string user = "";
		internal System.Data.DataView dView = new System.Data.DataView();
		/// <summary>
		/// Copied into sql.DataBaseName on Load, so it must be set through SetDataBaseName before
		/// the form is shown.
		/// </summary>
		internal string databasename = "";
		internal string _code = "";
		//
		#endregion

		public string SetDataBaseName
		{
			// Write-only; the value takes effect only if set before Load, which is where it is
			// passed on to sql.
			set{databasename = value;}
		}

		public frmPortOp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it restyles controls that InitializeComponent
			// creates.
			InitializeStandardLayout();
		}

		#region Events

		private void frmPortOp_Load(object sender, System.EventArgs e)
		{
			// accessRight holds what the caller granted before showing the form.
			EnableControlButton(true);
			// Starts in browse state: grid and New, Edit, Delete and Exit are enabled, the editor
			// panel and Save and Cancel are not.
			EnableControl(false);
			// The command setup and every Open call below use this database name, so it is
			// assigned first.
			sql.DataBaseName = databasename;
			lblUser.Text=user; //Label header utk nama user
			//
			//PORT
			sql.SetPortOperatorSqlCommand();
			//LOAD PORT
			bool blnRead = sql.OpenPort();
			// Each load step only reports its error and the form carries on, so a failed load
			// leaves that combo or the grid unbound.
			if(!blnRead)
			{
				MessageBox.Show(sql.GetErrorMsg);
			}
			else
			{
				// PORT and CUSTOMS_STATION are opened before STUFFPT is bound, because binding the
				// grid raises dbGrid_InitializeLayout, which builds its value lists from these two
				// tables.
				ucmbPort.DataSource = sql.ds.Tables["PORT"];
				ucmbPort.DisplayMember = "CODE";
				ucmbPort.ValueMember = "CODE";
				ucmbPort.DataBind();
			}
			//LOAD CUSTOM STATION
			blnRead = sql.OpenCustomsStation();
			if(!blnRead)
			{
				MessageBox.Show(sql.GetErrorMsg);
			}
			else
			{
				ucmbCS.DataSource = sql.ds.Tables["CUSTOMS_STATION"];
				ucmbCS.DisplayMember = "CODE";
				ucmbCS.ValueMember = "CODE";
				ucmbCS.DataBind();
			}
			//PORT OPERATOR
			blnRead = sql.OpenPortOperator("");
			if(!blnRead)
			{
				MessageBox.Show(sql.GetErrorMsg);
			}
			else
			{
				dtTable = new DataTable();
				dtTable.Columns.Add("FILTER BY");
                // Making CODE the primary key is what lets Save and BindDsData look rows up with
                // Rows.Find.
                sql.ds.Tables["STUFFPT"].PrimaryKey = new DataColumn[] { sql.ds.Tables["STUFFPT"].Columns["CODE"] }; 
                dbGrid.DataSource = sql.ds.Tables["STUFFPT"];
				dbGrid.DataBind();
                lblCount.Text = sql.ds.Tables["STUFFPT"].Rows.Count.ToString().Trim();
                // Each column name of STUFFPT becomes a filter choice; for example, a table with
                // six columns gives six rows before the two deletions below.
                for (int i = 0; i < sql.ds.Tables["STUFFPT"].Columns.Count; i++)
				{
					DataRow dr = dtTable.NewRow();
                    dr["FILTER BY"] = sql.ds.Tables["STUFFPT"].Columns[i].ColumnName;
					dtTable.Rows.Add(dr);
				}
				// Removes the fifth column name twice, so the two names at positions 4 and 5 both
				// go, as the second call sees the shifted row. These are PORT and STATION, the
				// same positions dbGrid_InitializeLayout gives their value lists.
				dtTable.Rows[4].Delete(); //ini sebab user tak bagi view Port dan Custom Station.
				dtTable.Rows[4].Delete();
				cboFind.DataSource = dtTable;
				cboFind.DataBind();
			}
		} // end form load

		#region Button Events
		//New
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// A New right of 0 blocks the action; any other value lets it through.
			if (accessRight.New == 0)
			{
				ra.StandardUI.raMsgBox.GeneralError("Access Denied!","New Action");
			}
			else
			{
				lblMode.Visible = true;
				lblMode.Text = "NEW MODE";
				// Add mode: Save will create a new row and first checks that the code is not
				// taken.
				lAdd = true;
				lDel = false;
				EnableControlButton(false);
				EnableControl(true);
				InitRec();
				// Code is editable only when adding, since it is the key of the record.
				txtCode.Enabled = true;
				txtCode.Focus();
			}
		}

		//Edit
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (accessRight.Edit == 0)
			{
				ra.StandardUI.raMsgBox.GeneralError("Access Denied!","Edit Action");
			}
			else
			{
				lblMode.Visible = true;
				lblMode.Text = "EDIT MODE";
				// IsActiveRow needs both an active row and at least one selected row; without them
				// the mode label is hidden again and nothing else changes.
				if (IsActiveRow() == false)//no record to edit
				{
					ra.StandardUI.raMsgBox.GeneralError("No record to edit.\nPlease select a record to edit.","Edit Action");
					lblMode.Visible = false;
				}
				if (IsActiveRow() == true)//ada
				{
					LoadRec(dbGrid.ActiveRow);
					lAdd = false;
					lDel = false;
					EnableControlButton(false);
					EnableControl(true);
					txtDesc.Focus();
					// Locked because Save finds the record to update by this code; changing it
					// would point Save at another row or at none.
					txtCode.Enabled = false;
				}
			}
		}

		//Delete
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if (accessRight.Delete == 0)
			{
				ra.StandardUI.raMsgBox.GeneralError("Access Denied!","Delete Action");
			}
			else
			{
				lblMode.Visible = true;
				lblMode.Text = "DELETE MODE";
				// Deleting needs an active and selected row, as Save removes the grid's selected
				// rows.
				if (IsActiveRow() == true)
				{
					lAdd = false;
					lDel = true;
					LoadRec(dbGrid.ActiveRow);
					if (MessageBox.Show("Are you sure you want to Delete the Record?", "Delete Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// On Yes the row is not removed yet; the form enters editing state with
						// lDel set, and the delete happens only when Save is pressed.
						InitRec();
						EnableControlButton(false);
						EnableControl(false);
						lblMode.Visible = false;
					}
					else
					{
						// On No the form returns to browse state, but lDel keeps the value set
						// above until New or Edit resets it.
						InitRec();
						EnableControlButton(true);
						EnableControl(false);
						lblMode.Visible = false;
					}
				} 
				else  //no record to delete
				{
					ra.StandardUI.raMsgBox.GeneralError("No record to delete.\nPlease select a record to delete.","Delete Action");
					lblMode.Visible = false;
				}
			}
		}

		//Save
		/// <summary>
		/// On clicking save button this function operates.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Save is gated on the Edit right for both new and existing records.
			if (accessRight.Edit == 0)
			{
				ra.StandardUI.raMsgBox.GeneralError("Access Denied!","Save Action");
			}
			else
			{
				lblMode.Visible = true;
				lblMode.Text = "SAVE MODE";
				if(lAdd == true)
				{
					// A duplicate code stops the save and leaves the form in editing state with
					// the code field cleared by CheckExist.
					if (CheckExist() == false)
					{
						Save();
						InitRec();
						EnableControlButton(true);
						EnableControl(false);
						lblMode.Visible = false;
					}
				}
				else
				{
					// Edit mode and delete mode both go straight to Save, which tells them apart
					// by lDel.
					Save();
					InitRec();
					EnableControlButton(true);
					EnableControl(false);
					lblMode.Visible = false;
				}
			}
		}

		//Save
		/// <summary>
		/// This function is to check whether the data is already exist or not.
		/// </summary>
		public bool CheckExist()
		{
			bool bFlag = false;
			int iCount = 0;
            // Single quotes in the code are doubled so the value stays inside the SQL string
            // literal; e.g. O'K is sent as O''K.
            sql.ExcuteScalarInt("select count(*) from  STUFFPT  where CODE ='" + txtCode.Text.Trim().Replace("'", "''") + "'", ref iCount); 
			// Returns true when the code already exists, after clearing and focusing the code
			// field for a new entry.
			if (iCount > 0)
			{
                System.Windows.Forms.MessageBox.Show("Currency Code is already exist!\nPlease enter a new Code.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtCode.Text = "";
				txtCode.Focus();
				bFlag = true;
			}
			return bFlag;
		}

		/// <summary>
		/// Saving data to the database. Deletes the selected row, or adds or updates a record keyed by its code.
		/// </summary>
		private bool Save()
		{
			//
			bool bFlag = false;
            System.Data.DataRow dr = null;
			// The trimmed code is kept in _code for the add path; the edit path reads txtCode
			// again.
			_code = this.txtCode.Text.Trim();
			//
			if (lDel == true)
			{
				// The false argument skips the grid's own prompt, as btnDel_Click has already
				// asked for confirmation.
				dbGrid.DeleteSelectedRows(false);
                bFlag = sql.UpdateTable("STUFFPT");
				if (bFlag == true)
				{
                    lblCount.Text = sql.ds.Tables["STUFFPT"].Rows.Count.ToString().Trim();
					lblMode.Visible = false;
				}
				else  //not success update
				{
					ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
					lblCount.Text = sql.ds.Tables["STUFFPT"].Rows.Count.ToString().Trim();
					lblMode.Visible = false;
				}
			}
			else
			{
				try
				{
					if (lAdd == true) //jika add baru
					{
                        dr = sql.ds.Tables["STUFFPT"].NewRow();
						// On an empty code the editor is cleared by InitRec, so the empty-code
						// check below finds txtCode empty and the new row is never added to the
						// table.
						if (_code.ToString().Equals(""))
						{
							ra.StandardUI.raMsgBox.GeneralError("Empty record is not allowed.\nPlease input new record.", "Save");
							EnableControl(false);
							InitRec();
							lblMode.Visible = false;
						}
						dr["CODE"] = _code;
					}
					else
					{
						object[] findTheseVal = new object[1];
						findTheseVal[0] = this.txtCode.Text.Trim();
                        // Find uses the CODE primary key set on Load and returns null when no row
                        // has that code.
                        dr = sql.ds.Tables["STUFFPT"].Rows.Find(findTheseVal);
						if (dr == null)
						{
							ra.StandardUI.raMsgBox.GeneralError("Cannot find record.", "Save");
							return bFlag;
						}
					}//if (lAdd == true) //jika add baru

					dr["DESCRIPTION"] = this.txtDesc.Text.Trim();
					// Combo text is stored as typed or picked, trimmed; an empty combo stores an
					// empty string.
					dr["PORT"] = this.ucmbPort.Text.Trim();
					dr["STATION"] = this.ucmbCS.Text.Trim();

                    if (lAdd == true) 
                    {
                        if (this.txtCode.Text.Trim().ToString().Equals(""))
                        {
                            EnableControl(false);
                        }
                        else
                        {
                            // The row joins the table only here, so a row built for an empty code
                            // is dropped.
                            sql.ds.Tables["STUFFPT"].Rows.Add(dr);
                            lblCount.Text = sql.ds.Tables["STUFFPT"].Rows.Count.ToString().Trim();
                        }
                    }

                    // UpdateTable writes the table's pending changes to the database; on success
                    // the count is refreshed and the mode label hidden.
                    if (sql.UpdateTable("STUFFPT") == true)
                    {
                        if (this.txtCode.Text.Trim().ToString().Equals(""))
                        {
                            EnableControl(false);
                        }
                        else
                        {
                            ra.StandardUI.raMsgBox.UpdateSuccessful();
                            lblCount.Text = sql.ds.Tables["STUFFPT"].Rows.Count.ToString().Trim();
                            lblMode.Visible = false;
                        }
                    }


                    if (sql.UpdateTable("STUFFPT") == false)
                    { 
                        //false
						ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
						InitRec();
                        lblCount.Text = sql.ds.Tables["STUFFPT"].Rows.Count.ToString().Trim();
						lblMode.Visible = false;
					}
					bFlag = true;
				}
				catch(Exception exp)
				{
					ra.StandardUI.raMsgBox.GeneralError(exp.Message + "\n" + exp.StackTrace, "Save");
				}
			}  //if (lDel == true)
			return bFlag;
		}

		//Cancel
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Returns to browse state and clears the editor; pending changes in the DataSet are
			// not touched here.
			EnableControlButton(true);
			EnableControl(false);
			InitRec();
			lblMode.Visible = false;
		}

		//Print
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			PrintDataList();
		}

		//Initial grid
		private void dbGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Applies the shared grid layout first so the column settings below override it.
			dbGrid.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraGridLayout());
			e.Layout.AutoFitColumns = true;
			e.Layout.Bands[0].Columns["CODE"].Hidden = false;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Hidden = false;
			e.Layout.Bands[0].Columns["BY_USER"].Hidden = true;
			e.Layout.Bands[0].Columns["BEENUSED"].Hidden = true;
			e.Layout.Bands[0].Columns["PORT"].Hidden = true;
			e.Layout.Bands[0].Columns["STATION"].Hidden = true;
			//add captions
			e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["PORT"].Header.Caption = "Port";
			e.Layout.Bands[0].Columns["STATION"].Header.Caption = "Station";
			//add width
			e.Layout.Bands[0].Columns["CODE"].Width = 40;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 80;

			// Each port row gives a value list item of column 0 as data value and column 1 as
			// display text.
			ValueList valPort = new ValueList();
			DataRow[] rows = sql.ds.Tables["PORT"].Select();
			for(int i = 0;i<rows.Length;i++)
				valPort.ValueListItems.Add(rows[i][0].ToString(),rows[i][1].ToString());                 
			// Columns 4 and 5 are PORT and STATION, which Load also drops from the filter choices.
			e.Layout.Bands[0].Columns[4].ValueList = valPort;

			ValueList valStat = new ValueList();
			DataRow[] rows2 = sql.ds.Tables["CUSTOMS_STATION"].Select();
			for(int i = 0;i<rows2.Length;i++)
				valStat.ValueListItems.Add(rows2[i][0].ToString(),rows2[i][1].ToString());                 
			e.Layout.Bands[0].Columns[5].ValueList = valStat;


		} //end dbGrid_InitializeLayout

		//Event to close form
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		//load Rec
		private void LoadRec(UltraGridRow uRow)
		{
			// Returns without touching the editors when the row has child rows, so only leaf rows
			// are loaded.
			if (uRow.HasChild()) return;
			this.txtCode.Text = uRow.Cells["CODE"].Value.ToString();
			this.txtDesc.Text = uRow.Cells["DESCRIPTION"].Value.ToString();
			this.ucmbPort.Text = uRow.Cells["PORT"].Value.ToString();
			// An empty port clears its description label, which the TextChanged handler may not
			// reset on its own.
			if (this.ucmbPort.Text.Equals(""))
			{
				this.lblPort.Text = "";
			}

			this.ucmbCS.Text = uRow.Cells["STATION"].Value.ToString();
			if (this.ucmbCS.Text.Equals(""))
			{
				this.lblCS.Text = "";
			}
				
		} //load record

		//Find Rec
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			// With no column chosen, existing filters are only reapplied, not cleared.
			if(this.cboFind.Text.Equals(""))
			{
				dbGrid.DisplayLayout.RefreshFilters();
			}
			else
			{
				// Only one filter is active at a time: all filters are cleared, then the chosen
				// column keeps rows whose value starts with the search text, e.g. DESCRIPTION with
				// KL keeps descriptions beginning with KL.
				dbGrid.Rows.ColumnFilters.ClearAllFilters();
				dbGrid.Rows.ColumnFilters[cboFind.Text].FilterConditions.Add(FilterComparisionOperator.StartsWith, txtFind.Text);			
				dbGrid.DisplayLayout.RefreshFilters();
			}
		} //find rec

		//Look Up
		private void pbLook_Click(object sender, System.EventArgs e)
		{
			DataTable table = sql.ds.Tables["PORT"];
			// Shows the CODE and DESCRIPTION columns with widths 90 and 250; the last argument is
			// the separator for these lists.
			frmLookup.FillList("Lookup", table, "", "CODE,DESCRIPTION", "Port Code, Description Port", "90,250", ",");
			frmLookup.ShowDialog();

			// sSelected holds the chosen CODE at index 0 and DESCRIPTION at index 1, in the order
			// of the column list above.
			if (frmLookup.bSelect)
			{
				this.ucmbPort.Text = frmLookup.sSelected[0];
				this.lblPort.Text = frmLookup.sSelected[1];
			}
		} 

		//Look Up
		private void pbLookCS_Click(object sender, System.EventArgs e)
		{
			DataTable table = sql.ds.Tables["CUSTOMS_STATION"];
			frmLookup.FillList("Lookup", table, "", "CODE,DESCRIPTION", "Code,Custom Station Description", "90,250", ",");
			frmLookup.ShowDialog();

			if (frmLookup.bSelect)
			{
				this.ucmbCS.Text = frmLookup.sSelected[0];
				this.lblCS.Text = frmLookup.sSelected[1];
			}
		} 

		//lbl description
		private void ucmbPort_TextChanged(object sender, System.EventArgs e)
		{
			// After the shared helper runs, the description of the combo's active row, when it has
			// one, takes precedence on the label.
			SolvoRio.StdLib.StdMethod.InfraCellValueUtil.UltraComboBox_ValidatedUltraLabel(ucmbPort, lblPort, "DESCRIPTION");
			if(ucmbPort.ActiveRow != null)
				this.lblPort.Text = ucmbPort.ActiveRow.Cells["DESCRIPTION"].Value.ToString();
		} //lbl description

		//lbl description
		private void ucmbCS_TextChanged(object sender, System.EventArgs e)
		{
			SolvoRio.StdLib.StdMethod.InfraCellValueUtil.UltraComboBox_ValidatedUltraLabel(ucmbCS, lblCS, "DESCRIPTION");
			if(ucmbCS.ActiveRow != null)
				this.lblCS.Text = ucmbCS.ActiveRow.Cells["DESCRIPTION"].Value.ToString();
		} //lbl description
		#endregion
		#endregion

		#region Functions

		/// <summary>
		/// This function is for print function.
		/// </summary>
		private void PrintDataList()
		{
			try
			{
				// The Print right is checked inside the try, so any error from the print utility
				// is reported the same way.
				if (accessRight.Print == 0 )
				{
					ra.StandardUI.raMsgBox.GeneralError("Access Denied!","Print Action");
					return;
				}
				Util.PrintDocHeader = lblHeader.Text;
				Util.InitialiseGridPrinting(ref dbGrid, true);
			}
			catch(Exception ex)
			{
				ra.StandardUI.raMsgBox.GeneralError(ex.Source + "\n" + ex.Message , "PrintDataList");
			}
		}
		/// <summary>
		/// FormatLayout things.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ucmbPort_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			this.ucmbPort.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["CODE"].Width = 80;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 200;
		} 

		//Refresh,Re-query
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Filters are cleared before rebinding so the fresh rows are not hidden by an earlier
			// search.
			dbGrid.Rows.ColumnFilters.ClearAllFilters();
			bool bRes = sql.OpenPortOperator("");
			// A failed reopen is reported, yet the grid is still rebound to whatever STUFFPT then
			// holds.
			if (!bRes) ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Open Port Operator");
            this.dbGrid.DataSource = sql.ds.Tables["STUFFPT"];
			dbGrid.DataBind();
			dbGrid.DisplayLayout.RefreshFilters();
					
			InitRec();
		} 

		/// <summary>
		/// FormatLayout things.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ucmbCS_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			this.ucmbCS.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["CODE"].Width = 80;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 200;
		} 

		//Find
		/// <summary>
		/// This initialize the layout of the combo box.
		/// Set the layout view.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboFind_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// DESCRIPTION is the default filter column, the same value InitRec restores.
			cboFind.Text = "DESCRIPTION";
			this.cboFind.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.AutoFitColumns = true;
		}

		private void dbGrid_AfterSelectedChanged(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// Guards against a selection change that leaves no active row.
			if (dbGrid.ActiveRow == null) return;//BUG FOR TOUCHSCREEN IF CLICK EMPTY GRID AREA WILL ERROR
			// Keeps the editor fields in step with the grid; in browse state gbMain is disabled,
			// so the fields only display the record.
			LoadRec(dbGrid.ActiveRow);
		}
		#endregion

		#region Formatting
		/// <summary>
		/// This function applies the standard look to the form, group boxes, labels and buttons.
		/// </summary>
		private void InitializeStandardLayout()
		{
			try
			{
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetFormProperties(this, true);
				System.Windows.Forms.Control[] groupBoxes = new System.Windows.Forms.Control[] { gbMain, gbSearch, gbData, gbButton };
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetGroupBoxBackground(ref groupBoxes);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLblTitle_N_LblUserProperties(ref lblHeader);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLblTitle_N_LblUserProperties(ref lblUser);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnNew, (int)btnLEnum.btnNew);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnExit, (int)btnLEnum.btnExit);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnDel, (int)btnLEnum.btnDel);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnSave, (int)btnLEnum.btnSave);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnEdit, (int)btnLEnum.btnEdit);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnCancel, (int)btnLEnum.btnCancel);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnPrint, (int)btnLEnum.btnPrint);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnRefresh, (int)btnLEnum.btnRefresh);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnDownWs, (int)btnLEnum.btnPortal);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetHorizonBtn(ref btnFind, (int)btnSEnum.btnOK);
			}
			catch(Exception ex)
			{
				ra.StandardUI.raMsgBox.GeneralError(ex.Source + "\n" + ex.Message, "InitializeStandardLayout");
			}
		}

		/// <summary>
		/// This function is to handle enable of button.
		/// </summary>
		/// <param name="bEnable"></param>
		private void EnableControlButton(bool bEnable)
		{
			// Browse state is true and editing state is false: Save and Cancel are always the
			// opposite of the other buttons and the grid.
			dbGrid.Enabled = bEnable;
			btnNew.Enabled = bEnable;
			btnEdit.Enabled = bEnable;
			btnDel.Enabled = bEnable;
			btnSave.Enabled = !bEnable;
			btnCancel.Enabled = !bEnable;
			btnExit.Enabled = bEnable;
		}

		/// <summary>
		/// This function is to handle enable of controls.
		/// </summary>
		/// <param name="bEnable"></param>
		private void EnableControl(bool bEnable)
		{
			// The grid panel and the editor panel are never enabled together.
			gbData.Enabled = !bEnable;
			gbMain.Enabled = bEnable;
		}

		/// <summary>
		/// This function is to initialize the control.
		/// </summary>
		private void InitRec()
		{
			this.txtCode.Text = "";
			this.txtDesc.Text = "";
			// Setting the combos' text raises their TextChanged handlers; the labels are cleared
			// after them so they end empty.
			this.ucmbPort.Text = "";
			this.ucmbCS.Text = "";
			this.lblPort.Text = "";
			this.lblCS.Text = "";

			// Resets the filter inputs but not the grid's active filters, which stay until Find or
			// Refresh changes them.
			this.cboFind.Text = "DESCRIPTION";
			this.txtFind.Text = "";
		}

		/// <summary>
		/// This functions is to check whether is it an active row or not.
		/// </summary>
		/// <returns></returns>
		private bool IsActiveRow()
		{
			if (dbGrid.ActiveRow == null)
			{
				return false;
			}
			// An active row alone is not enough; Delete works on the selected rows, so a selection
			// is required too.
			if (dbGrid.Selected.Rows.Count == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

        private void btnDownWs_Click(object sender, EventArgs e)
        {
            // This local sql hides the form's field of the same name, which is reached through
            // this.sql.
            StdRefTableWS.DBHelper.SqlGetLastUpdateTime sql = new StdRefTableWS.DBHelper.SqlGetLastUpdateTime();
            sql.SetConnection = this.sql.GetConnection;
            // The last update time is shown to the user and then sent to the service in the same
            // text format, so only rows changed since then come back.
            DateTime lastUpdateTime = sql.GetLastUpdatePortOp();
            ra.StandardUI.raMsgBox.GeneralInformation(lastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss"), "          Last Updated");  
            string ErrMsg = "";
                
            StdRefTableWS.DBHelper.CallbackObj callBack = new StdRefTableWS.DBHelper.CallbackObj();
            // BindDsData is wrapped in a delegate so OnCallBack can hand it to BeginInvoke.
            callBack.closeDeg = new StdRefTableWS.DBHelper.CloseWaitFrmDelegate(this.BindDsData);
            // The begin call returns at once and the result arrives in OnCallBack.
            ws.BeginGetPortOpTable("STUFFPT", lastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss"),ErrMsg, new AsyncCallback(this.OnCallBack), callBack);
        }

        

        #region Async call back

        /// <summary>
        /// Runs on the callback thread, not the UI thread, so the error text and the downloaded
        /// DataSet (null when EndGetPortOpTable threw) are handed to the form's UI thread.
        /// </summary>
        private void OnCallBack(IAsyncResult ar)
        {
            // AsyncState is the CallbackObj passed to BeginGetPortOpTable, which carries the
            // delegate, the error text and the result.
            StdRefTableWS.DBHelper.CallbackObj callBack = (StdRefTableWS.DBHelper.CallbackObj)ar.AsyncState;
            try
            {
                callBack.ds = ws.EndGetPortOpTable(ar,ref callBack.ErrMsg);
            }
            catch (Exception e)
            {
                callBack.ErrMsg = e.Message;
            }
            finally
            {
                // Invoke waits for the message box to close before the bind below is queued.
                if (!String.IsNullOrEmpty(callBack.ErrMsg)) this.Invoke(new MethodInvoker(delegate { MessageBox.Show(callBack.ErrMsg); }));
                // BeginInvoke on the form runs BindDsData on the UI thread, which owns sql.ds.
                if (callBack.ds != null) this.BeginInvoke(callBack.closeDeg, callBack.ds); 
            }
        } 

        private void BindDsData(DataSet ds)
        {
            ra.StandardUI.raMsgBox.GeneralInformation("Num of data updated : " + ds.Tables[0].Rows.Count.ToString(), "          Update with Portal");  
            object[] findTheseVals = new object[1];
            bool isNew = false;
            //check for new or update
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                System.Data.DataRow dr = null;
                // Rows are matched on CODE through the primary key set on Load: a match has its
                // fields overwritten in place, while a code not found becomes a new row.
                findTheseVals[0] = ds.Tables[0].Rows[i]["CODE"].ToString();
                dr = sql.ds.Tables["STUFFPT"].Rows.Find(findTheseVals);
                if (dr == null)//new
                {
                    dr = sql.ds.Tables["STUFFPT"].NewRow();
                    dr["CODE"] = ds.Tables[0].Rows[i]["CODE"];
                    // isNew is set on every pass, so each downloaded row decides its own add or
                    // update.
                    isNew = true;
                }
                else
                    isNew = false;

                dr["DESCRIPTION"] = ds.Tables[0].Rows[i]["DESCRIPTION"];
                dr["PORT"] = ds.Tables[0].Rows[i]["PORT"];
                dr["STATION"] = ds.Tables[0].Rows[i]["STATION"];

                if (isNew)
                    sql.ds.Tables["STUFFPT"].Rows.Add(dr);

            }

            // All merged rows are written in one UpdateTable call after the loop, and the outcome
            // is shown as an information message.
            if (sql.UpdateTable("STUFFPT") == false)
            { 
                //false
                ra.StandardUI.raMsgBox.GeneralInformation(sql.GetErrorMsg, "          Update With Portal");
            }
            else
            {
                ra.StandardUI.raMsgBox.GeneralInformation("Table successfully updated.", "          Update with Portal");   
  
            }
        }


        #endregion
	}
    
}
