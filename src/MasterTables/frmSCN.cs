/*
 * Maintains ship call records in a Windows form. The load handler fills a vessel table and a call
 * table through the shared sql object, binds the call table to the grid, and builds a filter list
 * from its first five column names. New, Edit and Delete put the form into an entry mode tracked
 * by lAdd and lDel. Save copies the editors into a row of the bound table and pushes the change
 * with UpdateTable. A portal download fetches calls changed since the last update time on another
 * thread, then merges them into the same table on the UI thread.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using SolvoRio.StdLib.AccessRight;
using SolvoRio.StdLib.DBHelper;
using SolvoRio.StdLib.ConnectionObj;
using SolvoRio.StdLib.StdMethod;
using SolvoRio.StdRef.RAStandardUI;
using SolvoRio.StdRef.InterUtility;
using ra.StandardUI;

namespace SolvoRio.StdLib.MasterTables
{
	public class frmSCN : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		
		private System.Windows.Forms.Label label5;
		
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDel;
		
		
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnDownWs;
		private Label lblHeader;
		private Button btnFind;
		private GroupBox gbButton;
		private GroupBox gbData;
		private GroupBox gbSearch;
		private GroupBox gbMain;
		
		// form vars
		internal bool lAdd=false;
		/// <summary>
		/// Mode flags read by Save. lAdd set means a new row, lDel set means a pending delete, and
		/// both clear means the selected row is being edited.
		/// </summary>
		internal bool lDel = false;
		private SolvoRio.StdRef.InterUtility.InterUtil Util = new SolvoRio.StdRef.InterUtility.InterUtil();
		SolvoRio.StdRef.InterUtility.frmLookup frmLookup = new SolvoRio.StdRef.InterUtility.frmLookup();
		/// <summary>
		/// Holds the one-column filter list built at load, but pbVID_Click later points it at the
		/// vessel table. cboFind keeps its own reference to the list it was bound to.
		/// </summary>
		internal DataTable dtTable;
		private Infragistics.Win.UltraWinGrid.UltraGrid dbGrid;
		private Label lblUser;
		/// <summary>
		/// Owns the DataSet whose SCN and VESSEL tables every handler reads and writes, along with
		/// the connection and the last error text.
		/// </summary>
		public SCNDBCls sql = new SCNDBCls();
		/// <summary>
		/// Each right is tested against zero, and zero means the action is refused with an Access
		/// Denied message.
		/// </summary>
		public AccessRights accessRight = new AccessRights();
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpETA;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpETD; 
		private Infragistics.Win.Misc.UltraLabel lblVID;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboVID;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboFind;		
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFind;
		internal System.Data.DataView dView = new System.Data.DataView();
		Label lblMode;
		private Label lblRecord;
		private Label lblCount;
		private Button btnRefresh;
		/// <summary>
		/// Trimmed key taken from txtCode at the start of every Save and tested there for
		/// emptiness.
		/// </summary>
		internal string _code ="";
		public string user = "";
		/// <summary>
		/// Proxy for the portal download, called asynchronously from btnDownWs_Click and completed
		/// in OnCallBack.
		/// </summary>
		public SolvoRio.WebServices.StdDownloadWS.DownStRefTb ws = new WebServices.StdDownloadWS.DownStRefTb();
		private PictureBox pbVID;
		private Label label2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVoyage;
		
		internal string databasename = "";
		/// <summary>
		/// Write-only. It must be set before the form loads, because frmSCN_Load copies it into
		/// sql.DataBaseName.
		/// </summary>
		public string SetDataBaseName
		{
			set{this.databasename = value; }
		}

		/// <summary>
		/// InitializeStandardLayout runs second because it styles controls that InitializeComponent
		/// has just created.
		/// </summary>
		public frmSCN()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitializeStandardLayout();
		}

		
		#region Form Load Event
		/// <summary>
		/// clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// frmLookup is created with the form and reused for every lookup, so it is
				// disposed together with the form.
				frmLookup.Dispose();
			}
			base.Dispose( disposing );
		}
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Builds and places all controls and wires their events. dbGrid's AfterSelectChange feeds
		/// the editors through LoadRec, and the buttons drive the mode handlers below.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSCN));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.lblHeader = new System.Windows.Forms.Label();
			this.gbButton = new System.Windows.Forms.GroupBox();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnDownWs = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.gbData = new System.Windows.Forms.GroupBox();
			this.dbGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbSearch = new System.Windows.Forms.GroupBox();
			this.txtFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cboFind = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.btnFind = new System.Windows.Forms.Button();
			this.gbMain = new System.Windows.Forms.GroupBox();
			this.txtVoyage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.pbVID = new System.Windows.Forms.PictureBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cboVID = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.lblVID = new Infragistics.Win.Misc.UltraLabel();
			this.dtpETD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.dtpETA = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblRecord = new System.Windows.Forms.Label();
			this.lblCount = new System.Windows.Forms.Label();
			this.gbButton.SuspendLayout();
			this.gbData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dbGrid)).BeginInit();
			this.gbSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboFind)).BeginInit();
			this.gbMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtVoyage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbVID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboVID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpETD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpETA)).BeginInit();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)); 
			this.lblHeader.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeader.ForeColor = System.Drawing.Color.White;
			this.lblHeader.Location = new System.Drawing.Point(0, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(792, 32);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "Ship Call No. Maintenance";
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbButton
			// 
			this.gbButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.gbButton.Controls.Add(this.btnRefresh);
			this.gbButton.Controls.Add(this.btnDownWs);
			this.gbButton.Controls.Add(this.btnExit);
			this.gbButton.Controls.Add(this.btnPrint);
			this.gbButton.Controls.Add(this.btnCancel);
			this.gbButton.Controls.Add(this.btnSave);
			this.gbButton.Controls.Add(this.btnDel);
			this.gbButton.Controls.Add(this.btnEdit);
			this.gbButton.Controls.Add(this.btnNew);
			this.gbButton.Location = new System.Drawing.Point(703, 34);
			this.gbButton.Name = "gbButton";
			this.gbButton.Size = new System.Drawing.Size(73, 403);
			this.gbButton.TabIndex = 0;
			this.gbButton.TabStop = false;
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefresh.Location = new System.Drawing.Point(12, 236);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(48, 33);
			this.btnRefresh.TabIndex = 6;
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnDownWs
			// 
			this.btnDownWs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDownWs.Location = new System.Drawing.Point(12, 360);
			this.btnDownWs.Name = "btnDownWs";
			this.btnDownWs.Size = new System.Drawing.Size(48, 33);
			this.btnDownWs.TabIndex = 9;
			this.btnDownWs.Click += new System.EventHandler(this.btnDownWs_Click);
			// 
			// btnExit
			// 
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(12, 319);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(48, 33);
			this.btnExit.TabIndex = 8;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Location = new System.Drawing.Point(12, 278);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(48, 33);
			this.btnPrint.TabIndex = 7;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(12, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(48, 33);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Location = new System.Drawing.Point(12, 148);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(48, 33);
			this.btnSave.TabIndex = 4;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDel
			// 
			this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDel.Location = new System.Drawing.Point(12, 104);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(48, 33);
			this.btnDel.TabIndex = 3;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEdit.Location = new System.Drawing.Point(12, 60);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(48, 33);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnNew
			// 
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNew.Location = new System.Drawing.Point(12, 16);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(48, 33);
			this.btnNew.TabIndex = 1;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// gbData
			// 
			this.gbData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right))); 
			this.gbData.Controls.Add(this.dbGrid);
			this.gbData.Controls.Add(this.gbSearch);
			this.gbData.Location = new System.Drawing.Point(8, 148);
			this.gbData.Name = "gbData";
			this.gbData.Size = new System.Drawing.Size(677, 362);
			this.gbData.TabIndex = 0;
			this.gbData.TabStop = false;
			// 
			// dbGrid
			// 
			this.dbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right))); 
			appearance16.BackColor = System.Drawing.Color.White;
			appearance16.ForeColor = System.Drawing.Color.Navy;
			this.dbGrid.DisplayLayout.Appearance = appearance16;
			this.dbGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance17.BackColor = System.Drawing.Color.Gainsboro;
			appearance17.FontData.BoldAsString = "True";
			appearance17.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(64)));
			this.dbGrid.DisplayLayout.CaptionAppearance = appearance17;
			this.dbGrid.DisplayLayout.GroupByBox.Prompt = " ";
			this.dbGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dbGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dbGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.dbGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.dbGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.dbGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance18.BackColor = System.Drawing.Color.Gainsboro;
			appearance18.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(64)));
			this.dbGrid.DisplayLayout.Override.HeaderAppearance = appearance18;
			this.dbGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			appearance19.BackColor = System.Drawing.Color.LightGreen;
			this.dbGrid.DisplayLayout.Override.RowAlternateAppearance = appearance19;
			appearance20.BackColor = System.Drawing.Color.White;
			this.dbGrid.DisplayLayout.Override.RowAppearance = appearance20;
			this.dbGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			appearance21.BackColor = System.Drawing.Color.Ivory;
			this.dbGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance21;
			this.dbGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.dbGrid.Location = new System.Drawing.Point(9, 76);
			this.dbGrid.Name = "dbGrid";
			this.dbGrid.Size = new System.Drawing.Size(659, 276);
			this.dbGrid.TabIndex = 0;
			this.dbGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dbGrid_AfterSelectedChanged);
			this.dbGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dbGrid_InitializeLayout);
			// 
			// gbSearch
			// 
			this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)); 
			this.gbSearch.Controls.Add(this.txtFind);
			this.gbSearch.Controls.Add(this.cboFind);
			this.gbSearch.Controls.Add(this.btnFind);
			this.gbSearch.Location = new System.Drawing.Point(8, 13);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(661, 56);
			this.gbSearch.TabIndex = 0;
			this.gbSearch.TabStop = false;
			this.gbSearch.Text = "Filter By";
			// 
			// txtFind
			// 
			this.txtFind.AutoSize = true;
			this.txtFind.Location = new System.Drawing.Point(156, 20);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(236, 21);
			this.txtFind.TabIndex = 0;
			// 
			// cboFind
			// 
			this.cboFind.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cboFind.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.cboFind.DisplayMember = "";
			this.cboFind.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cboFind.Location = new System.Drawing.Point(8, 20);
			this.cboFind.MaxLength = 10;
			this.cboFind.Name = "cboFind";
			this.cboFind.Size = new System.Drawing.Size(142, 21);
			this.cboFind.TabIndex = 0;
			this.cboFind.ValueMember = "";
			this.cboFind.TextChanged += new System.EventHandler(this.cboFind_TextChanged);
			this.cboFind.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cboFind_InitializeLayout);
			// 
			// btnFind
			// 
			this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFind.Location = new System.Drawing.Point(404, 16);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(64, 32);
			this.btnFind.TabIndex = 10;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// gbMain
			// 
			this.gbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)); 
			this.gbMain.Controls.Add(this.txtVoyage);
			this.gbMain.Controls.Add(this.label2);
			this.gbMain.Controls.Add(this.pbVID);
			this.gbMain.Controls.Add(this.lblMode);
			this.gbMain.Controls.Add(this.txtCode);
			this.gbMain.Controls.Add(this.cboVID);
			this.gbMain.Controls.Add(this.lblVID);
			this.gbMain.Controls.Add(this.dtpETD);
			this.gbMain.Controls.Add(this.dtpETA);
			this.gbMain.Controls.Add(this.label5);
			this.gbMain.Controls.Add(this.label4);
			this.gbMain.Controls.Add(this.label3);
			this.gbMain.Controls.Add(this.label1);
			this.gbMain.Location = new System.Drawing.Point(8, 39);
			this.gbMain.Name = "gbMain";
			this.gbMain.Size = new System.Drawing.Size(677, 102);
			this.gbMain.TabIndex = 0;
			this.gbMain.TabStop = false;
			// 
			// txtVoyage
			// 
			this.txtVoyage.AutoSize = true;
			this.txtVoyage.Location = new System.Drawing.Point(328, 14);
			this.txtVoyage.MaxLength = 35;
			this.txtVoyage.Name = "txtVoyage";
			this.txtVoyage.Size = new System.Drawing.Size(114, 21);
			this.txtVoyage.TabIndex = 35;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(249, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 16);
			this.label2.TabIndex = 34;
			this.label2.Text = "Voyage No";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbVID
			// 
			this.pbVID.BackColor = System.Drawing.Color.Gainsboro;
			this.pbVID.Image = ((System.Drawing.Image)(resources.GetObject("pbVID.Image")));
			this.pbVID.Location = new System.Drawing.Point(182, 41);
			this.pbVID.Name = "pbVID";
			this.pbVID.Size = new System.Drawing.Size(20, 20);
			this.pbVID.TabIndex = 33;
			this.pbVID.TabStop = false;
			this.pbVID.Click += new System.EventHandler(this.pbVID_Click);
			// 
			// lblMode
			// 
			this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)); 
			this.lblMode.BackColor = System.Drawing.Color.Gray;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMode.Location = new System.Drawing.Point(547, 10);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(122, 20);
			this.lblMode.TabIndex = 0;
			// 
			// txtCode
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.txtCode.Appearance = appearance1;
			this.txtCode.AutoSize = true;
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Location = new System.Drawing.Point(86, 14);
			this.txtCode.MaxLength = 35;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(116, 21);
			this.txtCode.TabIndex = 1;
			// 
			// cboVID
			// 
			this.cboVID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cboVID.DisplayMember = "";
			this.cboVID.Location = new System.Drawing.Point(86, 41);
			this.cboVID.MaxLength = 9;
			this.cboVID.Name = "cboVID";
			this.cboVID.Size = new System.Drawing.Size(92, 21);
			this.cboVID.TabIndex = 2;
			this.cboVID.ValueMember = "";
			this.cboVID.TextChanged += new System.EventHandler(this.cboVID_TextChanged);
			this.cboVID.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cboVID_InitializeLayout);
			// 
			// lblVID
			// 
			this.lblVID.Location = new System.Drawing.Point(208, 41);
			this.lblVID.Name = "lblVID";
			this.lblVID.Size = new System.Drawing.Size(226, 20);
			this.lblVID.TabIndex = 0;
			// 
			// dtpETD
			// 
			this.dtpETD.FormatString = "dd/MM/yyyy";
			this.dtpETD.Location = new System.Drawing.Point(328, 67);
			this.dtpETD.MaskInput = "{date}";
			this.dtpETD.Name = "dtpETD";
			this.dtpETD.Size = new System.Drawing.Size(114, 21);
			this.dtpETD.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.dtpETD.TabIndex = 5;
			// 
			// dtpETA
			// 
			this.dtpETA.FormatString = "dd/MM/yyyy";
			this.dtpETA.Location = new System.Drawing.Point(86, 67);
			this.dtpETA.MaskInput = "";
			this.dtpETA.Name = "dtpETA";
			this.dtpETA.Size = new System.Drawing.Size(114, 21);
			this.dtpETA.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.dtpETA.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(256, 69);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "ETD";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(9, 41);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(82, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "Vessel ID";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(9, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(82, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "ETA";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Ship Call No";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(636, -1);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(156, 32);
			this.lblUser.TabIndex = 0;
			// 
			// lblRecord
			// 
			this.lblRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
			this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRecord.Location = new System.Drawing.Point(10, 513);
			this.lblRecord.Name = "lblRecord";
			this.lblRecord.Size = new System.Drawing.Size(85, 20);
			this.lblRecord.TabIndex = 0;
			this.lblRecord.Text = "Total Record :";
			// 
			// lblCount
			// 
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
			this.lblCount.BackColor = System.Drawing.Color.Gainsboro;
			this.lblCount.Location = new System.Drawing.Point(98, 513);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(40, 23);
			this.lblCount.TabIndex = 0;
			// 
			// frmSCN
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(792, 547);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.lblRecord);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.gbButton);
			this.Controls.Add(this.gbData);
			this.Controls.Add(this.gbMain);
			this.Controls.Add(this.lblHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmSCN";
			this.Text = "Ship Call No. Maintenance";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmSCN_Load);
			this.gbButton.ResumeLayout(false);
			this.gbData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dbGrid)).EndInit();
			this.gbSearch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboFind)).EndInit();
			this.gbMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtVoyage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbVID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboVID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpETD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpETA)).EndInit();
			this.ResumeLayout(false);

		}
		
		
		/// <summary>
		/// accessRight holds what the caller granted before showing the form.
		/// </summary>
		private void frmSCN_Load(object sender, System.EventArgs e)
		{
			// Starts in browse mode. The grid and the New, Edit, Delete and Exit buttons are
			// enabled, Save and Cancel are disabled, and the entry group is locked.
			EnableControlButton(true);
			EnableControl(false);
			lblUser.Text = user;
			sql.SetSCNSqlCommand();
			sql.DataBaseName = this.databasename;

			// The vessel table loads before the call grid is bound, because the grid's
			// InitializeLayout handler builds its value list from the VESSEL table.
			if(!sql.OpenVesselID())
			{
				MessageBox.Show(sql.GetErrorMsg);
			}
			else
			{
				this.cboVID.DataSource = sql.ds.Tables["VESSEL"];
				this.cboVID.DisplayMember = "VSL_ID";
				this.cboVID.ValueMember = "VSL_ID";
				this.cboVID.DataBind();
			}

			if(!sql.OpenSCN(""))
			{
				raMsgBox.GeneralError(sql.GetErrorMsg, "Open");
			}
			else
			{
					dtTable = new DataTable();
					dtTable.Columns.Add("FILTER BY");
					// Keying the table on its SCN column is what lets Save and BindDsData locate
					// existing rows with Rows.Find.
					sql.ds.Tables["SCN"].PrimaryKey= new DataColumn[1]{sql.ds.Tables["SCN"].Columns["SCN"]};

					this.dbGrid.DataSource = sql.ds.Tables["SCN"];
					this.dbGrid.DataBind();
					lblCount.Text = sql.ds.Tables["SCN"].Rows.Count.ToString().Trim();
				
					// Needs at least five columns in the SCN table. Each name becomes a filter
					// choice, and btnFind_Click uses the chosen name as the grid column key.
					for(int i=0;i<5;i++)
					{						
						DataRow drow = dtTable.NewRow();
							drow["FILTER BY"] = sql.ds.Tables["SCN"].Columns[i].ColumnName.ToString();
							dtTable.Rows.Add(drow);
					}
					this.cboFind.DataSource = dtTable;
					this.cboFind.DataBind();	
			}
		}

		#endregion

		#region Appearance & Layout

		/// <summary>
		/// Styles the form, group boxes, title labels and buttons through StandardUIMaster. Any
		/// exception is shown as a message, so the form still opens with its designer look.
		/// </summary>
		private void InitializeStandardLayout()
		{
			try
			{
				StandardUIMaster.SetFormProperties(this, true);

				Control[] cArr = { gbMain, gbSearch, gbData, gbButton };
				StandardUIMaster.SetGroupBoxBackground(ref cArr);

				//LABEL

				StandardUIMaster.SetLblTitle_N_LblUserProperties(ref lblHeader);
				StandardUIMaster.SetLblTitle_N_LblUserProperties(ref lblUser);

				//Button
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnNew, (int)Buttons.New);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnExit, (int)Buttons.Exit);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnDel, (int)Buttons.Delete);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnSave, (int)Buttons.Save);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnEdit, (int)CustomImageButton.Edit);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnCancel, (int)Buttons.Cancel);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnPrint, (int)Buttons.Print);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnRefresh, (int)CustomImageButton.Refresh);
				StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnDownWs, (int)btnLEnum.btnPortal);
				StandardUIMaster.SetHorizonBtn(ref btnFind, (int)HorizontalButtons.Get);

			}
			catch (Exception exc)
			{
				raMsgBox.GeneralError(exc.Source + "\n" + exc.Message, "InitializeStandardLayout");
			}
		}

		/// <summary>
		/// Enables one of two button sets. With true it enables browsing, and with false it enables
		/// only Save and Cancel, so the user must finish or abandon an entry.
		/// </summary>
		private void EnableControlButton(bool bEnable)
		{
			dbGrid.Enabled = bEnable;
			btnNew.Enabled = bEnable;
			btnEdit.Enabled = bEnable;
			btnDel.Enabled = bEnable;

			btnSave.Enabled = !bEnable;
			btnCancel.Enabled = !bEnable;
			btnExit.Enabled = bEnable;
		}

		/// <summary>
		/// Works opposite to EnableControlButton on the groups. The grid and filter area are
		/// enabled only while the entry fields are locked, and the reverse.
		/// </summary>
		private void EnableControl(bool bEnable)
		{
			gbData.Enabled = !bEnable;
			gbMain.Enabled = bEnable;
			lblMode.Visible = bEnable;

		}
		#endregion

		#region New, Edit, Delete, Save, Cancel, Print, Exit
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			if( accessRight.New == 0)
			{
				raMsgBox.GeneralError("Access Denied!","New Action" );
				return ;
			}

			// Clears the editors for a fresh key and unlocks txtCode, which Edit locks.
			lblMode.Visible = true;
			lblMode.Text = "NEW MODE";
			lAdd = true;
			lDel = false;
			EnableControlButton(false);
			EnableControl(true);
			InitRec();
			this.txtCode.Enabled = true;
			this.txtCode.Focus();

		}
	
		/// <summary>
		/// Resets the entry fields and the filter text, and sets the filter choice back to SCN.
		/// </summary>
		private void InitRec()
		{
			this.txtCode.Text = "";
			this.txtVoyage.Text = "";
			this.lblVID.Text ="";
			this.cboVID.Text="";
			this.cboFind.Text ="SCN";
			this.txtFind.Text="";
		}

		/// <summary>
		/// An edit or delete needs both a current row and a selection. After a grid refresh the
		/// active row can remain while no row is selected.
		/// </summary>
		private bool IsActiveRow()
		{
			if (dbGrid.ActiveRow == null)
				return false;

			if(dbGrid.Selected.Rows.Count  == 0)
				return false;

			return true;
		}
		

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if( accessRight.Edit == 0)
			{
				raMsgBox.GeneralError("Access Denied!","Edit Action" );
				return ;
			}

			lblMode.Visible = true;
			lblMode.Text = "EDIT MODE";
			if(!IsActiveRow())
			{
				raMsgBox.GeneralError("No record to edit.\nPlease select a record to edit.", "Edit Action");
				lblMode.Visible = false;
			}
			// A failed first check shows the error, and this second check then skips the rest.
			if (IsActiveRow())
			{
				LoadRec(dbGrid.ActiveRow);
				lAdd = false;
				lDel = false;

				EnableControlButton(false);
				EnableControl(true);
				// The key is locked while editing, because Save finds the row to change by the
				// txtCode text.
				this.txtCode.Enabled = false;
				this.cboVID.Focus();
			}

		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if( accessRight.Delete == 0)
			{
				raMsgBox.GeneralError("Access Denied!","Delete Action" );
				return ;
			}

			lblMode.Visible = true;
			lblMode.Text = "DELETE MODE";
			// The chosen row is loaded so it can be seen before the confirmation prompt. The row
			// is removed later, by Save.
			if( IsActiveRow())
			{
				lAdd = false;
				lDel = true;
				LoadRec(dbGrid.ActiveRow);
				// On Yes only Save and Cancel stay enabled and lDel stays set, so the delete
				// happens when Save is pressed. On No the form returns to browse mode.
				if (MessageBox.Show("Are you sure you want to delete the record?", "Delete Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes) 
				{
					InitRec();
					EnableControlButton(false);
					EnableControl(false);
					lblMode.Visible=false;
				}
				else
				{
					InitRec();
					EnableControlButton(true);
					EnableControl(false);
					lblMode.Visible=false;
				}
			}
			else
			{
				raMsgBox.GeneralError("No record to delete.\nPlease select a record to delete.", "Delete Action");
				lblMode.Visible = false;
			}
		}

		/// <summary>
		/// Counts matching keys in the database rather than in the loaded rows, and doubles single
		/// quotes first. For example, A'B is sent as 'A''B'. When the key exists, the field is
		/// cleared and refocused and true is returned.
		/// </summary>
		public bool CheckExist()
		{
			bool exist = false;
			int i = 0;

			sql.ExcuteScalarInt("select count(*) from  SCN  where SCN ='"+this.txtCode.Text.Trim().Replace("'", "''")+"'",ref i);
			if(i > 0)
			{
				MessageBox.Show("SCN is Code already exist!\n"+
						"Please enter a new Code.", "Information", 
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				this.txtCode.Text="";
				txtCode.Focus();
				exist=true;
			}
			
			return exist;
		}
		/// <summary>
		/// Save is allowed by the Edit right for new, changed and deleted rows alike. A new key is
		/// checked against the database first, and the form returns to browse mode only after Save
		/// has been called.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if( accessRight.Edit == 0)
			{
				raMsgBox.GeneralError("Access Denied!","Save Action" );
				return ;
			}

			lblMode.Visible = true;
			lblMode.Text = "SAVE MODE";
			if(lAdd)
			{
				if( !CheckExist())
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
				Save();
				InitRec();
				EnableControlButton(true);
				EnableControl(false);
				lblMode.Visible = false;
			}
		}
		
		/// <summary>
		/// Works on the bound SCN table. For a delete it removes the selected grid rows, and for a
		/// new row it builds one from the table schema. Otherwise it finds the existing row by key,
		/// copies the editors into it, and calls UpdateTable to send the pending changes.
		/// </summary>
		private bool Save()
		{
			bool rt = false;
			DataRow erow = null;

			_code = this.txtCode.Text.Trim();
		
			//if record is lDeleted
			if(lDel)
			{
				// DeleteSelectedRows with false skips the grid's own confirmation, since the user
				// already confirmed in btnDel_Click.
				dbGrid.DeleteSelectedRows(false);
				rt = sql.UpdateTable("SCN");

				//Record no longer exsit, so return back.
				Infragistics.Win.UltraWinGrid.UltraGridRow activeRow;
				if((activeRow = dbGrid.ActiveRow) != null)
				{
					raMsgBox.GeneralError("No record to delete.", "Save");
					return false;
				}
				
				//Save without any following action.
				if(activeRow == null)
				{
					//If deletion success
					if (rt == true)
					{
						lblCount.Text= sql.ds.Tables["SCN"].Rows.Count.ToString().Trim();
						raMsgBox.UpdateSuccessful();
						InitRec();
						lblMode.Visible = false;
					}
					//If deletion fail
					if(!rt)
					{
						raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
						lblCount.Text= sql.ds.Tables["SCN"].Rows.Count.ToString().Trim();
						lblMode.Visible = false;
					}
					lblCount.Text = sql.ds.Tables["SCN"].Rows.Count.ToString();
					lblMode.Visible = false;
					return rt;
				}
			}
			
			try
			{
				//if record is new
				if(lAdd)
				{
					// NewRow only creates a detached row with the table's columns. Nothing is in
					// the table until Rows.Add below.
					erow = sql.ds.Tables["SCN"].NewRow();
					if(_code.ToString() == "")
					{
						raMsgBox.GeneralError("Empty record is not allowed.\nPlease input new record.", "Save");
						EnableControl(false);
						InitRec();
					}
					erow["SCN"]=_code;
				}
				else // retrieve old record
				{
					// Uses the same trimmed text as _code, matched against the primary key set at
					// load.
					object[] objKey = new object[1]{this.txtCode.Text.Trim()};
					erow = sql.ds.Tables["SCN"].Rows.Find( objKey );
					if(erow == null)
					{
						raMsgBox.GeneralError("Cannot find record.", "Save");
						return rt;
					}
				}

				//copy record to the buffer
				erow["VESSEL NAME"] =this.cboVID.Text.Trim();
				erow["VOYAGE NO"] =this.txtVoyage.Text.Trim();
				// An editor with no valid date stores DBNull, so a blank ETA or ETD is saved as a
				// null, not as a default date.
				if(dtpETA.IsDateValid)
					erow["ETA"]=dtpETA.Value ;
				else
					erow["ETA"]=DBNull.Value;

				if(dtpETD.IsDateValid)
				{
					erow["ETD"]=dtpETD.Value;
				}
				else
				{
					erow["ETD"]=DBNull.Value;
				}

				if(lAdd)
				{
					//save only if code already entered
					if(_code.ToString() == "")
					{
						EnableControl(false);
					}
					else
					{
						// The row is attached only when a key was typed, so an empty key never
						// reaches the table.
						sql.ds.Tables["SCN"].Rows.Add(erow);
						lblCount.Text= sql.ds.Tables["SCN"].Rows.Count.ToString().Trim();
					}
				}

				if(sql.UpdateTable("SCN"))
				{
					//save only if code already entered
					if(_code.ToString() == "")
					{
						EnableControl(false);
					}
					else
					{
						raMsgBox.UpdateSuccessful();
						lblCount.Text= sql.ds.Tables["SCN"].Rows.Count.ToString().Trim();
						lblMode.Visible = false;
					}
				}

				if(!sql.UpdateTable("SCN"))
				{
					raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
					InitRec();
					lblCount.Text= sql.ds.Tables["SCN"].Rows.Count.ToString().Trim();
					lblMode.Visible = false;
				}
				rt = true;

			}
			catch(Exception se)
			{
				raMsgBox.GeneralError(se.Message+"\n"+se.StackTrace, "Save");
			}

			return rt;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			EnableControlButton(true);
			EnableControl(false);
			InitRec();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			PrintDataList();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion

		#region Find & Combo

		/// <summary>
		/// An empty choice only reapplies the current filters. ETA and ETD trigger a database
		/// query, and any other choice adds a filter on the already loaded rows.
		/// </summary>
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			if(cboFind.Text.Equals(""))
			{
				this.dbGrid.DisplayLayout.RefreshFilters();
				return;
			}

			//Search by " Start Date ".
			string fromStartDate = "";
			string toStartDate = "";
			string selectStartQueryDate = "";
			string startDateString = "";
			
			// The typed date is parsed once and formatted twice, with the same day at times
			// 00:00:00 and 23:59:59, so the query covers that whole day.
			startDateString = this.txtFind.Text + " 00:00:00 AM";
			fromStartDate = InfraCellValueUtil.ToDate(startDateString).ToString("dd/MM/yyyy 00:00:00");
			toStartDate = InfraCellValueUtil.ToDate(startDateString).ToString("dd/MM/yyyy 23:59:59");
			
			// Old column filters are cleared first, so each Find replaces the previous filter
			// instead of adding to it.
			this.dbGrid.Rows.ColumnFilters.ClearAllFilters();
			// ETA and ETD are queried from the database through OpenSCN and rebind the
			// grid; every other choice filters the rows already loaded in the grid.
			if(cboFind.Text.Equals("ETA"))
			{
				selectStartQueryDate += "WHERE ETADate >= '" + fromStartDate + "'  and " + "ETADate<='" + toStartDate + "'";			
				RetrieveData(selectStartQueryDate);
			}
			else if(cboFind.Text.Equals("ETD"))
			{
				selectStartQueryDate += "WHERE ETDDate >='" + fromStartDate + "'  and " + "ETDDate<='" + toStartDate + "'";
				RetrieveData(selectStartQueryDate);
			}
			else
			{
				// Match treats the typed text as a regular expression tested against the cell
				// text. For example, AB keeps any value containing AB.
				this.dbGrid.Rows.ColumnFilters[this.cboFind.Text].FilterConditions.Add(
					Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Match, this.txtFind.Text);
				
				this.dbGrid.DisplayLayout.RefreshFilters();
			}
		}

		/// <summary>
		/// Reloads the SCN table with the given WHERE clause and rebinds the grid. If the query
		/// fails, the message is shown and the current binding is kept.
		/// </summary>
		private void RetrieveData(string filter)
		{
			if(!this.sql.OpenSCN(filter))
			{
				MessageBox.Show(this.sql.GetErrorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.dbGrid.DataSource = this.sql.ds.Tables["SCN"];
			this.dbGrid.DataBind();
		}

		/// <summary>
		/// Runs on each DataBind of the grid. It copies the shared layout first, then sets the
		/// visibility, captions, date format and widths of the known columns.
		/// </summary>
		private void dbGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			this.dbGrid.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraGridLayout());
			e.Layout.AutoFitColumns = true;			
			e.Layout.Bands[0].Columns["SCN"].Hidden = false;
			
			e.Layout.Bands[0].Columns["VESSEL NAME"].Hidden = false;
			e.Layout.Bands[0].Columns["VOYAGE NO"].Hidden = false;
			
			e.Layout.Bands[0].Columns["ETA"].Hidden = false;
			e.Layout.Bands[0].Columns["ETD"].Hidden = false;
			
			e.Layout.Bands[0].Columns["SCN"].Header.Caption = "SCN";
			e.Layout.Bands[0].Columns["VESSEL NAME"].Header.Caption = "Vessel Name";
			e.Layout.Bands[0].Columns["VOYAGE NO"].Header.Caption = "Voyage No";
			
			e.Layout.Bands[0].Columns["ETA"].Header.Caption = "ETA";
			e.Layout.Bands[0].Columns["ETD"].Header.Caption = "ETD";
			
			e.Layout.Bands[0].Columns["ETA"].Format = "dd/MM/yyyy";
			e.Layout.Bands[0].Columns["ETD"].Format = "dd/MM/yyyy";
			
			
			// With AutoFitColumns on, these widths act as proportions of the grid width, so the
			// vessel name column gets twice the share of each other column.
			e.Layout.Bands[0].Columns["SCN"].Width = 15;
			e.Layout.Bands[0].Columns["VESSEL NAME"].Width = 30;
			e.Layout.Bands[0].Columns["VOYAGE NO"].Width = 15;
			
			e.Layout.Bands[0].Columns["ETA"].Width = 15;
			e.Layout.Bands[0].Columns["ETD"].Width = 15;
			


			// Starts at index 1, so every column except the first can't be activated. The grid
			// allows updates, so this is what keeps the other cells read-only.
			for(int i=1; i<this.dbGrid.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				this.dbGrid.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			}

			// Each VESSEL row adds one item, with its first field as the stored value and its
			// second field as the text shown. This list is attached to band column index 1.
			Infragistics.Win.ValueList valVessel = new Infragistics.Win.ValueList();

			DataRow[] dr = this.sql.ds.Tables["VESSEL"].Select();
			for(int i = 0; i < dr.Length; i++)
			{
				valVessel.ValueListItems.Add( dr[i][0].ToString(), dr[i][1].ToString());
			}

			e.Layout.Bands[0].Columns[1].ValueList = valVessel;

		}

		/// <summary>
		/// Keeps the editors in step with the grid, so Edit and Delete show the row that was just
		/// picked.
		/// </summary>
		private  void dbGrid_AfterSelectedChanged(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			if(dbGrid.ActiveRow == null)
				return;
			LoadRec(dbGrid.ActiveRow);
		}

		/// <summary>
		/// Rows that have child rows are skipped, so only data rows fill the editors. Each cell is
		/// written as its string form, so a null cell gives empty text.
		/// </summary>
		private void LoadRec( Infragistics.Win.UltraWinGrid.UltraGridRow uRow)
		{
			
			if( uRow.HasChild() )
				return ;

			
			
			this.txtCode.Text= uRow.Cells["SCN"].Value.ToString();
			this.txtVoyage.Text = uRow.Cells["VOYAGE NO"].Value.ToString();
			this.cboVID.Text = uRow.Cells["VESSEL NAME"].Value.ToString();
			// Clears the description only for an empty vessel. Otherwise the combo's TextChanged
			// handler fills it.
			if(this.cboVID.Text.Equals(""))
				this.lblVID.Text = "";
			this.dtpETA.Text=uRow.Cells["ETA"].Value.ToString();
			this.dtpETD.Text=uRow.Cells["ETD"].Value.ToString();
		}
	   
		#endregion

		#region Lookup

		/// <summary>
		/// Shows a modal list of the vessel table. After it closes, bSelect tells whether a pick
		/// was made, and the first two selected values go to the combo and the label.
		/// </summary>
		private void pbVID_Click(object sender, System.EventArgs e)
		{
			dtTable = sql.ds.Tables["VESSEL"];
		
			frmLookup.FillList
				(
				"Lookup",
				dtTable,
				"", 
				"VSL_ID,VSL_DESC",
				"Code,Description",
				"90,250",
				","
				);
		
			frmLookup.ShowDialog();
			if (frmLookup .bSelect == true)
			{
				this.cboVID.Text = frmLookup.sSelected[0].ToString();
				this.lblVID.Text = frmLookup.sSelected[1].ToString();
			}
		}

		/// <summary>
		/// The shared helper runs first. When the typed text matches a combo row, the label then
		/// takes that row's VSL_DESC.
		/// </summary>
		private void cboVID_TextChanged(object sender, EventArgs e)
		{
			InfraCellValueUtil.UltraComboBox_ValidatedUltraLabel(this.cboVID, this.lblVID, "VSL_DESC");
			if(this.cboVID.ActiveRow!=null)
			{
				this.lblVID.Text=this.cboVID.ActiveRow.Cells["VSL_DESC"].Value.ToString();
			}
		}
		#endregion

		/// <summary>
		/// Requires the Print right, then prints the grid with the form title as the document
		/// header.
		/// </summary>
		private void PrintDataList()
		{
			if( accessRight.Print == 0)
			{
				raMsgBox.GeneralError("Access Denied!","Print Action" );
				return ;
			}

			try
			{
				Util.PrintDocHeader = lblHeader.Text;
				Util.InitialiseGridPrinting(ref dbGrid, true);
			}
			catch (Exception exc)
			{
				raMsgBox.GeneralError(exc.Source + "\n" + exc.Message, "PrintDataList");
			}
		}



		/// <summary>
		/// Runs when the vessel combo is bound at load. It expects the VSL_ID and VSL_DESC columns
		/// from the VESSEL table.
		/// </summary>
		private void cboVID_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			this.cboVID.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["VSL_ID"].Header.Caption = "ID";
			e.Layout.Bands[0].Columns["VSL_DESC"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["VSL_ID"].Width = 80;
			e.Layout.Bands[0].Columns["VSL_DESC"].Width = 200;
		}

		/// <summary>
		/// Drops all column filters and reloads every call with an empty WHERE clause, then clears
		/// the editors.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			this.dbGrid.Rows.ColumnFilters.ClearAllFilters();
			if(!this.sql.OpenSCN(""))
			{
				raMsgBox.GeneralError(sql.GetErrorMsg, "Open Ship Call No.");
			}
			
			this.dbGrid.DataSource = this.sql.ds.Tables["SCN"];
			this.dbGrid.DataBind();
			this.dbGrid.DisplayLayout.RefreshFilters();
			this.InitRec();



		}

		private void cboFind_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Defaults the filter choice to SCN whenever the combo's layout is initialized, which
		/// matches the value InitRec sets.
		/// </summary>
		private void cboFind_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			this.cboFind.Text="SCN";
			this.cboFind.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.AutoFitColumns = true;

		}

		/// <summary>
		/// Reads the last update time through sql's connection and shows it. It then starts the
		/// portal request without waiting, so the form stays responsive until OnCallBack fires.
		/// </summary>
		private void btnDownWs_Click(object sender, EventArgs e)
		{
			SolvoRio.StdRefTableWS.DBHelper.SqlGetLastUpdateTime dbObj = new SolvoRio.StdRefTableWS.DBHelper.SqlGetLastUpdateTime();
			dbObj.SetConnection= this.sql.GetConnection;
			//call this function to get last update time
			DateTime lastUpdDt = dbObj.GetLastUpdateSCN();
			raMsgBox.GeneralInformation(lastUpdDt.ToString("yyyy-MM-dd HH:mm:ss") ,"          Last Updated");

			string update_by ="";

			SolvoRio.StdRefTableWS.DBHelper.CallbackObj args = new SolvoRio.StdRefTableWS.DBHelper.CallbackObj();
			// BindDsData travels inside the callback state so OnCallBack can hand the result back
			// to the UI thread.
			args.closeDeg = new SolvoRio.StdRefTableWS.DBHelper.CloseWaitFrmDelegate(BindDsData);
			// The portal is asked only for rows changed since the last update time, in the same
			// 24 hour form shown to the user.
			this.ws.BeginGetSCNTable("SCN",lastUpdDt.ToString("yyyy-MM-dd HH:mm:ss"),update_by,new AsyncCallback(OnCallBack),args);
		}

		/// <summary>
		/// Runs on the thread completing the web service call, not the UI thread; binding is handed
		/// to BindDsData on the UI thread through the delegate in the callback state.
		/// </summary>
		private void OnCallBack(IAsyncResult ar)
		{
			SolvoRio.StdRefTableWS.DBHelper.CallbackObj args = (SolvoRio.StdRefTableWS.DBHelper.CallbackObj)ar.AsyncState;
			try
			{
				args.ds = this.ws.EndGetSCNTable(ar, out args.ErrMsg);
			}
			catch(Exception ex)
			{
				args.ErrMsg = ex.Message;
			}
			finally
			{
				// The error text and the data set are checked separately, so an error message and
				// a merge can both happen for one reply. Invoke makes the worker thread wait until
				// the message box is closed.
				if(!String.IsNullOrEmpty(args.ErrMsg))
					this.Invoke(new MethodInvoker(delegate { MessageBox.Show(args.ErrMsg); }));
				if(args.ds != null)
					this.BeginInvoke(args.closeDeg, args.ds);
			}
		}

		#region CallBack Func
		/// <summary>
		/// Upserts each portal row by its SCN key. Existing rows are changed in place, and missing
		/// ones are created, filled and added. Everything is then pushed in one UpdateTable call.
		/// For example, 3 received rows with 2 already present give 2 updates and 1 insert.
		/// </summary>
		private void BindDsData(DataSet ds)
		{
			// The count covers every received row, whether it turns out new or already present.
			raMsgBox.GeneralInformation("Num of data updated : " + ds.Tables[0].Rows.Count.ToString() ,"          Update with Portal");
			object[] objKey = new object[1];
			bool bAdd = false;
			for(int i=0; i<ds.Tables[0].Rows.Count; i++)
			{				
				DataRow drow=null;
				objKey[0] = ds.Tables[0].Rows[i]["SCN"].ToString();
				drow = this.sql.ds.Tables["SCN"].Rows.Find( objKey );
				if( drow == null )
				{
					drow = this.sql.ds.Tables["SCN"].NewRow();
					drow["SCN"]=ds.Tables[0].Rows[i]["SCN"];
					bAdd = true;
				}
				else
				{
					bAdd =false;
				}


				// Portal columns VESSELID, VOYAGE, ETADate and ETDDate map onto the local VESSEL
				// NAME, VOYAGE NO, ETA and ETD columns.
				drow["VESSEL NAME"] = ds.Tables[0].Rows[i]["VESSELID"];
				drow["VOYAGE NO"] = ds.Tables[0].Rows[i]["VOYAGE"];
				drow["ETA"] = ds.Tables[0].Rows[i]["ETADate"];
				drow["ETD"] = ds.Tables[0].Rows[i]["ETDDate"];


				// A new row is added only after all its fields are set, so the table never holds a
				// half-filled row.
				if(bAdd)
					this.sql.ds.Tables["SCN"].Rows.Add(drow);


			}
			if(!sql.UpdateTable("SCN"))
			{
				raMsgBox.GeneralInformation(sql.GetErrorMsg,"          Update With Portal" );
			}
			else
				raMsgBox.GeneralInformation("Table successfully updated.","          Update with Portal");
		}
		#endregion
	}
}
