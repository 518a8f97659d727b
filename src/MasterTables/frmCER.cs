/*
 * A Windows Forms screen for maintaining customs exchange rates, each identified by currency and
 * start date. On load it fills the shared data set in sql with a CURRENCY list and the XRATE
 * rates, gives XRATE a two-column key and binds it to the grid. New, Edit and Delete set the lAdd
 * and lDel flags and switch between browse and entry layouts. Save then writes the editor values
 * into the XRATE table, or removes the selected grid row, and pushes the changes through
 * UpdateTable. The portal button fetches rates changed since the last update asynchronously and
 * merges them on the UI thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using UltraWinGrid = Infragistics.Win.UltraWinGrid;
using UltraWinEditors = Infragistics.Win.UltraWinEditors;

namespace SolvoRio.StdLib.MasterTables
{
    public partial class frmCER : Form
    {
        #region Variables
        /// <summary>
        /// Helper used only for printing; PrintDataList sets its header text before starting grid
        /// printing.
        /// </summary>
        SolvoRio.StdRef.InterUtility.InterUtil Util = new SolvoRio.StdRef.InterUtility.InterUtil();
        /// <summary>
        /// One lookup dialog kept for the form's whole life and reused on each click of the lookup
        /// picture; the form's Dispose method disposes it.
        /// </summary>
        SolvoRio.StdRef.InterUtility.frmLookup frmLookup = new SolvoRio.StdRef.InterUtility.frmLookup();   //1.0.0.2

        /// <summary>
        /// Set to true only by New, and read by Save and btnSave_Click to choose between inserting
        /// a new row and updating the row found by its key.
        /// </summary>
        internal bool lAdd = false;
        /// <summary>
        /// Set to true only by Delete; while it stays true, Save deletes the selected grid row
        /// instead of adding or updating one.
        /// </summary>
        internal bool lDel = false; //1.0.0.2

        /// <summary>
        /// Owns the data set whose CURRENCY and XRATE tables every handler reads, binds to and
        /// writes back through UpdateTable.
        /// </summary>
        public SolvoRio.StdLib.DBHelper.CustomsExchangeRateDBCls sql = new SolvoRio.StdLib.DBHelper.CustomsExchangeRateDBCls();   //1.0.0.2
        /// <summary>
        /// Each permission is compared with 0, and 0 blocks the action. Saving is checked against
        /// Edit even when a new record or a pending delete is being committed.
        /// </summary>
        public SolvoRio.StdLib.AccessRight.AccessRights accessRight = new SolvoRio.StdLib.AccessRight.AccessRights(); //1.0.0.2
        /// <summary>
        /// Portal web service; btnDownWs_Click starts its asynchronous call, and OnCallBack ends it
        /// on a worker thread.
        /// </summary>
        public SolvoRio.WebServices.StdDownloadWS.DownStRefTb ws = new SolvoRio.WebServices.StdDownloadWS.DownStRefTb();
        /// <summary>
        /// Text shown in the user label; the caller must set it before the form loads.
        /// </summary>
        public string user = ""; //1.0.0.2
        /// <summary>
        /// Holds the single-column FILTER BY list bound to cboFind at load, and is later pointed at
        /// the CURRENCY table by the lookup click.
        /// </summary>
        internal DataTable dtTable;
        internal DataView dView = new DataView();
        /// <summary>
        /// Only copied into sql when the form loads, so setting it after Load has no effect on the
        /// open tables.
        /// </summary>
        internal string databasename = "";
        /// <summary>
        /// Trimmed currency text from the combo, refreshed by CheckExist and Save just before they
        /// use it.
        /// </summary>
        internal string _code = "";
        /// <summary>
        /// Raw value of the loaded row's CURRENCY cell; an empty value clears the description
        /// label.
        /// </summary>
        internal string _CurrencyVal = "";
        #endregion

        #region CONSTRUCTOR
        public frmCER()
        {
            // The designer controls must exist before the standard styling below can be applied to
            // them.
            InitializeComponent();
            InitializeStandardLayout();   //1.0.0.2
        }
        #endregion

        #region Implementation

              /// <summary>
              /// Write-only; the caller supplies the database name here before showing the form.
              /// </summary>
              public string SetDataBaseName
        {
            set { this.databasename = value; }
        }
        #endregion
       /// <summary>
       /// Shows the user name and starts in browse mode with the entry panel locked. It then loads
       /// currencies and rates and binds them to the combo and the grid.
       /// </summary>
       private void frmCER_Load(object sender, EventArgs e)
        {
            // accessRight holds what the caller granted before showing the form.
            lblUser.Text = user;
            EnableControlButton(true);  // 1.0.0.2
            EnableControl(false);       // 1.0.0.2
            // The database name must be in place before the SQL commands are prepared and the
            // tables are opened.
            sql.DataBaseName = databasename;
            sql.SetCustomsExchangeRateSqlCommand();
            // A failed currency load only shows the error; loading of the rates goes on, and the
            // currency combo stays unbound.
            bool xSQLResult = sql.OpenCurrency();
            if (!xSQLResult)
            {
                MessageBox.Show(sql.GetErrorMsg);
            }
            else
            {
                this.ucmbCurr.DataSource = sql.ds.Tables["CURRENCY"];
                this.ucmbCurr.DisplayMember = "CODE";
                this.ucmbCurr.ValueMember = "CODE";
                this.ucmbCurr.DataBind();
            }

            // An empty filter loads every rate; on failure the handler stops here, so the grid
            // stays unbound and cboFind gets no list.
            xSQLResult = sql.OpenCustomExchangeRate("");

            if (!xSQLResult)
            {
                MessageBox.Show(sql.GetErrorMsg);
                return;
            }

            lblUser.Text = user;//1.0.0.2

            dtTable = new DataTable();
            dtTable.Columns.Add("FILTER BY");
            // The composite key on CURRENCY and STARTDATE lets Rows.Find locate rows in Save and
            // BindDsData. Rows.Find throws without a key, and adding a second row with the same
            // pair breaks the key's uniqueness.
            sql.ds.Tables["XRATE"].PrimaryKey = new DataColumn[2] {sql.ds.Tables["XRATE"].Columns["CURRENCY"],
                                                                    sql.ds.Tables["XRATE"].Columns["STARTDATE"]};
       
            dbGrid.DataSource = sql.ds.Tables["XRATE"];
            dbGrid.DataBind();

            // Total record counter; Save and BindDsData refresh it after changes.
            lblCount.Text = sql.ds.Tables["XRATE"].Rows.Count.ToString().Trim();

            // The loop runs once, so cboFind lists only the name of the first XRATE column.
            for (int i = 0; i < 1; i++)
            {
                DataRow dr = dtTable.NewRow();
                dr["FILTER BY"] = sql.ds.Tables["XRATE"].Columns[i].ColumnName;
                dtTable.Rows.Add(dr);
            }
            this.cboFind.DataSource = this.dtTable;
            this.cboFind.DataBind();
        }
        /// <summary>
        /// Applies the shared form, group box, title and button styling; any exception is reported
        /// and the form still opens unstyled.
        /// </summary>
        private void InitializeStandardLayout()          //1.0.0.2
        {
            try
            {
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetFormProperties(this, true);

                Control[] CtrGB = new Control[4] { gbMain, gbSearch, gbData, gbButton };
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetGroupBoxBackground(ref CtrGB);

                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLblTitle_N_LblUserProperties(ref this.lblHeader);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLblTitle_N_LblUserProperties(ref this.lblUser);

                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnNew,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.eNew);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnExit,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.eExit);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnDel,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.eDelete);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnSave,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.eSave);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnEdit,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.eEdit);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnCancel,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.eCancel);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnPrint,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.ePrint);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnRefresh,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.eRefresh);
                // The portal button takes its style from a different enumeration than the other
                // large buttons.
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnDownWs, (int)SolvoRio.StdRef.RAStandardUI.btnLEnum.btnPortal);
                SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetHorizonBtn(ref this.btnFind,
                    (int)SolvoRio.StandardUI.StandardUIMaster.ButtonFormat.eFind);
            }
            catch (Exception eX)
            {
                ra.StandardUI.raMsgBox.GeneralError(eX.Source + "\n" + eX.Message, "InitializeStandardLayout");
            }
        }
        /// <summary>
        /// Browse and entry buttons are mutually exclusive: true enables grid, New, Edit, Delete
        /// and Exit and disables Save and Cancel; false does the reverse.
        /// </summary>
        private void EnableControlButton(bool bEnable)
        {
            this.dbGrid.Enabled = bEnable;
            this.btnNew.Enabled = bEnable;
            this.btnEdit.Enabled = bEnable;
            this.btnDel.Enabled = bEnable;
            this.btnSave.Enabled = !bEnable;
            this.btnCancel.Enabled = !bEnable;
            this.btnExit.Enabled = bEnable;
        }
        /// <summary>
        /// The entry panel and the data panel are never enabled together, and the mode label is
        /// shown only while entry is on.
        /// </summary>
        private void EnableControl(bool bEnable)
        {
            this.gbData.Enabled = !bEnable;
            this.gbMain.Enabled = bEnable;
            lblMode.Visible = bEnable;
        }
        /// <summary>
        /// Starts an insert: clears the editors and unlocks currency and start date, which are the
        /// record's key fields.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (accessRight.New == 0)
            {
                ra.StandardUI.raMsgBox.GeneralError("Access Denied!", "New Action");
                return;
            }
            lblMode.Visible = true;
            lblMode.Text = "NEW MODE";
            lAdd = true;
            lDel = false;//1.0.0.2
            EnableControlButton(false);
            EnableControl(true);
            InitRec();
            // Edit locks these two key controls, so they must be unlocked again for a new record.
            ucmbCurr.Enabled = true;
            ucmbCurr.Focus();
            dtpStartDate.Enabled = true;
        }
        /// <summary>
        /// Resets the editors to their empty defaults (zero rates and current time for both dates)
        /// and resets the find controls to CURRENCY with no text.
        /// </summary>
        private void InitRec()
        {
            this.ucmbCurr.Text = ""; lblCode.Text = "";
            this.uneImpRate.Value = "0.0000";
            this.uneExpRate.Value = "0.0000";
            this.dtpStartDate.Value = System.DateTime.Now;
            this.dtpEndDate.Value = System.DateTime.Now;
            this.cboFind.Text = "CURRENCY";
            this.txtFind.Text = "";

        }
        /// <summary>
        /// Loads the active grid row into the editors for update. The mode label is shown first and
        /// hidden again if no row is selected.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (accessRight.Edit == 0)
            {
                ra.StandardUI.raMsgBox.GeneralError("Access Denied!", "Edit Action");
                return;
            }
            lblMode.Visible = true;
            lblMode.Text = "EDIT MODE";
            if (!IsActiveRow())
            {
                ra.StandardUI.raMsgBox.GeneralError("No record to edit.\nPlease select a record to edit.", "Edit Action");
                lblMode.Visible = false;
                return;
            }
            else
            {
                LoadRec(dbGrid.ActiveRow);
                lAdd = false;
                lDel = false;//1.0.0.2
                EnableControlButton(false);
                EnableControl(true);
                this.dtpEndDate.Focus();
                // Currency and start date stay locked because Save uses their values to find the
                // row being updated.
                this.ucmbCurr.Enabled = false;
                dtpStartDate.Enabled = false;
            }
        }
        /// <summary>
        /// A row counts as chosen only when the grid has an active row and at least one selected
        /// row.
        /// </summary>
        private bool IsActiveRow()
        {
            if (this.dbGrid.ActiveRow == null) return false;
            if (this.dbGrid.Selected.Rows.Count == 0) return false;
            return true;
        }
        /// <summary>
        /// Asks for confirmation of a delete. On Yes, the delete is carried out only when Save is
        /// pressed afterwards.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (accessRight.Delete == 0)
            {
                ra.StandardUI.raMsgBox.GeneralError("Access Denied!", "Delete Action");
                return;
            }
            lblMode.Visible = true;
            lblMode.Text = "DELETE MODE";
            if (this.IsActiveRow())
            {
                lAdd = false;
                lDel = true;//1.0.0.2
                LoadRec(dbGrid.ActiveRow);
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure you want to Delete the Record?",
              "Delete Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    
                    InitRec();
                    // With buttons off the grid is disabled, so the selected row cannot change
                    // before Save; only Save and Cancel stay usable.
                    EnableControlButton(false);
                    EnableControl(false);
                    lblMode.Visible = false;
                    
                }
                else
                {
                    // Declining returns straight to browse mode with cleared editors.
                    InitRec();
                    lblMode.Visible = false;
                    EnableControlButton(true);
                    EnableControl(false);                   
                }
            }
            else
            {
                ra.StandardUI.raMsgBox.GeneralError("No record to delete.\nPlease select a record to delete.", "Delete Action");
                lblMode.Visible = false;
            }
        }
        /// <summary>
        /// Dispatches by mode: new records first pass the duplicate check, while edits and pending
        /// deletes go straight to Save. The result of Save is not checked before returning to
        /// browse mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (accessRight.Edit == 0)
            {
                ra.StandardUI.raMsgBox.GeneralError("Access Denied!", "Save Action");
                return;
            }
            lblMode.Visible = true;
            lblMode.Text = "SAVE MODE";
            if (lAdd)
            {
                // A duplicate leaves the form in entry mode with the currency cleared so the user
                // can retry.
                if (!this.CheckExist())
                {
                    Save();
                    InitRec();
                    EnableControlButton(true);
                    EnableControl(false);
                    lblMode.Visible = false;
                }//cek exixt
            }
            else
            {
                Save();
                InitRec();
                EnableControlButton(true);
                EnableControl(false);
                lblMode.Visible = false;//1.0.0.2
            }
        }
        /// <summary>
        /// Counts database rows for the typed currency and start date and returns true, after
        /// warning and clearing the combo, when any exist.
        /// </summary>
        public bool CheckExist()
        {
            this._code = ucmbCurr.Text.Trim();
            bool isExist = false;
            int i = 0;
            // Single quotes in the code are doubled so they stay inside the SQL string literal.
            // The start date is compared as text in day/abbreviated-month/year form under the
            // current culture.
            sql.ExcuteScalarInt("select count(*) from XRATE where CURRENCY ='" + _code.Replace("'", "''") + "' and STRDATE ='" +
                dtpStartDate.DateTime.ToString("dd/MMM/yyyy") + "'", ref i);

            if (i > 0)
            {
                MessageBox.Show("Vessel Code and Starting Date is already exist!\nPlease enter a new item.",
                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.ucmbCurr.Text = "";
                ucmbCurr.Focus();
                isExist = true;

            }
            return isExist;
        }
        /// <summary>
        /// Applies the current mode to the XRATE table and writes it back, returning true when no
        /// exception occurs. The delete branch always returns before the add/edit code is reached.
        /// </summary>
        private bool Save()
        {
            bool bResult = false;
            DataRow dr = null;
            this._code = ucmbCurr.Text.Trim();

            if (lDel)
            {
                // The false argument removes the selected grid rows without the grid's own
                // confirmation, since Delete already asked.
                this.dbGrid.DeleteSelectedRows(false);
                bResult = sql.UpdateTable("XRATE");
                UltraWinGrid.UltraGridRow uRow = dbGrid.ActiveRow;
                // This check runs after the delete and the update; only when the grid has no
                // active row does it report success and refresh the count.
                if (uRow != null)
                {
                    ra.StandardUI.raMsgBox.GeneralError("No record to delete.", "Save");
                    return false;
                }
                if (uRow == null)
                {
                    if (bResult)
                    {
                        this.lblCount.Text = this.sql.ds.Tables["XRATE"].Rows.Count.ToString().Trim();
                        ra.StandardUI.raMsgBox.UpdateSuccessful();
                        InitRec();
                        lblMode.Visible = false;
                    }
                    if (!bResult)
                    {
                        ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
                        lblCount.Text = sql.ds.Tables["XRATE"].Rows.Count.ToString().Trim();
                        lblMode.Visible = false;
                    }
                    lblCount.Text = this.sql.ds.Tables["XRATE"].Rows.Count.ToString();
                    lblMode.Visible = false;
                    return bResult;
                }
            }
            try
            {
                if (lAdd)
                {
                    // The new row is detached until Rows.Add below, so its key fields can be
                    // filled in first.
                    dr = sql.ds.Tables["XRATE"].NewRow();
                    if (_code.Equals("") || this.dtpStartDate.Value.ToString().Equals(""))
                    {
                        ra.StandardUI.raMsgBox.GeneralError("Empty Primary Keys is not allowed.\nPlease input new record.", "Save");
                        EnableControl(false);
                        InitRec();
                    }
                    dr["CURRENCY"] = _code;
                    // Dates are stored as text with explicit times: the start at the beginning of
                    // the day and the end at 23:59:59, so the range covers both whole days.
                    dr["STARTDATE"] = this.dtpStartDate.DateTime.ToString("dd/MMM/yyyy 00:00:00");
                    dr["ENDDATE"] = this.dtpEndDate.DateTime.ToString("dd/MMM/yyyy 23:59:59");
                }
                else
                {
                    // The two values match the table key's order (currency, then start date) and
                    // are used to find the row being edited.
                    object[] findvalue = new object[] { _code, this.dtpStartDate.Value.ToString() };
                    dr = sql.ds.Tables["XRATE"].Rows.Find(findvalue);
                    if (dr == null)
                    {
                        ra.StandardUI.raMsgBox.GeneralError("Cannot find record.", "Save");
                        return bResult;
                    }
                }

                // Trace: code "USD" makes the inner test false, so the rates and end date are
                // written; an empty code with a start date set skips them.
                if (!(_code.Equals("") && !this.dtpStartDate.Value.ToString().Equals("")))
                {
                    dr["ENDDATE"] = this.dtpEndDate.DateTime.ToString("dd/MMM/yyyy 23:59:59");
                    dr["IMPRATE"] = this.uneImpRate.Value.ToString();
                    dr["EXPRATE"] = this.uneExpRate.Value.ToString();
                }
                // A new row joins the table only when currency and both dates are non-empty;
                // otherwise only the entry panel is locked.
                if (lAdd)
                {
                    if (_code.Equals("") || this.dtpStartDate.Value.ToString().Equals("") || this.dtpEndDate.Value.ToString().Equals(""))
                    {
                        EnableControl(false);
                    }
                    else
                    {
                        this.sql.ds.Tables["XRATE"].Rows.Add(dr);
                        this.lblCount.Text = this.sql.ds.Tables["XRATE"].Rows.Count.ToString().Trim();
                    }
                }
                // UpdateTable writes the pending XRATE changes; the success message and count
                // refresh appear only when the key fields are non-empty.
                if (this.sql.UpdateTable("XRATE"))
                {
                    if (_code.Equals("") || this.dtpStartDate.Value.ToString().Equals(""))
                    {
                        EnableControl(false);
                    }
                    else
                    {
                        ra.StandardUI.raMsgBox.UpdateSuccessful();
                        this.lblCount.Text = this.sql.ds.Tables["XRATE"].Rows.Count.ToString().Trim();
                        lblMode.Visible = false;
                    }
                }
                // UpdateTable is called a second time here, and only a failure of this call shows
                // the error text, clears the editors and refreshes the count.
                if (!sql.UpdateTable("XRATE"))
                {
                    ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
                    InitRec();
                    this.lblCount.Text = this.sql.ds.Tables["XRATE"].Rows.Count.ToString().Trim();
                    lblMode.Visible = false;
                }
                // Reached whether or not the updates succeeded; only an exception leaves the
                // result false.
                bResult = true;

            }
            catch (Exception eX) { ra.StandardUI.raMsgBox.GeneralError(eX.Message + "\n" + eX.StackTrace.ToString(), "Save"); }
            return bResult;
        }
        /// <summary>
        /// Returns to browse mode and clears the editors; the lAdd and lDel flags are left as they
        /// are until the next New, Edit or Delete.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            EnableControlButton(true);
            EnableControl(false);
            InitRec();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDataList();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empty search input only reapplies the grid's current filters. Otherwise, date columns
        /// are searched by reloading from the database and other columns by an in-grid column
        /// filter.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (cboFind.Text.Equals("") || txtFind.Text.Equals(""))
            {
                dbGrid.DisplayLayout.RefreshFilters();
                return;
            }
            else
            {
                string startdate = "";
                string enddate = "";
                string filter = "";
                string datarange = "";

                // The text is read as a date and widened to a whole day: an input day gives a
                // range from that day at 00:00:00 to the same day at 23:59:59. This parsing
                // happens before the column is checked.
                datarange = txtFind.Text + " 00:00:00 AM";
                startdate = StdLib.StdMethod.InfraCellValueUtil.ToDate(datarange).ToString("dd/MM/yyyy 00:00:00");
                enddate = StdLib.StdMethod.InfraCellValueUtil.ToDate(datarange).ToString("dd/MM/yyyy 23:59:59");

                if (cboFind.Text.Equals("STARTDATE"))
                {
                    // The start-date search goes against the database column STRDATE, not the
                    // grid's STARTDATE column.
                    filter = filter + "WHERE STRDATE >= '" + startdate + "'  and STRDATE<='" + enddate + "'";
                    RetrieveData(filter);
                }
                else if (cboFind.Text.Equals("ENDDATE"))
                {
                    filter = filter + "WHERE ENDDATE >='" + startdate + "'  and ENDDATE<='" + enddate + "'";
                    RetrieveData(filter);
                }
                else
                {
                    // Any earlier column filters are cleared first, so only one search filter is
                    // active at a time.
                    dbGrid.Rows.ColumnFilters.ClearAllFilters();
                    dbGrid.Rows.ColumnFilters[cboFind.Text].FilterConditions.Add(UltraWinGrid.FilterComparisionOperator.Match, txtFind.Text);
                    dbGrid.DisplayLayout.RefreshFilters();
                }
            }
        }
        /// <summary>
        /// Reloads XRATE with the given WHERE clause and rebinds the grid. On failure the grid
        /// keeps its previous data.
        /// </summary>
        private void RetrieveData(string filter)
        {
            if (!sql.OpenCustomExchangeRate(filter))
            {
                MessageBox.Show(sql.GetErrorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            dbGrid.DataSource = sql.ds.Tables["XRATE"];
            dbGrid.DataBind();
        }

        /// <summary>
        /// Applies the shared grid layout, then captions, formats and cell locking for the rate
        /// columns.
        /// </summary>
        private void dbGrid_InitializeLayout(object sender, UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitColumns = true;

            this.dbGrid.DisplayLayout.CopyFrom(StdLib.StdMethod.InfraCellValueUtil.GetUltraGridLayout());
            // Every column is unhidden because the shared layout copied above may hide some.
            for (int i = 0; i < this.dbGrid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                this.dbGrid.DisplayLayout.Bands[0].Columns[i].Hidden = false;
            }

            e.Layout.Bands[0].Columns["CURRENCY"].Header.Caption = "Currency Code";
            e.Layout.Bands[0].Columns["STARTDATE"].Header.Caption = "Start Date";
            e.Layout.Bands[0].Columns["ENDDATE"].Header.Caption = "End Date";
            e.Layout.Bands[0].Columns["IMPRATE"].Header.Caption = "Import Rate";
            e.Layout.Bands[0].Columns["EXPRATE"].Header.Caption = "Export Rate";
            // These widths act as proportions, since the grid fits all columns to its width.
            e.Layout.Bands[0].Columns["CURRENCY"].Width = 15;
            e.Layout.Bands[0].Columns["STARTDATE"].Width = 30;
            e.Layout.Bands[0].Columns["ENDDATE"].Width = 30;
            e.Layout.Bands[0].Columns["IMPRATE"].Width = 30;
            e.Layout.Bands[0].Columns["EXPRATE"].Width = 30;
            e.Layout.Bands[0].Columns["STARTDATE"].Format = "dd/MM/yyyy";
            e.Layout.Bands[0].Columns["ENDDATE"].Format = "dd/MM/yyyy";
            // The format pads the rate to four integer and five decimal places: 1.5 is shown as
            // 0001.50000, matching the editors' nnnn.nnnnn mask.
            e.Layout.Bands[0].Columns["IMPRATE"].Format = "0000.00000";
            e.Layout.Bands[0].Columns["EXPRATE"].Format = "0000.00000";

            // Cells from the second column on cannot be activated, so values are changed only
            // through the editors above the grid.
            for (int i = 1; i < this.dbGrid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                this.dbGrid.DisplayLayout.Bands[0].Columns[i].CellActivation = UltraWinGrid.Activation.Disabled;
            }
            Infragistics.Win.Appearance apperance = new Infragistics.Win.Appearance();
            apperance.BackColor = Color.FromArgb(255, 255, 192);

            // Neighbouring rows with the same currency text are merged into one pale yellow cell.
            e.Layout.Bands[0].Columns["CURRENCY"].MergedCellAppearance = apperance;
            e.Layout.Bands[0].Columns["CURRENCY"].MergedCellEvaluationType = UltraWinGrid.MergedCellEvaluationType.MergeSameText;
            e.Layout.Bands[0].Columns["CURRENCY"].MergedCellStyle = UltraWinGrid.MergedCellStyle.Always;
        }

        /// <summary>
        /// In browse mode, each change of selection copies the active row into the editors.
        /// </summary>
        private void dbGrid_AfterSelectedChanged(object sender, UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            if (this.dbGrid.ActiveRow == null) return;
            LoadRec(this.dbGrid.ActiveRow);
        }
        /// <summary>
        /// Copies a grid row into the editors. Rows that have children, such as group rows when the
        /// grid is grouped, are skipped.
        /// </summary>
        private void LoadRec(UltraWinGrid.UltraGridRow uRow)
        {
            if (uRow.HasChild()) return;
            // Setting the combo text raises its TextChanged handler, which fills the description
            // label.
            this.ucmbCurr.Text = uRow.Cells["CURRENCY"].Text.ToString();
            this._CurrencyVal = uRow.Cells["CURRENCY"].Value.ToString();
            if (this._CurrencyVal.Equals(""))
            {
                lblCode.Text = "";
            }
            // Both date cells go through the shared conversion helpers before reaching the
            // editors.
            this.dtpStartDate.Value = StdLib.StdMethod.InfraCellValueUtil.GetDateVal(uRow.Cells["STARTDATE"].Value);
            this.dtpEndDate.Value = StdLib.StdMethod.InfraCellValueUtil.GetDateVal(uRow.Cells["ENDDATE"].Value);
            this.uneImpRate.Value = StdLib.StdMethod.InfraCellValueUtil.GetDoubleVal(uRow.Cells["IMPRATE"].Value);
            this.uneExpRate.Value = StdLib.StdMethod.InfraCellValueUtil.GetDoubleVal(uRow.Cells["EXPRATE"].Value);


        }

        /// <summary>
        /// Opens the lookup on the CURRENCY table with code and description columns, 90 and 250
        /// wide. A selection puts the code in the combo and the description in the label.
        /// </summary>
        private void pbLook_Click(object sender, EventArgs e)
        {
            // dtTable is pointed at the currency table here; cboFind stays bound to the filter
            // list it was given at load.
            this.dtTable = this.sql.ds.Tables["CURRENCY"];
            frmLookup.FillList("Lookup", this.dtTable, "", "CODE,DESCRIPTION", "Currency Code,Description Currency", "90,250", ",");
            frmLookup.ShowDialog();
            if (frmLookup.bSelect)
            {
                ucmbCurr.Text = frmLookup.sSelected[0];
                // Written after the combo's TextChanged has already run, so the lookup's
                // description is what stays in the label.
                lblCode.Text = frmLookup.sSelected[1];
            }
        }

        /// <summary>
        /// Shows the DESCRIPTION of the typed currency code in the label through the shared combo
        /// validation helper.
        /// </summary>
        private void ucmbCurr_TextChanged(object sender, EventArgs e)
        {
            StdLib.StdMethod.InfraCellValueUtil.UltraComboBox_ValidatedUltraLabel(
                  ucmbCurr, lblCode, "DESCRIPTION");
        }
        #region Print
        /// <summary>
        /// Prints the grid under the form title once the Print right is checked; errors are
        /// reported rather than thrown.
        /// </summary>
        private void PrintDataList()
        {
            if (accessRight.Print == 0)
            {
                ra.StandardUI.raMsgBox.GeneralError("Access Denied!", "Print Action");
                return;
            }
            try
            {
                Util.PrintDocHeader = lblHeader.Text;
                Util.InitialiseGridPrinting(ref dbGrid, true);
            }
            catch (Exception eX)
            {
                ra.StandardUI.raMsgBox.GeneralError(eX.Source + "\n" + eX.Message, "PrintDataList");
            }
        }
        #endregion

        /// <summary>
        /// Runs when the currency combo binds. It assumes the CURRENCY table has CODE and
        /// DESCRIPTION columns.
        /// </summary>
        private void ucmbCurr_InitializeLayout(object sender, UltraWinGrid.InitializeLayoutEventArgs e)
        {
            this.ucmbCurr.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());

            e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
            e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";
            e.Layout.Bands[0].Columns["CODE"].Width = 80;
            e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 200;
        }

        private void cboFind_InitializeLayout(object sender, UltraWinGrid.InitializeLayoutEventArgs e)
        {
            this.cboFind.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());

            e.Layout.AutoFitColumns = true;
            // Defaults the search column to CURRENCY each time the combo's layout is initialized.
            this.cboFind.Text = "CURRENCY";
        }

        /// <summary>
        /// Drops grid filters and reloads all rates. Even after a failed load the grid is rebound
        /// to the existing table and the editors are cleared.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            dbGrid.Rows.ColumnFilters.ClearAllFilters();
            if (!sql.OpenCustomExchangeRate(""))
            {
                ra.StandardUI.raMsgBox.GeneralError(sql.GetErrorMsg, "Open Customs Exchange Rate"); 
            }

            dbGrid.DataSource = sql.ds.Tables["XRATE"];
            dbGrid.DataBind();
            dbGrid.DisplayLayout.RefreshFilters();
            this.InitRec();
        }

        private void cboFind_TextChanged(object sender, EventArgs e)
        {
            // Passes no label, so only the shared combo validation helper is applied, with no
            // description shown.
            SolvoRio.StdLib.StdMethod.InfraCellValueUtil.UltraComboBox_ValidatedUltraLabel(
                  cboFind, null, "FILTER BY");
        }

        /// <summary>
        /// Shows the last XRATE update time and then asks the portal, asynchronously, for the rates
        /// changed since then. The handler returns at once while the request is in flight.
        /// </summary>
        private void btnDownWs_Click(object sender, EventArgs e)
        {
            SolvoRio.StdRefTableWS.DBHelper.SqlGetLastUpdateTime sqlUpdate 
                = new SolvoRio.StdRefTableWS.DBHelper.SqlGetLastUpdateTime();
            
            // The update-time query reuses the connection of the form's data layer.
            sqlUpdate.SetConnection = this.sql.GetConnection;
            DateTime lastUpdated = sqlUpdate.GetLastUpdateCER();
            
            ra.StandardUI.raMsgBox.GeneralInformation(lastUpdated.ToString("yyyy-MM-dd HH:mm:ss"),"          Last Updated");

            string textMsg = ""; 
            SolvoRio.StdRefTableWS.DBHelper.CallbackObj callbackObj = new SolvoRio.StdRefTableWS.DBHelper.CallbackObj();
            // The state object carries BindDsData so the worker-thread callback can hand the
            // downloaded data back to the form.
            callbackObj.closeDeg = new SolvoRio.StdRefTableWS.DBHelper.CloseWaitFrmDelegate(BindDsData);
            
            // The timestamp is sent as text in year-month-day hour:minute:second form, 24-hour
            // clock.
            ws.BeginGetCERTable("XRATE", lastUpdated.ToString("yyyy-MM-dd HH:mm:ss"), textMsg,
                new AsyncCallback(OnCallBack), callbackObj);
        }
        /// <summary>
        /// This is the asynchronous callback of the web service call, so it runs on a worker thread
        /// rather than the UI thread. Any error text is stored in callbackObj and then shown on the
        /// UI thread.
        /// </summary>
        private void OnCallBack(IAsyncResult ar)
        {
            SolvoRio.StdRefTableWS.DBHelper.CallbackObj callbackObj = (SolvoRio.StdRefTableWS.DBHelper.CallbackObj)ar.AsyncState;
            try
            {
                // The web service returns the data set and reports its own error text through the
                // out parameter.
                callbackObj.ds = ws.EndGetCERTable(ar, out callbackObj.ErrMsg);
            }
            catch (Exception eX)
            {
                callbackObj.ErrMsg = eX.Message;
            }
            finally
            {
                // Invoke waits until the message box is closed, so the merge below is queued only
                // afterwards.
                if (!String.IsNullOrEmpty(callbackObj.ErrMsg)) this.Invoke(new MethodInvoker(delegate { MessageBox.Show(callbackObj.ErrMsg); }));
                // The data set is passed on to BindDsData through the form's BeginInvoke, so the
                // merge runs on the UI thread that owns the grid's table.
                if (callbackObj.ds != null) this.BeginInvoke(callbackObj.closeDeg, callbackObj.ds);
            }
        }
        /// <summary>
        /// Inserts or updates local XRATE rows from the portal data, matched by currency and start
        /// date, then writes the table back once.
        /// </summary>
        private void BindDsData(System.Data.DataSet ds)
        {
            // The count reported is the number of rows received, not the number that actually
            // changed.
            ra.StandardUI.raMsgBox.GeneralInformation("Num of data updated : " + ds.Tables[0].Rows.Count.ToString(),
                "          Update with Portal");

            object[] findValue = new object[2];
            bool blNew = false;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = null;
                findValue[0] = ds.Tables[0].Rows[i]["CURRENCY"].ToString();
                // Both key parts are passed as strings, in the key's column order, to locate an
                // existing row.
                findValue[1] = ds.Tables[0].Rows[i]["STARTDATE"].ToString();
                dr = sql.ds.Tables["XRATE"].Rows.Find(findValue);

                if (dr == null)
                {
                    dr = sql.ds.Tables["XRATE"].NewRow();
                    // The start date is set only on new rows; found rows already hold a matching
                    // key value.
                    dr["STARTDATE"] = ds.Tables[0].Rows[i]["STARTDATE"];
                    blNew = true;
                }
                else blNew = false;

                dr["CURRENCY"] = ds.Tables[0].Rows[i]["CURRENCY"];
                dr["ENDDATE"] = ds.Tables[0].Rows[i]["ENDDATE"];
                dr["IMPRATE"] = ds.Tables[0].Rows[i]["IMPRATE"];
                dr["EXPRATE"] = ds.Tables[0].Rows[i]["EXPRATE"];

                // Rows are attached only after every field is filled, so each row is complete when
                // it joins the keyed table; found rows are changed in place.
                if (blNew) sql.ds.Tables["XRATE"].Rows.Add(dr);
            }
            // A single UpdateTable call writes all merged rows; a failure shows the data layer's
            // message.
            if (!sql.UpdateTable("XRATE"))
            {
                ra.StandardUI.raMsgBox.GeneralInformation(sql.GetErrorMsg,
                    "          Update With Portal");
            }
            else ra.StandardUI.raMsgBox.GeneralInformation("Table successfully updated.", "          Update with Portal");
        }

        /// <summary>
        /// Selects the Default grouping entry and applies the shared combo layout.
        /// </summary>
        private void cboGroup_InitializeLayout(object sender, UltraWinGrid.InitializeLayoutEventArgs e)
        {
            cboGroup.Text = "Default";
            this.cboGroup.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
        }

        /// <summary>
        /// Regroups the grid by the chosen entry: currency ascending, start date descending, or a
        /// flat view for anything else.
        /// </summary>
        private void cboGroup_ValueChanged(object sender, EventArgs e)
        {
            if (this.cboGroup.Text.ToString() == "CURRENCY CODE")
            {
                // Clearing the sorted columns first removes any earlier grouping, so at most one
                // grouping is active.
                this.dbGrid.DisplayLayout.Bands[0].ResetSortedColumns();
                this.dbGrid.DisplayLayout.ViewStyleBand = UltraWinGrid.ViewStyleBand.OutlookGroupBy;
                // The arguments are descending = false and group-by = true, so currencies form
                // ascending groups.
                this.dbGrid.DisplayLayout.Bands[0].SortedColumns.Add("CURRENCY", false, true);
            }
            else if (this.cboGroup.Text.ToString() == "START DATE")
            {
                this.dbGrid.DisplayLayout.Bands[0].ResetSortedColumns();
                this.dbGrid.DisplayLayout.ViewStyleBand = UltraWinGrid.ViewStyleBand.OutlookGroupBy;
                this.dbGrid.DisplayLayout.Bands[0].SortedColumns.Add("STARTDATE", true, true);
            }
            else
            {
                this.dbGrid.DisplayLayout.Bands[0].ResetSortedColumns();
                // The flat view shows plain rows with no group-by area.
                this.dbGrid.DisplayLayout.ViewStyleBand = UltraWinGrid.ViewStyleBand.Vertical;
            }
        }
    }
}
