/*
 * Shows trading-partner records from the shared data object `sql` in a two-level grid and starts
 * adding, editing, deleting, filtering and printing from it. `sql.OpenTradingPartner("")` fills
 * `sql.ds` with a TRADER table. Each of its rows is copied into `CustomerDS` as a parent row with
 * exactly one child row holding address and phone, and `dbGrid` is bound to `CustomerDS`. New and
 * Edit open a non-modal `frmTrdPrtNew` that receives this form's `sql` and `accessRight`, and its
 * `onTraderChange` event is wired to `RefreshGrid` so the list rebuilds. Delete sends a DELETE
 * command on `sql`'s connection, and each action first checks an `accessRight` field, where 0
 * means denied.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ra.StandardUI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.Data;
using System.Data.SqlClient;
using SolvoRio.StdRef.RAStandardUI;

namespace SolvoRio.StdLib.MasterTables
{
	public class frmTrdPrtNewList : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.GroupBox gbButton;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.GroupBox gbData;
        private Infragistics.Win.UltraWinGrid.UltraGrid dbGrid;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.Label lblMode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFind;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbFind;
        private System.Windows.Forms.Button btnFind;
        private Infragistics.Win.Misc.UltraLabel lblCount;
        private Infragistics.Win.Misc.UltraLabel lblRecord;
        private System.Windows.Forms.GroupBox gbTraderCategory;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbOversea;
        private System.Windows.Forms.RadioButton rbLocal;
        private System.Windows.Forms.RadioButton rbPSA;
        private System.Windows.Forms.RadioButton rbSA;
        /// <summary>
        /// Unbound source that the grid actually binds to. Load, `RefreshGrid` and an empty Find
        /// reset it and rebuild it by copying from the TRADER table. Its column keys must match the
        /// keys `dbGrid_InitializeLayout` looks up.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource CustomerDS;
        /// <summary>
        /// Holds two different tables over time. During Load it first holds the one-column list of
        /// filter choices bound to `cmbFind`, and then it is pointed at `sql.ds`'s TRADER table,
        /// which `RefreshGrid` and `btnFind_Click` copy rows from.
        /// </summary>
        internal System.Data.DataTable dtTable;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public frmTrdPrtNewList()
		{
            
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Must follow `InitializeComponent`, because it restyles the controls that call
            // creates.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.gbButton = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.gbTraderCategory = new System.Windows.Forms.GroupBox();
            this.rbPSA = new System.Windows.Forms.RadioButton();
            this.rbSA = new System.Windows.Forms.RadioButton();
            this.rbOversea = new System.Windows.Forms.RadioButton();
            this.rbLocal = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.dbGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.txtFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbFind = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnFind = new System.Windows.Forms.Button();
            this.lblCount = new Infragistics.Win.Misc.UltraLabel();
            this.lblRecord = new Infragistics.Win.Misc.UltraLabel();
            this.CustomerDS = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.gbButton.SuspendLayout();
            this.gbData.SuspendLayout();
            this.gbTraderCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).BeginInit();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerDS)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.gbButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.gbButton.Controls.Add(this.btnRefresh);
            this.gbButton.Controls.Add(this.btnCancel);
            this.gbButton.Controls.Add(this.btnSave);
            this.gbButton.Controls.Add(this.btnDel);
            this.gbButton.Controls.Add(this.btnNew);
            this.gbButton.Controls.Add(this.btnExit);
            this.gbButton.Controls.Add(this.btnPrint);
            this.gbButton.Controls.Add(this.btnEdit);
            this.gbButton.Location = new System.Drawing.Point(709, 44);
            this.gbButton.Name = "gbButton";
            this.gbButton.Size = new System.Drawing.Size(80, 370);
            this.gbButton.TabIndex = 160;
            this.gbButton.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(14, 236);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(48, 33);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(14, 192);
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
            this.btnSave.Location = new System.Drawing.Point(14, 104);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(48, 33);
            this.btnSave.TabIndex = 7;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Location = new System.Drawing.Point(14, 148);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(48, 33);
            this.btnDel.TabIndex = 1;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(14, 16);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(48, 33);
            this.btnNew.TabIndex = 0;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(14, 324);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 33);
            this.btnExit.TabIndex = 6;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(14, 280);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(48, 33);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Location = new System.Drawing.Point(14, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(48, 33);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // gbData
            // 
            this.gbData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbData.Controls.Add(this.gbTraderCategory);
            this.gbData.Controls.Add(this.dbGrid);
            this.gbData.Controls.Add(this.gbSearch);
            this.gbData.Location = new System.Drawing.Point(9, 44);
            this.gbData.Name = "gbData";
            this.gbData.Size = new System.Drawing.Size(694, 580);
            this.gbData.TabIndex = 159;
            this.gbData.TabStop = false;
            // 
            // gbTraderCategory
            // 
            this.gbTraderCategory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.gbTraderCategory.Controls.Add(this.rbPSA);
            this.gbTraderCategory.Controls.Add(this.rbSA);
            this.gbTraderCategory.Controls.Add(this.rbOversea);
            this.gbTraderCategory.Controls.Add(this.rbLocal);
            this.gbTraderCategory.Controls.Add(this.rbAll);
            this.gbTraderCategory.Location = new System.Drawing.Point(566, 451);
            this.gbTraderCategory.Name = "gbTraderCategory";
            this.gbTraderCategory.Size = new System.Drawing.Size(146, 151);
            this.gbTraderCategory.TabIndex = 167;
            this.gbTraderCategory.TabStop = false;
            this.gbTraderCategory.Text = "View by Trader Category";
            this.gbTraderCategory.Visible = false;
            // 
            // rbPSA
            // 
            this.rbPSA.AutoSize = true;
            this.rbPSA.Location = new System.Drawing.Point(10, 123);
            this.rbPSA.Name = "rbPSA";
            this.rbPSA.Size = new System.Drawing.Size(80, 17);
            this.rbPSA.TabIndex = 4;
            this.rbPSA.Text = "PSA Trader";
            // 
            // rbSA
            // 
            this.rbSA.AutoSize = true;
            this.rbSA.Location = new System.Drawing.Point(10, 100);
            this.rbSA.Name = "rbSA";
            this.rbSA.Size = new System.Drawing.Size(131, 17);
            this.rbSA.TabIndex = 3;
            this.rbSA.Text = "Shipping Agent Trader";
            // 
            // rbOversea
            // 
            this.rbOversea.AutoSize = true;
            this.rbOversea.Location = new System.Drawing.Point(10, 77);
            this.rbOversea.Name = "rbOversea";
            this.rbOversea.Size = new System.Drawing.Size(99, 17);
            this.rbOversea.TabIndex = 2;
            this.rbOversea.Text = "Oversea Trader";
            // 
            // rbLocal
            // 
            this.rbLocal.AutoSize = true;
            this.rbLocal.Location = new System.Drawing.Point(10, 54);
            this.rbLocal.Name = "rbLocal";
            this.rbLocal.Size = new System.Drawing.Size(85, 17);
            this.rbLocal.TabIndex = 1;
            this.rbLocal.Text = "Local Trader";
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(10, 31);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(70, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All Trader";
            // 
            // dbGrid
            // 
            this.dbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Navy;
            this.dbGrid.DisplayLayout.Appearance = appearance1;
            this.dbGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = System.Drawing.Color.Gainsboro;
            appearance7.FontData.BoldAsString = "True";
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.CaptionAppearance = appearance7;
            this.dbGrid.DisplayLayout.GroupByBox.Prompt = " ";
            this.dbGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dbGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dbGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dbGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.dbGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.dbGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dbGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            appearance4.BackColor = System.Drawing.Color.LightGreen;
            this.dbGrid.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.BackColor = System.Drawing.Color.White;
            this.dbGrid.DisplayLayout.Override.RowAppearance = appearance5;
            this.dbGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.BackColor = System.Drawing.Color.Ivory;
            this.dbGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance6;
            this.dbGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dbGrid.Location = new System.Drawing.Point(8, 76);
            this.dbGrid.Name = "dbGrid";
            this.dbGrid.Size = new System.Drawing.Size(676, 493);
            this.dbGrid.TabIndex = 2;
            this.dbGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dbGrid_InitializeLayout);
            this.dbGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dbGrid_DoubleClickCell);
            this.dbGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dbGrid_MouseClick);
            // 
            // gbSearch
            // 
            this.gbSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbSearch.Controls.Add(this.lblMode);
            this.gbSearch.Controls.Add(this.txtFind);
            this.gbSearch.Controls.Add(this.cmbFind);
            this.gbSearch.Controls.Add(this.btnFind);
            this.gbSearch.Location = new System.Drawing.Point(8, 14);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(676, 56);
            this.gbSearch.TabIndex = 1;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Filter By";
            // 
            // lblMode
            // 
            this.lblMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMode.BackColor = System.Drawing.Color.Gray;
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(546, 14);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(122, 20);
            this.lblMode.TabIndex = 165;
            this.lblMode.Visible = false;
            // 
            // txtFind
            // 
            this.txtFind.AutoSize = true;
            this.txtFind.Location = new System.Drawing.Point(164, 19);
            this.txtFind.MaxLength = 50;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(228, 21);
            this.txtFind.TabIndex = 12;
            // 
            // cmbFind
            // 
            this.cmbFind.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbFind.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cmbFind.DisplayMember = "";
            this.cmbFind.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbFind.Location = new System.Drawing.Point(12, 19);
            this.cmbFind.Name = "cmbFind";
            this.cmbFind.Size = new System.Drawing.Size(146, 21);
            this.cmbFind.TabIndex = 11;
            this.cmbFind.ValueMember = "";
            this.cmbFind.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbFind_InitializeLayout);
            // 
            // btnFind
            // 
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Location = new System.Drawing.Point(399, 14);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(64, 32);
            this.btnFind.TabIndex = 2;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lblCount
            // 
            this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.Location = new System.Drawing.Point(104, 630);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(43, 16);
            this.lblCount.TabIndex = 166;
            // 
            // lblRecord
            // 
            this.lblRecord.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecord.Location = new System.Drawing.Point(12, 630);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(86, 16);
            this.lblRecord.TabIndex = 165;
            this.lblRecord.Text = "Total Record :";
            // 
            // frmTrdPrtNewList
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(796, 661);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblRecord);
            this.Controls.Add(this.gbButton);
            this.Controls.Add(this.gbData);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblHeader);
            this.Name = "frmTrdPrtNewList";
            this.Text = "Trading Partner Maintenance";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmTrdPrtNewList_Load);
            this.gbButton.ResumeLayout(false);
            this.gbData.ResumeLayout(false);
            this.gbTraderCategory.ResumeLayout(false);
            this.gbTraderCategory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).EndInit();
            this.gbSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerDS)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region Declaration

        /// <summary>
        /// Filled from the active row by `DeleteTrader` and `LoadDetail`; with `ROCNo` it forms the
        /// two-part key (trader, roc_no) that identifies one trader row.
        /// </summary>
        public String TraderCode = "";
        public String ROCNo = "";

        /// <summary>
        /// When true, `Save` takes its delete branch and returns early; it starts false.
        /// </summary>
        internal bool lDel = false;
        internal bool _edit = false;
        /// <summary>
        /// Set to true when New opens the editor form.
        /// </summary>
        internal bool lAdd = false;
        /// <summary>
        /// Read by `Save` after a successful update: empty only re-enables the data group,
        /// otherwise a success message is shown and the count label refreshed.
        /// </summary>
        internal string _code = "";
        public string user = "";
        public string traderVal = "";
        public string roc_noVal = "";
        SolvoRio.StdRef.InterUtility.InterUtil Util = new SolvoRio.StdRef.InterUtility.InterUtil();
        /// <summary>
        /// Handed to every editor form this list opens, so the list and the editors work on the
        /// same `ds` dataset, connection and error text.
        /// </summary>
        public DBHelper.TradingPartnerDBCls sql = new SolvoRio.StdLib.DBHelper.TradingPartnerDBCls();
        /// <summary>
        /// Each action compares one of its fields (New, Edit, Delete, Print) with 0 and shows
        /// "Access Denied!" instead of acting when it matches.
        /// </summary>
        public AccessRight.AccessRights accessRight = new SolvoRio.StdLib.AccessRight.AccessRights();

        #endregion

        /// <summary>
        /// Applies the shared form, group box, header label and button styling; each large button
        /// gets the preset chosen by its `btnLEnum` member. Any exception is caught and reported,
        /// so construction continues with the designer defaults.
        /// </summary>
        private void InitializeStandardLayout()
        {
            try
            {
                // Set Form Layout UI
                StdRef.RAStandardUI.StandardUIMaster.SetFormProperties(this, true);

                // Set GroupBox Background
                Control[] ctl = new Control[] { gbButton, gbSearch };
                // `ctl` is passed by reference, as the helper's signature requires.
                StdRef.RAStandardUI.StandardUIMaster.SetGroupBoxBackground(ref ctl);

                // Set Label Header Properties
                StdRef.RAStandardUI.StandardUIMaster.SetLblTitle_N_LblUserProperties(ref this.lblHeader);
                StdRef.RAStandardUI.StandardUIMaster.SetLblTitle_N_LblUserProperties(ref this.lblUser);

                // Set Button Properties
                StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnNew, (int)btnLEnum.btnNew);
                StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnEdit, (int)btnLEnum.btnEdit);
                StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnExit, (int)btnLEnum.btnExit);
                StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnSave, (int)btnLEnum.btnSave);
                StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnDel, (int)btnLEnum.btnDel);
                StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnCancel, (int)btnLEnum.btnCancel);
                StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnPrint, (int)btnLEnum.btnPrint);
                StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref this.btnRefresh, (int)btnLEnum.btnRefresh);

                // Set Search Panel
                StdRef.RAStandardUI.StandardUIMaster.SetHorizonBtn(ref this.btnFind, (int)btnSEnum.btnOK);
            }
            catch (Exception exc)
            {
                raMsgBox.GeneralError(exc.Source + "\n" + exc.Message, "InitializeStandardLayout");
            }
        }	 

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            // A right of 0 blocks the action; any other value allows it.
            if (accessRight.New == 0)
                raMsgBox.GeneralError("Access Denied!", "New Action");
            else
            {
                lAdd = true;

                frmTrdPrtNew frmTrdPrt = new frmTrdPrtNew();
                // This flag puts the editor in add mode. It receives the same sql object, so both
                // forms share one dataset and connection, and the list's access rights.
                frmTrdPrt._newForm = true;
                frmTrdPrt.sql = this.sql;
                frmTrdPrt.accessRight = this.accessRight;
                // The editor is shown non-modally, so this list stays usable; when the editor
                // raises `onTraderChange`, the grid is rebuilt from the database.
                frmTrdPrt.onTraderChange += new TraderOnChangeDeleg(this.RefreshGrid);
                frmTrdPrt.Show();
            }
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // The same Edit right also guards Save and the grid's double-click.
            if (accessRight.Edit == 0)
                raMsgBox.GeneralError("Access Denied!", "Edit Action");
            else
            {
                // The mode label is shown before the row check, so it stays visible even when no
                // row is selected.
                lblMode.Visible = true;
                lblMode.Text = "EDIT MODE";

                UltraGridRow ultraGridRow = this.dbGrid.ActiveRow;

                // Editing starts only from a top-level trader row; an active child (address) row
                // or no active row returns without opening the editor.
                if (ultraGridRow == null || ultraGridRow.HasParent() == true)
                    return;

                if (ultraGridRow != null)
                {
                    LoadRec(ultraGridRow);
                }
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Save is guarded by the Edit right, not a separate save right.
            if (accessRight.Edit == 0)
                raMsgBox.GeneralError("Access Denied!", "Save Action");
            else
            {
                // The bool result of `Save` is not used here. Whatever it is, the buttons are
                // re-enabled and `EnableControl(false)` turns the data group on.
                Save();
                EnableControlButton(true);
                EnableControl(false);
            }
        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            if (accessRight.Delete == 0)
                raMsgBox.GeneralError("Access Denied!", "Delete Action");
            else
            {
                lblMode.Visible = true;
                lblMode.Text = "DELETE MODE";

                DeleteTrader();
            }
        }

        /// <summary>
        /// Takes the key of the active row, asks for confirmation, deletes that row directly in the
        /// database and then rebuilds the grid. Any exception is shown and pending dataset changes
        /// are rejected.
        /// </summary>
        private void DeleteTrader()
        {
            try
            {
                if (IsActiveRow() == false)
                    return;

                UltraGridRow ultraGridRow = this.dbGrid.ActiveRow;
                
                if (ultraGridRow != null)
                {
                    // The column names come from `sql`. Both values must be read because the
                    // table's key is the pair, so a trader code alone could match several rows.
                    TraderCode = ultraGridRow.Cells[sql.GetFieldName1].Value.ToString();
                    ROCNo = ultraGridRow.Cells[sql.GetFieldName2].Value.ToString(); 
                }
                
                // Answering No deletes nothing, but `TraderCode` and `ROCNo` keep the values just
                // read.
                if (MessageBox.Show("Are you sure you want to Delete the Record?", "Delete Confirmation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //Delete Row
                    using (SqlCommand sqlCommand = sql.GetConnection.CreateCommand())
                    {
                        sqlCommand.CommandText = "DELETE FROM trader WHERE trader = @trader and roc_no = @roc_no ";
                        // Parameters carry the key values, so they are never spliced into the SQL
                        // text.
                        sqlCommand.Parameters.AddWithValue("@trader", TraderCode);
                        sqlCommand.Parameters.AddWithValue("@roc_no", ROCNo);
                        sqlCommand.ExecuteNonQuery();
                    }

                    // Needed because the DELETE goes straight to the database and not through
                    // `sql.ds`; only a reopen makes the removed row disappear from the grid.
                    RefreshGrid();
                    MessageBox.Show("Data has been successfully removed!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Discards any uncommitted edits in the shared dataset, which the editor forms
                // also use.
                sql.ds.RejectChanges();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Restores browsing: buttons on and the data group enabled, since
            // `EnableControl(false)` enables it.
            EnableControlButton(true);
            EnableControl(false);
            lblMode.Visible = false;
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Reloads the TRADER table and rebuilds the grid; it is also the handler that editor forms
        /// trigger after a change.
        /// </summary>
        private void RefreshGrid()
        {
            // Filters are cleared first so that a leftover Find filter does not hide reloaded
            // rows.
            this.dbGrid.Rows.ColumnFilters.ClearAllFilters();

            // If opening fails, the error is shown but the rebuild still runs on whatever the
            // TRADER table then holds.
            if (sql.OpenTradingPartner("") == false)
            {
                raMsgBox.GeneralError(sql.GetErrorMsg, "Open Trader");
            }
            dtTable = sql.ds.Tables["TRADER"];

            // `Reset` drops both columns and rows, so the parent and child schemas must be added
            // again on every rebuild.
            CustomerDS.Reset();
            CustomerDS.Band.Columns.Add("TRADER", typeof(string));
            CustomerDS.Band.Columns.Add("ROC_NO", typeof(string));
            CustomerDS.Band.Columns.Add("NAME", typeof(string));
            CustomerDS.Band.Columns.Add("CATEGORY", typeof(string));
            CustomerDS.Band.Columns.Add("AUTH_CODE", typeof(string));

            UltraDataBand childBand = CustomerDS.Band.ChildBands.Add("ChildBand");

            childBand.Columns.Add("TRADER", typeof(string));
            childBand.Columns.Add("ROC_NO", typeof(string));
            childBand.Columns.Add("ADDRESS1", typeof(string));
            childBand.Columns.Add("ADDRESS2", typeof(string));
            childBand.Columns.Add("ADDRESS3", typeof(string));
            childBand.Columns.Add("TEL_NO1", typeof(string));

            // Allocates one parent row per trader: for example, 40 TRADER rows give `CustomerDS`
            // rows 0 to 39, which the loop fills by index.
            CustomerDS.Rows.SetCount(dtTable.Rows.Count);

            for (int i = 0; i < dtTable.Rows.Count; i++)
            {
                UltraDataRow row = CustomerDS.Rows[i];

                // Parent values are copied as raw objects, so a DBNull stays DBNull.
                row["TRADER"] = dtTable.Rows[i]["TRADER"];
                row["ROC_NO"] = dtTable.Rows[i]["ROC_NO"];
                row["NAME"] = dtTable.Rows[i]["NAME"];
                row["CATEGORY"] = dtTable.Rows[i]["CATEGORY"];
                row["AUTH_CODE"] = dtTable.Rows[i]["AUTH_CODE"];

                UltraDataRowsCollection rows = row.GetChildRows("ChildBand");

                // Each parent gets exactly one child row, so every trader row can be expanded to
                // show its address.
                rows.SetCount(1);

                // Child values go through `ToString`, so a DBNull address or phone becomes an
                // empty string.
                rows[0]["TRADER"] = dtTable.Rows[i]["TRADER"].ToString();
                rows[0]["ROC_NO"] = dtTable.Rows[i]["ROC_NO"].ToString();
                rows[0]["ADDRESS1"] = dtTable.Rows[i]["ADDRESS1"].ToString();
                rows[0]["ADDRESS2"] = dtTable.Rows[i]["ADDRESS2"].ToString();
                rows[0]["ADDRESS3"] = dtTable.Rows[i]["ADDRESS3"].ToString();
                rows[0]["TEL_NO1"] = dtTable.Rows[i]["TEL_NO1"].ToString();
            }
            this.dbGrid.DataSource = CustomerDS;
            this.dbGrid.DataBind();
            // Reapplies the filter state after rebinding; the filters were cleared above, so all
            // rows show.
            this.dbGrid.DisplayLayout.RefreshFilters();

            // The search text is cleared to match the cleared filters.
            txtFind.Text = "";
            lblMode.Visible = false;
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PrintDataList();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnFind_Click(object sender, System.EventArgs e)
        {
            // Both a column choice and search text are needed to filter; if either is empty, the
            // else branch reloads and shows every row.
            if (!cmbFind.Text.Equals("") && !txtFind.Text.Equals(""))
            {
                this.dbGrid.Rows.ColumnFilters.ClearAllFilters();
                // The column is looked up by the combo's text, so the choice must be a band-0
                // column key. For example, `cmbFind` = "NAME" and `txtFind` = " ACME " filters
                // NAME with the Match operator on "ACME".
                this.dbGrid.Rows.ColumnFilters[cmbFind.Text].FilterConditions.Add(
                    FilterComparisionOperator.Match, txtFind.Text.Trim());

                this.dbGrid.DisplayLayout.RefreshFilters();
            }
            else
            {
                // Reloads the dataset and rebuilds `CustomerDS` the same way as `RefreshGrid`, but
                // copies from the TRADER table `dtTable` already refers to. It also does not call
                // `DataBind` or clear `txtFind`.
                this.dbGrid.Rows.ColumnFilters.ClearAllFilters();

                if (sql.OpenTradingPartner("") == false)
                {
                    raMsgBox.GeneralError(sql.GetErrorMsg, "Open Trader");
                }

                CustomerDS.Reset();
                CustomerDS.Band.Columns.Add("TRADER", typeof(string));
                CustomerDS.Band.Columns.Add("ROC_NO", typeof(string));
                CustomerDS.Band.Columns.Add("NAME", typeof(string));
                CustomerDS.Band.Columns.Add("CATEGORY", typeof(string));
                CustomerDS.Band.Columns.Add("AUTH_CODE", typeof(string));

                UltraDataBand childBand = CustomerDS.Band.ChildBands.Add("ChildBand");

                childBand.Columns.Add("TRADER", typeof(string));
                childBand.Columns.Add("ROC_NO", typeof(string));
                childBand.Columns.Add("ADDRESS1", typeof(string));
                childBand.Columns.Add("ADDRESS2", typeof(string));
                childBand.Columns.Add("ADDRESS3", typeof(string));
                childBand.Columns.Add("TEL_NO1", typeof(string));

                CustomerDS.Rows.SetCount(dtTable.Rows.Count);

                for (int i = 0; i < dtTable.Rows.Count; i++)
                {
                    UltraDataRow row = CustomerDS.Rows[i];

                    row["TRADER"] = dtTable.Rows[i]["TRADER"];
                    row["ROC_NO"] = dtTable.Rows[i]["ROC_NO"];
                    row["NAME"] = dtTable.Rows[i]["NAME"];
                    row["CATEGORY"] = dtTable.Rows[i]["CATEGORY"];
                    row["AUTH_CODE"] = dtTable.Rows[i]["AUTH_CODE"];

                    UltraDataRowsCollection rows = row.GetChildRows("ChildBand");

                    rows.SetCount(1);

                    rows[0]["TRADER"] = dtTable.Rows[i]["TRADER"].ToString();
                    rows[0]["ROC_NO"] = dtTable.Rows[i]["ROC_NO"].ToString();
                    rows[0]["ADDRESS1"] = dtTable.Rows[i]["ADDRESS1"].ToString();
                    rows[0]["ADDRESS2"] = dtTable.Rows[i]["ADDRESS2"].ToString();
                    rows[0]["ADDRESS3"] = dtTable.Rows[i]["ADDRESS3"].ToString();
                    rows[0]["TEL_NO1"] = dtTable.Rows[i]["TEL_NO1"].ToString();
                }
                this.dbGrid.DataSource = CustomerDS;
                this.dbGrid.DisplayLayout.RefreshFilters();
            }
        }

        private void cmbFind_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Copies the shared combo layout first, so the settings below override it.
            this.cmbFind.DisplayLayout.CopyFrom(StdMethod.InfraCellValueUtil.GetUltraComboLayout());
            e.Layout.AutoFitColumns = true;
            // Starts the filter choice on the TRADER column.
            cmbFind.Text = "TRADER";
        }

        /// <summary>
        /// Opens the editor in edit mode for the given row's trader and ROC number. The editor
        /// shares this list's `sql` and `accessRight`, and its change event rebuilds this grid.
        /// </summary>
        private void LoadRec(UltraGridRow aRow)
        {

            // These two cells are read before the `try`, so an exception here reaches the caller
            // instead of the handler below.
            String mTrader = aRow.Cells["Trader"].Value.ToString();
            String mROC_No = aRow.Cells["ROC_No"].Value.ToString();

            try
            {
                frmTrdPrtNew frmNewTrdPrt = new frmTrdPrtNew();
				frmNewTrdPrt._TraderCode = mTrader;
                frmNewTrdPrt._ROCNo = mROC_No;
				frmNewTrdPrt._editForm = true;
                frmNewTrdPrt.sql = this.sql;
                frmNewTrdPrt.accessRight = this.accessRight;
                frmNewTrdPrt.onTraderChange += new TraderOnChangeDeleg(this.RefreshGrid);
                frmNewTrdPrt.Show();
             }
            catch (Exception exc)
            {
                raMsgBox.GeneralError(exc.Source + "\n" + exc.Message, "LoadRec");
            }
        }

        /// <summary>
        /// Runs when the grid's layout is initialized on binding. It assumes band 0 is the
        /// `CustomerDS` parent band and band 1 is "ChildBand", and a missing column key would throw
        /// here.
        /// </summary>
        private void dbGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The shared layout is copied first; every setting after it overrides it.
            this.dbGrid.DisplayLayout.CopyFrom(StdMethod.InfraCellValueUtil.GetUltraGridLayout());
            e.Layout.AutoFitColumns = true;

            e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;

            e.Layout.Bands[0].Columns["TRADER"].Hidden = false;
            e.Layout.Bands[0].Columns["ROC_NO"].Hidden = false;
            e.Layout.Bands[0].Columns["NAME"].Hidden = false;
            e.Layout.Bands[0].Columns["CATEGORY"].Hidden = false;
            e.Layout.Bands[0].Columns["AUTH_CODE"].Hidden = false;

            // The child band repeats the key columns but hides them, so an expanded row shows only
            // the address and phone.
            e.Layout.Bands[1].Columns["TRADER"].Hidden = true;
            e.Layout.Bands[1].Columns["ROC_NO"].Hidden = true;
            e.Layout.Bands[1].Columns["ADDRESS1"].Hidden = false;
            e.Layout.Bands[1].Columns["ADDRESS2"].Hidden = false;
            e.Layout.Bands[1].Columns["ADDRESS3"].Hidden = false;
            e.Layout.Bands[1].Columns["TEL_NO1"].Hidden = false;

            // With auto-fit on, these widths act as proportions: NAME at 30 is set twice as wide
            // as each of the other four columns at 15.
            e.Layout.Bands[0].Columns["TRADER"].Width = 15;
            e.Layout.Bands[0].Columns["ROC_NO"].Width = 15;
            e.Layout.Bands[0].Columns["NAME"].Width = 30;
            e.Layout.Bands[0].Columns["CATEGORY"].Width = 15;
            e.Layout.Bands[0].Columns["AUTH_CODE"].Width = 15;

            this.dbGrid.DisplayLayout.Bands[0].Columns["ROC_NO"].Header.Caption = "ROC No.";
            this.dbGrid.DisplayLayout.Bands[1].Columns["TEL_NO1"].Header.Caption = "TEL No.";
            this.dbGrid.DisplayLayout.Bands[0].Columns["AUTH_CODE"].Header.Caption = "AGENT CODE";

            // Maps the stored category codes to display text: a CATEGORY value of "2" shows as
            // LOCAL, and "10" as PRINCIPAL OWNER.
            ValueList valueList = this.dbGrid.DisplayLayout.ValueLists.Add("CATEGORY");
            valueList.ValueListItems.Add("1", "OVERSEA");
            valueList.ValueListItems.Add("10", "PRINCIPAL OWNER");
            valueList.ValueListItems.Add("2", "LOCAL");
            valueList.ValueListItems.Add("3", "SHIPPING AGENT");
            valueList.ValueListItems.Add("4", "SUB-CONTRACTOR");
            valueList.ValueListItems.Add("5", "FORWARDING AGENT");
            valueList.ValueListItems.Add("6", "PRINCIPAL SHIPPING AGENT (PSA)");
            valueList.ValueListItems.Add("7", "FREIGHT FORWARDER");
            valueList.ValueListItems.Add("8", "CHARTERED");
            valueList.ValueListItems.Add("9", "VERIFY PARTY");

            e.Layout.Bands[0].Columns["CATEGORY"].ValueList = this.dbGrid.DisplayLayout.ValueLists["CATEGORY"];
        }

        /// <summary>
        /// Writes the dataset's TRADER table back through `sql.UpdateTable1` and reports the
        /// result. It returns true only when that update succeeds; an exception is shown and gives
        /// false.
        /// </summary>
        private bool Save()
        {
            bool lblnOk = false;

            try
            {
                // The delete branch makes the same update call but uses delete wording in its
                // messages and returns before the normal save path.
                if (lDel == true)
                {
                    lblnOk = sql.UpdateTable1("TRADER");
                    if (lblnOk == true)
                    {
                        // The count label shows the dataset's row count after the update, not the
                        // number of grid rows.
                        lblCount.Text = sql.ds.Tables["TRADER"].Rows.Count.ToString().Trim();
                        raMsgBox.GeneralInformation("Trader is updated successfully.", "Delete Trader");
                        lblMode.Visible = false;
                    }
                    if (lblnOk == false)
                    {
                        raMsgBox.GeneralError(sql.GetErrorMsg, "Delete Trader");
                        lblCount.Text = sql.ds.Tables["TRADER"].Rows.Count.ToString().Trim();
                        lblMode.Visible = false;
                    }
                    return lblnOk;
                }

                // The table is written once, and its result decides the message and the return.
                lblnOk = sql.UpdateTable1("TRADER");
                if (lblnOk == true)
                {
                    if (_code.ToString() == "")
                    {
                        // No message is shown on this path; the call only re-enables the data
                        // group.
                        EnableControl(false);
                    }
                    else
                    {
                        raMsgBox.UpdateSuccessful();
                        lblCount.Text = sql.ds.Tables["TRADER"].Rows.Count.ToString().Trim();
                        lblMode.Visible = false;
                    }
                }

                if (lblnOk == false)
                {
                    raMsgBox.GeneralError(sql.GetErrorMsg, "Save Trader");
                    // The count is refreshed on failure as well, so the label matches the dataset
                    // in both outcomes.
                    lblCount.Text = sql.ds.Tables["TRADER"].Rows.Count.ToString().Trim();
                    lblMode.Visible = false;
                }
            }
            catch (Exception exc)
            {
                raMsgBox.GeneralError(exc.Source + "\n" + exc.Message, "Save");
            }

            return lblnOk;
        }

        private void frmTrdPrtNewList_Load(object sender, System.EventArgs e)
        {
            EnableControlButton(true);
            EnableControl(false);

            // The command must be set before `OpenTradingPartner` fills the dataset below.
            sql.SetTraderSqlCommand();

            this.dbGrid.DisplayLayout.RefreshFilters();

            // If opening fails, only the error is shown; the combo and grid stay unbound and the
            // user label is left unset.
            if (sql.OpenTradingPartner("") == false)
                MessageBox.Show(sql.GetErrorMsg);
            else
            {
                lblUser.Text = user;
                dtTable = new DataTable();
                DataColumn[] Pk = new DataColumn[2];
                DataTable dt = sql.ds.Tables["TRADER"];
                Pk[0] = sql.ds.Tables["TRADER"].Columns["TRADER"];
                Pk[1] = sql.ds.Tables["TRADER"].Columns["ROC_NO"];
                // Makes the pair (TRADER, ROC_NO) the dataset table's primary key. Existing rows
                // that share a pair make this assignment throw, and later rows with a duplicate
                // pair are rejected.
                dt.PrimaryKey = Pk;

                lblCount.Text = sql.ds.Tables["TRADER"].Rows.Count.ToString().Trim();

                dtTable.Columns.Add("FILTER BY");


                // The loop body runs once, for i = 0, and adds two filter choices: the name of the
                // TRADER table's first column and "NAME".
                for (int i = 0; i < 1; i++)
                {
                    DataRow dr = dtTable.NewRow();
                    dr["FILTER BY"] = sql.ds.Tables["TRADER"].Columns[i].ColumnName;
                    dtTable.Rows.Add(dr);
                    DataRow dr1 = dtTable.NewRow();
                    dr1["FILTER BY"] = sql.ds.Tables["TRADER"].Columns["NAME"].ColumnName;
                    dtTable.Rows.Add(dr1);
                }

                cmbFind.DataSource = dtTable;
                cmbFind.DataBind();

                // Save starts disabled; nothing in this form turns it back on.
                btnSave.Enabled = false;
                  
                // From here on, `dtTable` refers to the TRADER table, which `btnFind_Click` later
                // copies from without reassigning it.
                dtTable = sql.ds.Tables["TRADER"];

                CustomerDS.Reset();
                CustomerDS.Band.Columns.Add("TRADER", typeof(string));
                CustomerDS.Band.Columns.Add("ROC_NO", typeof(string));
                CustomerDS.Band.Columns.Add("NAME", typeof(string));
                CustomerDS.Band.Columns.Add("CATEGORY", typeof(string));
                CustomerDS.Band.Columns.Add("AUTH_CODE", typeof(string));

                UltraDataBand childBand = CustomerDS.Band.ChildBands.Add("ChildBand");

                childBand.Columns.Add("TRADER", typeof(string));
                childBand.Columns.Add("ROC_NO", typeof(string));
                childBand.Columns.Add("ADDRESS1", typeof(string));
                childBand.Columns.Add("ADDRESS2", typeof(string));
                childBand.Columns.Add("ADDRESS3", typeof(string));
                childBand.Columns.Add("TEL_NO1", typeof(string));

                CustomerDS.Rows.SetCount(dtTable.Rows.Count);

                for (int i = 0; i < dtTable.Rows.Count; i++)
                {
                    UltraDataRow row = CustomerDS.Rows[i];

                    row["TRADER"] = dtTable.Rows[i]["TRADER"];
                    row["ROC_NO"] = dtTable.Rows[i]["ROC_NO"];
                    row["NAME"] = dtTable.Rows[i]["NAME"];
                    row["CATEGORY"] = dtTable.Rows[i]["CATEGORY"];
                    row["AUTH_CODE"] = dtTable.Rows[i]["AUTH_CODE"];

                    UltraDataRowsCollection rows = row.GetChildRows("ChildBand");

                    rows.SetCount(1);

                    rows[0]["TRADER"] = dtTable.Rows[i]["TRADER"].ToString();
                    rows[0]["ROC_NO"] = dtTable.Rows[i]["ROC_NO"].ToString();
                    rows[0]["ADDRESS1"] = dtTable.Rows[i]["ADDRESS1"].ToString();
                    rows[0]["ADDRESS2"] = dtTable.Rows[i]["ADDRESS2"].ToString();
                    rows[0]["ADDRESS3"] = dtTable.Rows[i]["ADDRESS3"].ToString();
                    rows[0]["TEL_NO1"] = dtTable.Rows[i]["TEL_NO1"].ToString();
                }
                // Binding here triggers `dbGrid_InitializeLayout`, which expects both bands and
                // all columns built above.
                this.dbGrid.DataSource = CustomerDS;
            }
        }

        /// <summary>
        /// The flag is inverted: `EnableControl(true)` disables the data group and
        /// `EnableControl(false)` enables it.
        /// </summary>
        private void EnableControl(bool bEnable)
        {
            gbData.Enabled = !bEnable;
        }

        /// <summary>
        /// Affects only the grid and the New, Delete and Exit buttons; Edit, Save, Cancel, Print,
        /// Refresh and Find keep their state.
        /// </summary>
        private void EnableControlButton(bool bEnable)
        {
            dbGrid.Enabled = bEnable;
            btnNew.Enabled = bEnable;
            btnDel.Enabled = bEnable;
            btnExit.Enabled = bEnable;
        }

        /// <summary>
        /// Returns false and shows a message when the grid has no active row. `DeleteTrader` calls
        /// it first, so its text says "edit" even there.
        /// </summary>
        private bool IsActiveRow()
        {
            UltraGridRow ultraGridRow = this.dbGrid.ActiveRow;

            if (ultraGridRow == null)
            {
                raMsgBox.GeneralError("No record to edit.", "IsActiveRow");
                return (false);
            }
            return (true);
        }

        private void PrintDataList()
        {
            if (accessRight.Print == 0)
                raMsgBox.GeneralError("Access Denied!", "Print Action");
            else
            {
                try
                {
                    // The screen header becomes the printed title, and the whole grid is passed to
                    // the shared print helper.
                    Util.PrintDocHeader = lblHeader.Text;
                    Util.InitialiseGridPrinting(ref dbGrid, true);
                }
                catch (Exception exc)
                {
                    raMsgBox.GeneralError(exc.Source + "\n" + exc.Message, "PrintDataList");
                }
            }
        }

        /// <summary>
        /// Stores the clicked row's key in `TraderCode` and `ROCNo`. A missing cell or null value
        /// is caught and shown instead of thrown.
        /// </summary>
        private void LoadDetail(UltraGridRow aRow)
        {
            try
            {
                TraderCode = aRow.Cells["Trader"].Value.ToString();
                ROCNo = aRow.Cells["ROC_No"].Value.ToString();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Source + exc.Message);
            }
        }

        /// <summary>
        /// Does the same as the Edit button, except that it leaves the mode label as it is.
        /// </summary>
        private void dbGrid_DoubleClickCell(object sender, EventArgs e)
        {
            if (accessRight.Edit == 0)
                raMsgBox.GeneralError("Access Denied!", "Edit Action");
            else
            {
                UltraGridRow ultraGridRow = this.dbGrid.ActiveRow;

                if (ultraGridRow == null || ultraGridRow.HasParent() == true)
                    return;

                if (ultraGridRow != null)
                {
                    LoadRec(ultraGridRow);
                }
            }
        }

        private void dbGrid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UltraGridRow ultraGridRow = this.dbGrid.ActiveRow;
            
            // Load and `RefreshGrid` give every parent row one child row, so a click on a parent
            // row returns here. Only a child (address) row reaches `LoadDetail`, which reads its
            // hidden TRADER and ROC_NO cells.
            if (ultraGridRow == null || ultraGridRow.HasChild() == true)
                return;

            if (ultraGridRow != null)
            {
                LoadDetail(ultraGridRow);
            }
        }
    }
}
