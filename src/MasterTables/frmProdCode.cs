using System;
using System.Drawing;
using System.ComponentModel;
using ra.StandardUI;
using SolvoRio.StdRef.RAStandardUI;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SolvoRio.StdLib.DBHelper;
using SolvoRio.StdLib.StdMethod;
using Infragistics.Win;
using System.Data;
using SolvoRio.StdLib.AccessRight;

namespace SolvoRio.StdLib.MasterTables
{
	public class frmProdCode : System.Windows.Forms.Form
	{
        internal DataTable dtTable;
		#region NonDesignerControls

		internal bool lAdd = false;
		internal bool lDel = false;
		internal string _code = "";

		private SolvoRio.StdRef.InterUtility.InterUtil Util	= new SolvoRio.StdRef.InterUtility.InterUtil();
		private SolvoRio.StdRef.InterUtility.frmLookup	frmLookup		= new SolvoRio.StdRef.InterUtility.frmLookup();	// look up form


        public ProductCodeDBCls sql = new ProductCodeDBCls();
        public AccessRights accessRight = new AccessRights();
        public SolvoRio.WebServices.StdDownloadWS.DownStRefTb ws = new SolvoRio.WebServices.StdDownloadWS.DownStRefTb();
        // main user
        public string user = "";

		internal DataView dView		= new DataView();
		internal string	databasename = "";

		private System.ComponentModel.Container components = null;

		#endregion

        public frmProdCode()
		{
			InitializeComponent();
			InitializeStandardLayout();
		}

		#region"Set Databasename"
		public string SetDataBaseName
		{
			set
			{
				databasename = value;
			}
		}	
		#endregion		

		#region Dispose Some existing Connection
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
				frmLookup.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Controls Declaration
		private System.Windows.Forms.GroupBox gbButton;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnDownWs;
		private System.Windows.Forms.GroupBox gbData;
		private System.Windows.Forms.GroupBox gbSearch;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Label lblUser;
		private Infragistics.Win.UltraWinGrid.UltraGrid dbGrid;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboFind;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFind;
		private System.Windows.Forms.Label lblRecord;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label lblMode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDesc2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDesc;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox gbInfo2;
		private Infragistics.Win.Misc.UltraLabel lblExpSpecDutyU;
		private Infragistics.Win.Misc.UltraLabel lblExpSpecDuty;
		private Infragistics.Win.Misc.UltraLabel lblExpDuty;
		private System.Windows.Forms.CheckBox chbExpPermit;
		private System.Windows.Forms.CheckBox chbExpGazet;
		private System.Windows.Forms.CheckBox chbExpWC;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox gbInfo1;
		private Infragistics.Win.Misc.UltraLabel lblImpSSTaxU;
		private Infragistics.Win.Misc.UltraLabel lblImpSSTax;
		private Infragistics.Win.Misc.UltraLabel lblImpSTax;
		private Infragistics.Win.Misc.UltraLabel lblImpSpecDutyU;
		private Infragistics.Win.Misc.UltraLabel lblImpSpecDuty;
		private Infragistics.Win.Misc.UltraLabel lblImpDuty;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblSalesTax;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox gbMain;
		private Infragistics.Win.Misc.UltraLabel lblTariffCode;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucboTariffCode;
		private System.Windows.Forms.PictureBox pbLookTariffCode;
		private System.Windows.Forms.Label lblTariffCodeName;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox gbMain2;
		private Infragistics.Win.Misc.UltraLabel lblSubCode;
		private Infragistics.Win.Misc.UltraLabel lblAHTNCode;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucboSubCode;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucboAHTNCode;
		private System.Windows.Forms.PictureBox pbLookSubCode;
		private System.Windows.Forms.Label lblSubCodeName;
		private System.Windows.Forms.PictureBox pbLookAHTNCode;
		private System.Windows.Forms.Label lblAHTNCodeName;
		private System.Windows.Forms.GroupBox gbInfo4;
		private Infragistics.Win.Misc.UltraLabel lblExpSpecDutyU2;
		private Infragistics.Win.Misc.UltraLabel lblExpSpecDuty2;
		private Infragistics.Win.Misc.UltraLabel lblExpDuty2;
		private System.Windows.Forms.CheckBox chbExpPermit2;
		private System.Windows.Forms.CheckBox chbExpGazet2;
		private System.Windows.Forms.CheckBox chbExpWC2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox gbInfo3;
		private Infragistics.Win.Misc.UltraLabel lblImpSSTaxU2;
		private Infragistics.Win.Misc.UltraLabel lblImpSSTax2;
		private Infragistics.Win.Misc.UltraLabel lblImpSTax2;
		private Infragistics.Win.Misc.UltraLabel lblImpSpecDutyU2;
		private Infragistics.Win.Misc.UltraLabel lblImpSpecDuty2;
		private Infragistics.Win.Misc.UltraLabel lblImpDuty2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtType;

		#endregion

		#region oprCode
		/// <summary>
		/// Caution: DO NOT EDIT!!
		/// - The contents of this method is always regenerated by the 
		/// Windows Form Designer. Modifying this code will allow you to
		/// incur unrecoverable errors.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProdCode));
            this.lblHeader = new System.Windows.Forms.Label();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.dbGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.txtFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboFind = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnFind = new System.Windows.Forms.Button();
            this.gbButton = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDownWs = new System.Windows.Forms.Button();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblRecord = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.txtDesc2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbInfo2 = new System.Windows.Forms.GroupBox();
            this.lblExpSpecDutyU = new Infragistics.Win.Misc.UltraLabel();
            this.lblExpSpecDuty = new Infragistics.Win.Misc.UltraLabel();
            this.lblExpDuty = new Infragistics.Win.Misc.UltraLabel();
            this.chbExpPermit = new System.Windows.Forms.CheckBox();
            this.chbExpGazet = new System.Windows.Forms.CheckBox();
            this.chbExpWC = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.gbInfo1 = new System.Windows.Forms.GroupBox();
            this.lblImpSSTaxU = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpSSTax = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpSTax = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpSpecDutyU = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpSpecDuty = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpDuty = new Infragistics.Win.Misc.UltraLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblSalesTax = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.txtType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTariffCode = new Infragistics.Win.Misc.UltraLabel();
            this.ucboTariffCode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.pbLookTariffCode = new System.Windows.Forms.PictureBox();
            this.lblTariffCodeName = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbInfo4 = new System.Windows.Forms.GroupBox();
            this.lblExpSpecDutyU2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblExpSpecDuty2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblExpDuty2 = new Infragistics.Win.Misc.UltraLabel();
            this.chbExpPermit2 = new System.Windows.Forms.CheckBox();
            this.chbExpGazet2 = new System.Windows.Forms.CheckBox();
            this.chbExpWC2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gbInfo3 = new System.Windows.Forms.GroupBox();
            this.lblImpSSTaxU2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpSSTax2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpSTax2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpSpecDutyU2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpSpecDuty2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblImpDuty2 = new Infragistics.Win.Misc.UltraLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gbMain2 = new System.Windows.Forms.GroupBox();
            this.lblSubCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblAHTNCode = new Infragistics.Win.Misc.UltraLabel();
            this.ucboSubCode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ucboAHTNCode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.pbLookSubCode = new System.Windows.Forms.PictureBox();
            this.lblSubCodeName = new System.Windows.Forms.Label();
            this.pbLookAHTNCode = new System.Windows.Forms.PictureBox();
            this.lblAHTNCodeName = new System.Windows.Forms.Label();
            this.gbData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).BeginInit();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFind)).BeginInit();
            this.gbButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbInfo2.SuspendLayout();
            this.gbInfo1.SuspendLayout();
            this.gbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboTariffCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLookTariffCode)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.gbInfo4.SuspendLayout();
            this.gbInfo3.SuspendLayout();
            this.gbMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucboSubCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboAHTNCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLookSubCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLookAHTNCode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.Location = new System.Drawing.Point(-1, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(790, 32);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Product Code Maintenance";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbData
            // 
            this.gbData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbData.Controls.Add(this.dbGrid);
            this.gbData.Controls.Add(this.gbSearch);
            this.gbData.Location = new System.Drawing.Point(10, 36);
            this.gbData.Name = "gbData";
            this.gbData.Size = new System.Drawing.Size(291, 474);
            this.gbData.TabIndex = 0;
            this.gbData.TabStop = false;
            // 
            // dbGrid
            // 
            this.dbGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Navy;
            this.dbGrid.DisplayLayout.Appearance = appearance1;
            this.dbGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.BackColor = System.Drawing.Color.Gainsboro;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.CaptionAppearance = appearance2;
            this.dbGrid.DisplayLayout.GroupByBox.Prompt = " ";
            this.dbGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dbGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dbGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dbGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.dbGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.dbGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dbGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance4.BackColor = System.Drawing.Color.LightGreen;
            this.dbGrid.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.White;
            this.dbGrid.DisplayLayout.Override.RowAppearance = appearance5;
            this.dbGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance6.BackColor = System.Drawing.Color.Ivory;
            this.dbGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance6;
            this.dbGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dbGrid.Location = new System.Drawing.Point(10, 73);
            this.dbGrid.Name = "dbGrid";
            this.dbGrid.Size = new System.Drawing.Size(273, 393);
            this.dbGrid.TabIndex = 0;
            this.dbGrid.Click += new System.EventHandler(this.dbGrid_Click);
            this.dbGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dbGrid_AfterSelectedChanged);
            this.dbGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dbGrid_InitializeLayout);
            // 
            // gbSearch
            // 
            this.gbSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbSearch.Controls.Add(this.txtFind);
            this.gbSearch.Controls.Add(this.cboFind);
            this.gbSearch.Controls.Add(this.btnFind);
            this.gbSearch.Location = new System.Drawing.Point(8, 11);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(275, 55);
            this.gbSearch.TabIndex = 0;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Filter By";
            // 
            // txtFind
            // 
            this.txtFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtFind.AutoSize = true;
            this.txtFind.Location = new System.Drawing.Point(140, 21);
            this.txtFind.MaxLength = 50;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(40, 21);
            this.txtFind.TabIndex = 0;
            // 
            // cboFind
            // 
            this.cboFind.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFind.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cboFind.DisplayMember = "";
            this.cboFind.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboFind.Location = new System.Drawing.Point(10, 21);
            this.cboFind.Name = "cboFind";
            this.cboFind.Size = new System.Drawing.Size(126, 21);
            this.cboFind.TabIndex = 0;
            this.cboFind.ValueMember = "";
            this.cboFind.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cboFind_InitializeLayout);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnFind.Location = new System.Drawing.Point(186, 17);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(64, 32);
            this.btnFind.TabIndex = 8;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // gbButton
            // 
            this.gbButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.gbButton.Controls.Add(this.btnRefresh);
            this.gbButton.Controls.Add(this.btnExit);
            this.gbButton.Controls.Add(this.btnPrint);
            this.gbButton.Controls.Add(this.btnCancel);
            this.gbButton.Controls.Add(this.btnSave);
            this.gbButton.Controls.Add(this.btnDel);
            this.gbButton.Controls.Add(this.btnEdit);
            this.gbButton.Controls.Add(this.btnNew);
            this.gbButton.Controls.Add(this.btnDownWs);
            this.gbButton.Location = new System.Drawing.Point(707, 34);
            this.gbButton.Name = "gbButton";
            this.gbButton.Size = new System.Drawing.Size(80, 414);
            this.gbButton.TabIndex = 0;
            this.gbButton.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(16, 236);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(48, 33);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(16, 322);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 33);
            this.btnExit.TabIndex = 7;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(16, 279);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(48, 33);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(16, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 33);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "";
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(16, 148);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(48, 33);
            this.btnSave.TabIndex = 4;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Location = new System.Drawing.Point(16, 104);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(48, 33);
            this.btnDel.TabIndex = 3;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Location = new System.Drawing.Point(16, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(48, 33);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(16, 16);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(48, 33);
            this.btnNew.TabIndex = 1;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDownWs
            // 
            this.btnDownWs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownWs.Location = new System.Drawing.Point(16, 365);
            this.btnDownWs.Name = "btnDownWs";
            this.btnDownWs.Size = new System.Drawing.Size(48, 33);
            this.btnDownWs.TabIndex = 10;
            this.btnDownWs.Click += new System.EventHandler(this.btnDownWs_Click);
            // 
            // lblUser
            // 
            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(632, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(156, 28);
            this.lblUser.TabIndex = 0;
            // 
            // lblRecord
            // 
            this.lblRecord.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecord.Location = new System.Drawing.Point(10, 514);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(90, 16);
            this.lblRecord.TabIndex = 0;
            this.lblRecord.Text = "Total Record :";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblCount.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCount.Location = new System.Drawing.Point(97, 514);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(36, 16);
            this.lblCount.TabIndex = 0;
            // 
            // lblMode
            // 
            this.lblMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMode.BackColor = System.Drawing.Color.Gray;
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(576, 40);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(122, 20);
            this.lblMode.TabIndex = 6;
            // 
            // txtDesc2
            // 
            this.txtDesc2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtDesc2.AutoSize = true;
            this.txtDesc2.Location = new System.Drawing.Point(407, 108);
            this.txtDesc2.MaxLength = 70;
            this.txtDesc2.Multiline = true;
            this.txtDesc2.Name = "txtDesc2";
            this.txtDesc2.Size = new System.Drawing.Size(260, 34);
            this.txtDesc2.TabIndex = 9;
            // 
            // txtDesc
            // 
            this.txtDesc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtDesc.AutoSize = true;
            this.txtDesc.Location = new System.Drawing.Point(407, 68);
            this.txtDesc.MaxLength = 70;
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(260, 34);
            this.txtDesc.TabIndex = 8;
            // 
            // txtCode
            // 
            this.txtCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtCode.Appearance = appearance7;
            this.txtCode.AutoSize = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(407, 40);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(134, 21);
            this.txtCode.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(310, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Product Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.Location = new System.Drawing.Point(310, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(307, 148);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(394, 390);
            this.tabControl1.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage1.Controls.Add(this.gbInfo2);
            this.tabPage1.Controls.Add(this.gbInfo1);
            this.tabPage1.Controls.Add(this.gbMain);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(386, 364);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "PDK Tariff";
            // 
            // gbInfo2
            // 
            this.gbInfo2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.gbInfo2.Controls.Add(this.lblExpSpecDutyU);
            this.gbInfo2.Controls.Add(this.lblExpSpecDuty);
            this.gbInfo2.Controls.Add(this.lblExpDuty);
            this.gbInfo2.Controls.Add(this.chbExpPermit);
            this.gbInfo2.Controls.Add(this.chbExpGazet);
            this.gbInfo2.Controls.Add(this.chbExpWC);
            this.gbInfo2.Controls.Add(this.label13);
            this.gbInfo2.Controls.Add(this.label17);
            this.gbInfo2.Controls.Add(this.label16);
            this.gbInfo2.Location = new System.Drawing.Point(6, 221);
            this.gbInfo2.Name = "gbInfo2";
            this.gbInfo2.Size = new System.Drawing.Size(375, 70);
            this.gbInfo2.TabIndex = 3;
            this.gbInfo2.TabStop = false;
            // 
            // lblExpSpecDutyU
            // 
            this.lblExpSpecDutyU.Location = new System.Drawing.Point(304, 20);
            this.lblExpSpecDutyU.Name = "lblExpSpecDutyU";
            this.lblExpSpecDutyU.Size = new System.Drawing.Size(28, 16);
            this.lblExpSpecDutyU.TabIndex = 0;
            // 
            // lblExpSpecDuty
            // 
            this.lblExpSpecDuty.Location = new System.Drawing.Point(252, 20);
            this.lblExpSpecDuty.Name = "lblExpSpecDuty";
            this.lblExpSpecDuty.Size = new System.Drawing.Size(48, 16);
            this.lblExpSpecDuty.TabIndex = 0;
            this.lblExpSpecDuty.Text = "0.0000";
            // 
            // lblExpDuty
            // 
            this.lblExpDuty.Location = new System.Drawing.Point(90, 20);
            this.lblExpDuty.Name = "lblExpDuty";
            this.lblExpDuty.Size = new System.Drawing.Size(48, 16);
            this.lblExpDuty.TabIndex = 0;
            this.lblExpDuty.Text = "0.0000";
            // 
            // chbExpPermit
            // 
            this.chbExpPermit.Enabled = false;
            this.chbExpPermit.Location = new System.Drawing.Point(190, 44);
            this.chbExpPermit.Name = "chbExpPermit";
            this.chbExpPermit.Size = new System.Drawing.Size(112, 21);
            this.chbExpPermit.TabIndex = 11;
            this.chbExpPermit.Text = "Require Permit";
            // 
            // chbExpGazet
            // 
            this.chbExpGazet.Enabled = false;
            this.chbExpGazet.Location = new System.Drawing.Point(110, 44);
            this.chbExpGazet.Name = "chbExpGazet";
            this.chbExpGazet.Size = new System.Drawing.Size(72, 16);
            this.chbExpGazet.TabIndex = 10;
            this.chbExpGazet.Text = "Gazetted";
            // 
            // chbExpWC
            // 
            this.chbExpWC.Enabled = false;
            this.chbExpWC.Location = new System.Drawing.Point(28, 44);
            this.chbExpWC.Name = "chbExpWC";
            this.chbExpWC.Size = new System.Drawing.Size(80, 16);
            this.chbExpWC.TabIndex = 9;
            this.chbExpWC.Text = "With Cess";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(142, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "%";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(176, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "Specific Duty";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(22, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 16);
            this.label16.TabIndex = 0;
            this.label16.Text = "Export Duty";
            // 
            // gbInfo1
            // 
            this.gbInfo1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.gbInfo1.Controls.Add(this.lblImpSSTaxU);
            this.gbInfo1.Controls.Add(this.lblImpSSTax);
            this.gbInfo1.Controls.Add(this.lblImpSTax);
            this.gbInfo1.Controls.Add(this.lblImpSpecDutyU);
            this.gbInfo1.Controls.Add(this.lblImpSpecDuty);
            this.gbInfo1.Controls.Add(this.lblImpDuty);
            this.gbInfo1.Controls.Add(this.label10);
            this.gbInfo1.Controls.Add(this.label9);
            this.gbInfo1.Controls.Add(this.label12);
            this.gbInfo1.Controls.Add(this.lblSalesTax);
            this.gbInfo1.Controls.Add(this.label8);
            this.gbInfo1.Controls.Add(this.label7);
            this.gbInfo1.Location = new System.Drawing.Point(4, 129);
            this.gbInfo1.Name = "gbInfo1";
            this.gbInfo1.Size = new System.Drawing.Size(377, 80);
            this.gbInfo1.TabIndex = 2;
            this.gbInfo1.TabStop = false;
            // 
            // lblImpSSTaxU
            // 
            this.lblImpSSTaxU.Location = new System.Drawing.Point(290, 46);
            this.lblImpSSTaxU.Name = "lblImpSSTaxU";
            this.lblImpSSTaxU.Size = new System.Drawing.Size(38, 16);
            this.lblImpSSTaxU.TabIndex = 0;
            // 
            // lblImpSSTax
            // 
            this.lblImpSSTax.Location = new System.Drawing.Point(242, 46);
            this.lblImpSSTax.Name = "lblImpSSTax";
            this.lblImpSSTax.Size = new System.Drawing.Size(48, 16);
            this.lblImpSSTax.TabIndex = 0;
            this.lblImpSSTax.Text = "0.0000";
            // 
            // lblImpSTax
            // 
            this.lblImpSTax.Location = new System.Drawing.Point(242, 22);
            this.lblImpSTax.Name = "lblImpSTax";
            this.lblImpSTax.Size = new System.Drawing.Size(48, 16);
            this.lblImpSTax.TabIndex = 0;
            this.lblImpSTax.Text = "0.0000";
            // 
            // lblImpSpecDutyU
            // 
            this.lblImpSpecDutyU.Location = new System.Drawing.Point(142, 46);
            this.lblImpSpecDutyU.Name = "lblImpSpecDutyU";
            this.lblImpSpecDutyU.Size = new System.Drawing.Size(28, 16);
            this.lblImpSpecDutyU.TabIndex = 0;
            // 
            // lblImpSpecDuty
            // 
            this.lblImpSpecDuty.Location = new System.Drawing.Point(90, 46);
            this.lblImpSpecDuty.Name = "lblImpSpecDuty";
            this.lblImpSpecDuty.Size = new System.Drawing.Size(48, 16);
            this.lblImpSpecDuty.TabIndex = 0;
            this.lblImpSpecDuty.Text = "0.0000";
            // 
            // lblImpDuty
            // 
            this.lblImpDuty.Location = new System.Drawing.Point(90, 22);
            this.lblImpDuty.Name = "lblImpDuty";
            this.lblImpDuty.Size = new System.Drawing.Size(48, 16);
            this.lblImpDuty.TabIndex = 0;
            this.lblImpDuty.Text = "0.0000";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(290, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "%";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(138, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "%";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(182, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 28);
            this.label12.TabIndex = 0;
            this.label12.Text = "Specific Sales Tax";
            // 
            // lblSalesTax
            // 
            this.lblSalesTax.Location = new System.Drawing.Point(182, 22);
            this.lblSalesTax.Name = "lblSalesTax";
            this.lblSalesTax.Size = new System.Drawing.Size(56, 18);
            this.lblSalesTax.TabIndex = 0;
            this.lblSalesTax.Text = "SalesTax";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(14, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Specific Duty";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(22, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Import Duty";
            // 
            // gbMain
            // 
            this.gbMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.gbMain.Controls.Add(this.txtType);
            this.gbMain.Controls.Add(this.lblTariffCode);
            this.gbMain.Controls.Add(this.ucboTariffCode);
            this.gbMain.Controls.Add(this.pbLookTariffCode);
            this.gbMain.Controls.Add(this.lblTariffCodeName);
            this.gbMain.Location = new System.Drawing.Point(4, 5);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(380, 118);
            this.gbMain.TabIndex = 1;
            this.gbMain.TabStop = false;
            // 
            // txtType
            // 
            this.txtType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtType.AutoSize = true;
            this.txtType.Location = new System.Drawing.Point(336, 91);
            this.txtType.MaxLength = 70;
            this.txtType.Multiline = true;
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(36, 21);
            this.txtType.TabIndex = 34;
            this.txtType.Visible = false;
            // 
            // lblTariffCode
            // 
            this.lblTariffCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTariffCode.Location = new System.Drawing.Point(102, 44);
            this.lblTariffCode.Name = "lblTariffCode";
            this.lblTariffCode.Size = new System.Drawing.Size(270, 23);
            this.lblTariffCode.TabIndex = 0;
            // 
            // ucboTariffCode
            // 
            this.ucboTariffCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucboTariffCode.DisplayMember = "";
            this.ucboTariffCode.Location = new System.Drawing.Point(102, 16);
            this.ucboTariffCode.MaxLength = 11;
            this.ucboTariffCode.Name = "ucboTariffCode";
            this.ucboTariffCode.Size = new System.Drawing.Size(186, 21);
            this.ucboTariffCode.TabIndex = 6;
            this.ucboTariffCode.ValueMember = "";
            this.ucboTariffCode.TextChanged += new System.EventHandler(this.ucboTariffCode_TextChanged);
            this.ucboTariffCode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucboTariffCode_InitializeLayout);
            // 
            // pbLookTariffCode
            // 
            this.pbLookTariffCode.Image = ((System.Drawing.Image)(resources.GetObject("pbLookTariffCode.Image")));
            this.pbLookTariffCode.Location = new System.Drawing.Point(294, 16);
            this.pbLookTariffCode.Name = "pbLookTariffCode";
            this.pbLookTariffCode.Size = new System.Drawing.Size(20, 20);
            this.pbLookTariffCode.TabIndex = 33;
            this.pbLookTariffCode.TabStop = false;
            this.pbLookTariffCode.Click += new System.EventHandler(this.pbLookTariffCode_Click);
            // 
            // lblTariffCodeName
            // 
            this.lblTariffCodeName.Location = new System.Drawing.Point(7, 16);
            this.lblTariffCodeName.Name = "lblTariffCodeName";
            this.lblTariffCodeName.Size = new System.Drawing.Size(100, 16);
            this.lblTariffCodeName.TabIndex = 0;
            this.lblTariffCodeName.Text = "PDK Tariff Code";
            this.lblTariffCodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage2.Controls.Add(this.gbInfo4);
            this.tabPage2.Controls.Add(this.gbInfo3);
            this.tabPage2.Controls.Add(this.gbMain2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(386, 364);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "AHTN Tariff";
            // 
            // gbInfo4
            // 
            this.gbInfo4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.gbInfo4.Controls.Add(this.lblExpSpecDutyU2);
            this.gbInfo4.Controls.Add(this.lblExpSpecDuty2);
            this.gbInfo4.Controls.Add(this.lblExpDuty2);
            this.gbInfo4.Controls.Add(this.chbExpPermit2);
            this.gbInfo4.Controls.Add(this.chbExpGazet2);
            this.gbInfo4.Controls.Add(this.chbExpWC2);
            this.gbInfo4.Controls.Add(this.label3);
            this.gbInfo4.Controls.Add(this.label4);
            this.gbInfo4.Controls.Add(this.label5);
            this.gbInfo4.Location = new System.Drawing.Point(8, 219);
            this.gbInfo4.Name = "gbInfo4";
            this.gbInfo4.Size = new System.Drawing.Size(375, 70);
            this.gbInfo4.TabIndex = 5;
            this.gbInfo4.TabStop = false;
            // 
            // lblExpSpecDutyU2
            // 
            this.lblExpSpecDutyU2.Location = new System.Drawing.Point(304, 20);
            this.lblExpSpecDutyU2.Name = "lblExpSpecDutyU2";
            this.lblExpSpecDutyU2.Size = new System.Drawing.Size(28, 16);
            this.lblExpSpecDutyU2.TabIndex = 0;
            // 
            // lblExpSpecDuty2
            // 
            this.lblExpSpecDuty2.Location = new System.Drawing.Point(252, 20);
            this.lblExpSpecDuty2.Name = "lblExpSpecDuty2";
            this.lblExpSpecDuty2.Size = new System.Drawing.Size(48, 16);
            this.lblExpSpecDuty2.TabIndex = 0;
            this.lblExpSpecDuty2.Text = "0.0000";
            // 
            // lblExpDuty2
            // 
            this.lblExpDuty2.Location = new System.Drawing.Point(90, 20);
            this.lblExpDuty2.Name = "lblExpDuty2";
            this.lblExpDuty2.Size = new System.Drawing.Size(48, 16);
            this.lblExpDuty2.TabIndex = 0;
            this.lblExpDuty2.Text = "0.0000";
            // 
            // chbExpPermit2
            // 
            this.chbExpPermit2.Enabled = false;
            this.chbExpPermit2.Location = new System.Drawing.Point(190, 44);
            this.chbExpPermit2.Name = "chbExpPermit2";
            this.chbExpPermit2.Size = new System.Drawing.Size(112, 21);
            this.chbExpPermit2.TabIndex = 11;
            this.chbExpPermit2.Text = "Require Permit";
            // 
            // chbExpGazet2
            // 
            this.chbExpGazet2.Enabled = false;
            this.chbExpGazet2.Location = new System.Drawing.Point(110, 44);
            this.chbExpGazet2.Name = "chbExpGazet2";
            this.chbExpGazet2.Size = new System.Drawing.Size(72, 16);
            this.chbExpGazet2.TabIndex = 10;
            this.chbExpGazet2.Text = "Gazetted";
            // 
            // chbExpWC2
            // 
            this.chbExpWC2.Enabled = false;
            this.chbExpWC2.Location = new System.Drawing.Point(28, 44);
            this.chbExpWC2.Name = "chbExpWC2";
            this.chbExpWC2.Size = new System.Drawing.Size(80, 16);
            this.chbExpWC2.TabIndex = 9;
            this.chbExpWC2.Text = "With Cess";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(142, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "%";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(176, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Specific Duty";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(22, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Export Duty";
            // 
            // gbInfo3
            // 
            this.gbInfo3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.gbInfo3.Controls.Add(this.lblImpSSTaxU2);
            this.gbInfo3.Controls.Add(this.lblImpSSTax2);
            this.gbInfo3.Controls.Add(this.lblImpSTax2);
            this.gbInfo3.Controls.Add(this.lblImpSpecDutyU2);
            this.gbInfo3.Controls.Add(this.lblImpSpecDuty2);
            this.gbInfo3.Controls.Add(this.lblImpDuty2);
            this.gbInfo3.Controls.Add(this.label6);
            this.gbInfo3.Controls.Add(this.label11);
            this.gbInfo3.Controls.Add(this.label14);
            this.gbInfo3.Controls.Add(this.label15);
            this.gbInfo3.Controls.Add(this.label18);
            this.gbInfo3.Controls.Add(this.label19);
            this.gbInfo3.Location = new System.Drawing.Point(6, 127);
            this.gbInfo3.Name = "gbInfo3";
            this.gbInfo3.Size = new System.Drawing.Size(377, 80);
            this.gbInfo3.TabIndex = 4;
            this.gbInfo3.TabStop = false;
            // 
            // lblImpSSTaxU2
            // 
            this.lblImpSSTaxU2.Location = new System.Drawing.Point(290, 46);
            this.lblImpSSTaxU2.Name = "lblImpSSTaxU2";
            this.lblImpSSTaxU2.Size = new System.Drawing.Size(38, 16);
            this.lblImpSSTaxU2.TabIndex = 0;
            // 
            // lblImpSSTax2
            // 
            this.lblImpSSTax2.Location = new System.Drawing.Point(242, 46);
            this.lblImpSSTax2.Name = "lblImpSSTax2";
            this.lblImpSSTax2.Size = new System.Drawing.Size(48, 16);
            this.lblImpSSTax2.TabIndex = 0;
            this.lblImpSSTax2.Text = "0.0000";
            // 
            // lblImpSTax2
            // 
            this.lblImpSTax2.Location = new System.Drawing.Point(242, 22);
            this.lblImpSTax2.Name = "lblImpSTax2";
            this.lblImpSTax2.Size = new System.Drawing.Size(48, 16);
            this.lblImpSTax2.TabIndex = 0;
            this.lblImpSTax2.Text = "0.0000";
            // 
            // lblImpSpecDutyU2
            // 
            this.lblImpSpecDutyU2.Location = new System.Drawing.Point(142, 46);
            this.lblImpSpecDutyU2.Name = "lblImpSpecDutyU2";
            this.lblImpSpecDutyU2.Size = new System.Drawing.Size(28, 16);
            this.lblImpSpecDutyU2.TabIndex = 0;
            // 
            // lblImpSpecDuty2
            // 
            this.lblImpSpecDuty2.Location = new System.Drawing.Point(90, 46);
            this.lblImpSpecDuty2.Name = "lblImpSpecDuty2";
            this.lblImpSpecDuty2.Size = new System.Drawing.Size(48, 16);
            this.lblImpSpecDuty2.TabIndex = 0;
            this.lblImpSpecDuty2.Text = "0.0000";
            // 
            // lblImpDuty2
            // 
            this.lblImpDuty2.Location = new System.Drawing.Point(90, 22);
            this.lblImpDuty2.Name = "lblImpDuty2";
            this.lblImpDuty2.Size = new System.Drawing.Size(48, 16);
            this.lblImpDuty2.TabIndex = 0;
            this.lblImpDuty2.Text = "0.0000";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(290, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "%";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(138, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "%";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(182, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 28);
            this.label14.TabIndex = 0;
            this.label14.Text = "Specific Sales Tax";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(182, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 18);
            this.label15.TabIndex = 0;
            this.label15.Text = "SalesTax";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(14, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 16);
            this.label18.TabIndex = 0;
            this.label18.Text = "Specific Duty";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(22, 22);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 16);
            this.label19.TabIndex = 0;
            this.label19.Text = "Import Duty";
            // 
            // gbMain2
            // 
            this.gbMain2.Controls.Add(this.lblSubCode);
            this.gbMain2.Controls.Add(this.lblAHTNCode);
            this.gbMain2.Controls.Add(this.ucboSubCode);
            this.gbMain2.Controls.Add(this.ucboAHTNCode);
            this.gbMain2.Controls.Add(this.pbLookSubCode);
            this.gbMain2.Controls.Add(this.lblSubCodeName);
            this.gbMain2.Controls.Add(this.pbLookAHTNCode);
            this.gbMain2.Controls.Add(this.lblAHTNCodeName);
            this.gbMain2.Location = new System.Drawing.Point(3, 3);
            this.gbMain2.Name = "gbMain2";
            this.gbMain2.Size = new System.Drawing.Size(380, 118);
            this.gbMain2.TabIndex = 0;
            this.gbMain2.TabStop = false;
            // 
            // lblSubCode
            // 
            this.lblSubCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSubCode.Location = new System.Drawing.Point(188, 77);
            this.lblSubCode.Name = "lblSubCode";
            this.lblSubCode.Size = new System.Drawing.Size(188, 23);
            this.lblSubCode.TabIndex = 44;
            // 
            // lblAHTNCode
            // 
            this.lblAHTNCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblAHTNCode.Location = new System.Drawing.Point(99, 45);
            this.lblAHTNCode.Name = "lblAHTNCode";
            this.lblAHTNCode.Size = new System.Drawing.Size(275, 23);
            this.lblAHTNCode.TabIndex = 43;
            // 
            // ucboSubCode
            // 
            this.ucboSubCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucboSubCode.DisplayMember = "";
            this.ucboSubCode.Location = new System.Drawing.Point(99, 75);
            this.ucboSubCode.MaxLength = 1;
            this.ucboSubCode.Name = "ucboSubCode";
            this.ucboSubCode.Size = new System.Drawing.Size(58, 21);
            this.ucboSubCode.TabIndex = 46;
            this.ucboSubCode.ValueMember = "";
            this.ucboSubCode.TextChanged += new System.EventHandler(this.ucboSubCode_TextChanged);
            this.ucboSubCode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucboSubCode_InitializeLayout);
            // 
            // ucboAHTNCode
            // 
            this.ucboAHTNCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucboAHTNCode.DisplayMember = "";
            this.ucboAHTNCode.Location = new System.Drawing.Point(99, 17);
            this.ucboAHTNCode.MaxLength = 10;
            this.ucboAHTNCode.Name = "ucboAHTNCode";
            this.ucboAHTNCode.Size = new System.Drawing.Size(186, 21);
            this.ucboAHTNCode.TabIndex = 45;
            this.ucboAHTNCode.ValueMember = "";
            this.ucboAHTNCode.TextChanged += new System.EventHandler(this.ucboAHTNCode_TextChanged);
            this.ucboAHTNCode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucboAHTNCode_InitializeLayout);
            // 
            // pbLookSubCode
            // 
            this.pbLookSubCode.Image = ((System.Drawing.Image)(resources.GetObject("pbLookSubCode.Image")));
            this.pbLookSubCode.Location = new System.Drawing.Point(161, 75);
            this.pbLookSubCode.Name = "pbLookSubCode";
            this.pbLookSubCode.Size = new System.Drawing.Size(20, 20);
            this.pbLookSubCode.TabIndex = 48;
            this.pbLookSubCode.TabStop = false;
            this.pbLookSubCode.Click += new System.EventHandler(this.pbLookSubCode_Click);
            // 
            // lblSubCodeName
            // 
            this.lblSubCodeName.Location = new System.Drawing.Point(4, 75);
            this.lblSubCodeName.Name = "lblSubCodeName";
            this.lblSubCodeName.Size = new System.Drawing.Size(75, 16);
            this.lblSubCodeName.TabIndex = 41;
            this.lblSubCodeName.Text = "Sub Code";
            this.lblSubCodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbLookAHTNCode
            // 
            this.pbLookAHTNCode.Image = ((System.Drawing.Image)(resources.GetObject("pbLookAHTNCode.Image")));
            this.pbLookAHTNCode.Location = new System.Drawing.Point(291, 17);
            this.pbLookAHTNCode.Name = "pbLookAHTNCode";
            this.pbLookAHTNCode.Size = new System.Drawing.Size(20, 20);
            this.pbLookAHTNCode.TabIndex = 47;
            this.pbLookAHTNCode.TabStop = false;
            this.pbLookAHTNCode.Click += new System.EventHandler(this.pbLookAHTNCode_Click);
            // 
            // lblAHTNCodeName
            // 
            this.lblAHTNCodeName.Location = new System.Drawing.Point(4, 17);
            this.lblAHTNCodeName.Name = "lblAHTNCodeName";
            this.lblAHTNCodeName.Size = new System.Drawing.Size(100, 16);
            this.lblAHTNCodeName.TabIndex = 42;
            this.lblAHTNCodeName.Text = "AHTN Tariff  Code";
            this.lblAHTNCodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmProdCode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(788, 541);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.txtDesc2);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblRecord);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.gbButton);
            this.Controls.Add(this.gbData);
            this.Controls.Add(this.lblHeader);
            this.Name = "frmProdCode";
            this.Text = "Product Code Maintenance";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmProdCode_Load);
            this.gbData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).EndInit();
            this.gbSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFind)).EndInit();
            this.gbButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbInfo2.ResumeLayout(false);
            this.gbInfo1.ResumeLayout(false);
            this.gbMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboTariffCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLookTariffCode)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.gbInfo4.ResumeLayout(false);
            this.gbInfo3.ResumeLayout(false);
            this.gbMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucboSubCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboAHTNCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLookSubCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLookAHTNCode)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region"Methods"
		#region New 2.2.4
		private void frmProdCode_Load(object sender, System.EventArgs e)
		{
			// accessRight holds what the caller granted before showing the form.
			EnableControlButton(true);
			EnableControl(false);

			lblUser.Text = user;
			sql.SetProductCodeSqlCommand();
			sql.DataBaseName = databasename;
			bool bLoad;

			#region Load/Set Combo - Init
			bLoad = sql.OpenTARIFF();
			if (!bLoad) { MessageBox.Show(sql.GetErrorMsg); }
			else
			{
				ucboTariffCode.DataSource	= sql.ds.Tables["TARIFF"];
				ucboTariffCode.DisplayMember= "TC_CODE";   
				ucboTariffCode.ValueMember	= "TC_CODE";  
				ucboTariffCode.DataBind();
			}

			bLoad = sql.OpenTARIFF_AHTN_ITEM();
			if (!bLoad) { MessageBox.Show(sql.GetErrorMsg); }
			else
			{
				ucboAHTNCode.DataSource		= sql.ds.Tables["TARIFF_AHTN_ITEM"];
				ucboAHTNCode.DisplayMember	= "TC_CODE";   
				ucboAHTNCode.ValueMember	= "TC_CODE";  
				ucboAHTNCode.DataBind();
			}


			bLoad = sql.OpenTARIFF_SUBCODE();
			if (!bLoad) { MessageBox.Show(sql.GetErrorMsg); }
			else
			{
				ucboSubCode.DataSource		= sql.ds.Tables["SUBCODE"];
				ucboSubCode.DisplayMember	= "SUB_CODE";   
				ucboSubCode.ValueMember		= "SUB_CODE";  
				ucboSubCode.DataBind();
			}

			bLoad = sql.OpenProductCode("");
			if (!bLoad) { MessageBox.Show(sql.GetErrorMsg); }
			else
			{
				dtTable = new DataTable();
				dtTable.Columns.Add("FILTER BY");
				DataTable dtTemp = sql.ds.Tables["COMMODITY"];
				DataColumn[] pk = new DataColumn[1];
				pk[0] = sql.ds.Tables["COMMODITY"].Columns["CODE"];
				dtTemp.PrimaryKey = pk;

				dbGrid.DataSource	= sql.ds.Tables["COMMODITY"];
				dbGrid.DataBind();
				lblCount.Text = sql.ds.Tables["COMMODITY"].Rows.Count.ToString().Trim();
				DataRow Row;
				for (int i =0;i<1;i++)
				{
					Row = dtTable.NewRow();
					Row["FILTER BY"] = sql.ds.Tables["COMMODITY"].Columns[i].ColumnName;
					dtTable.Rows.Add(Row);
				}
				for (int i =4;i<5;i++)
				{
					Row = dtTable.NewRow();
					Row["FILTER BY"] = sql.ds.Tables["COMMODITY"].Columns[i].ColumnName;
					dtTable.Rows.Add(Row);
				}
				for (int i =6;i<7;i++)
				{
					Row = dtTable.NewRow();
					Row["FILTER BY"] = sql.ds.Tables["COMMODITY"].Columns[i].ColumnName;
					dtTable.Rows.Add(Row);
				}
				cboFind.DataSource = dtTable;
				cboFind.DataBind();
			}
			#endregion
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			#region AccessRight 
			if (accessRight.New == 0)  
			{ raMsgBox.GeneralError("Access Denied!", "New Action"); return; }
			#endregion

			lblMode.Visible				= true;
			lblMode.Text				= "NEW MODE";
			lAdd						= true;
			lDel						= false;
			EnableControlButton(false);
			EnableControl(true);
			InitRec();
			txtCode.Enabled				= true;
			txtCode.Focus();
		}	

		private void EnableControlButton(bool bEnable)
		{
			dbGrid.Enabled	= bEnable;
			btnNew.Enabled	= bEnable;
			btnEdit.Enabled	= bEnable;
			btnDel.Enabled	= bEnable;
			btnSave.Enabled	= !bEnable;
			btnCancel.Enabled=!bEnable;
			btnExit.Enabled	= bEnable;
		} 	
		private void EnableControl(bool bEnable)
		{								
			gbData.Enabled		= !bEnable;
			txtCode.Enabled		= bEnable;
			txtDesc.Enabled		= bEnable;
			txtDesc2.Enabled	= bEnable;
			gbInfo2.Enabled		= bEnable;
			gbInfo4.Enabled		= bEnable;
			gbMain.Enabled		= bEnable;
			gbMain2.Enabled		= bEnable;
			lblMode.Visible		= bEnable;
		}
		private void InitRec()
		{
			txtCode.Text						= "";
			txtDesc.Text						= "";
			txtDesc2.Text						= "";
			ucboTariffCode.Text					= "";
			ucboAHTNCode.Text					= "";
			ucboSubCode.Text					= "";
			lblTariffCode.Text				= "";
			lblAHTNCode.Text				= "";
			lblSubCode.Text					= "";
			lblImpDuty.Text						= "";
			lblImpSpecDuty.Text					= "";
			lblImpSpecDutyU.Text				= "";
			lblImpSTax.Text						= "";
			lblImpSSTax.Text					= "";
			lblImpSSTaxU.Text					= "";
			lblExpDuty.Text						= "";
			lblExpSpecDuty.Text					= "";
			lblExpSpecDutyU.Text				= "";
			chbExpWC.Checked					= false;
			chbExpGazet.Checked					= false;
			chbExpPermit.Checked				= false;
			lblImpDuty2.Text					= "";
			lblImpSpecDuty2.Text				= "";
			lblImpSpecDutyU2.Text				= "";
			lblImpSTax2.Text					= "";
			lblImpSSTax2.Text					= "";
			lblImpSSTaxU2.Text					= "";
			lblExpDuty2.Text					= "";
			lblExpSpecDuty2.Text				= "";
			lblExpSpecDutyU2.Text				= "";
			chbExpWC2.Checked					= false;
			chbExpGazet2.Checked					= false;
			chbExpPermit2.Checked					= false;
			cboFind.Text						= "CODE";
			txtFind.Text						= "";
		}
		#region Check which row is active or not
		private bool IsActiveRow()
		{
			if(dbGrid.ActiveRow==null) 
			{
				return false;
			}
			if(dbGrid.Selected.Rows.Count==0)
			{
				return false;
			}
			return true;
		}
		#endregion
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (accessRight.Edit == 0)  
			{ raMsgBox.GeneralError("Access Denied!", "Edit Action"); return; }
            
			lblMode.Visible				= true;
			lblMode.Text				= "EDIT MODE";	
			if(IsActiveRow()==false)
			{
				raMsgBox.GeneralError("No record to edit.\nPlease select a record to edit.", "Edit Action");
				lblMode.Visible	= false;
			}
			if(IsActiveRow()==true && ucboTariffCode.Text != "")
			{
				LoadRec(dbGrid.ActiveRow);
				lAdd						= false;
				lDel						= false;
				EnableControlButton(false);
				EnableControl(true);
				txtCode.Enabled				= false;
				txtDesc.Focus();
				gbMain2.Enabled				= false;
				txtType.Text				= "P";
				tabControl1.SelectedTab		= tabPage1;
			}else if (IsActiveRow()==true && ucboAHTNCode.Text != "")
			{
				LoadRec(dbGrid.ActiveRow);
				lAdd						= false;
				lDel						= false;
				EnableControlButton(false);
				EnableControl(true);
				txtCode.Enabled				= false;
				txtDesc.Focus();
				gbMain.Enabled				= false;
				txtType.Text				= "A";
				tabControl1.SelectedTab		= tabPage2;
			}else if (IsActiveRow()==true)
			{ 
				LoadRec(dbGrid.ActiveRow);				lAdd						= false;				lDel						= false;				EnableControlButton(false);				EnableControl(true);				txtCode.Enabled				= false;				txtDesc.Focus();
			}
		}
		private void btnDel_Click(object sender, System.EventArgs e)
		{						
			if (accessRight.Delete == 0)  
			{ raMsgBox.GeneralError("Access Denied!", "Delete Action"); return; }

			lblMode.Visible					= true;
			lblMode.Text					= "DELETE MODE";		
			if(IsActiveRow()==true)
			{
				lAdd						= false;
				lDel						= true;			
				LoadRec(dbGrid.ActiveRow);
				if(DialogResult.Yes==MessageBox.Show("Are you sure you want to delete the record?","Delete Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					InitRec();
					EnableControlButton(false);
					EnableControl(false);
					lblMode.Visible			= false;
				}else 
				{
					InitRec();
					EnableControlButton(true);
					EnableControl(false);
					lblMode.Visible			= false;
				}
			}else 
			{
				raMsgBox.GeneralError("No record to delete.\nPlease select a record to delete.", "Delete Action");
				lblMode.Visible	= false;
			} 
		}
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (accessRight.Edit == 0)  
			{ raMsgBox.GeneralError("Access Denied!", "Save Action"); return; }
            
			lblMode.Visible				= true;
			lblMode.Text				= "SAVE MODE";
			if (lAdd == true) 
			{
				if (CheckExist() == false)
				{
					Save();
					InitRec();
					EnableControlButton(true);
					EnableControl(false);					
					lblMode.Visible			= false;
				}						
			}
			else 
			{
				Save();
				InitRec();
				EnableControlButton(true);
				EnableControl(false);
				
				lblMode.Visible				= false;
			}
		}
		/// <summary>
		/// Method - INSERT, UPDATE or DELETE record
		/// </summary>

		private bool Save()
		{					
			bool bOk			= false;
			DataRow r			= null;
			_code = txtCode.Text.Trim();

			if (lDel)
			{ 
				dbGrid.DeleteSelectedRows(false);
				bOk		= sql.UpdateTable("COMMODITY");
				UltraGridRow uRow1			= dbGrid.ActiveRow;  
				if (uRow1 != null) 
				{
					raMsgBox.GeneralError("No record to delete.", "Save");
					return false;
				}
				if (uRow1 == null) 
				{
					if (bOk)
					{						
						lblCount.Text	= sql.ds.Tables["COMMODITY"].Rows.Count.ToString().Trim();
						raMsgBox.UpdateSuccessful();
						InitRec();
						lblMode.Visible	= false;
					}
					if (bOk==false)
					{ 
						raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
						lblCount.Text = sql.ds.Tables["COMMODITY"].Rows.Count.ToString().Trim();
						lblMode.Visible = false;
					}
					lblCount.Text	= sql.ds.Tables["COMMODITY"].Rows.Count.ToString();
					lblMode.Visible	= false;
					return bOk;
				}
			}

			try
			{
				if (lAdd == true) 
				{
					r				= sql.ds.Tables["COMMODITY"].NewRow();
					
					if(_code.ToString()== "")
					{
						raMsgBox.GeneralError("Empty record is not allowed.\nPlease input new record.", "Save");
						EnableControl(false);
						InitRec();
					}

					r["CODE"]					= _code;
				}
				else 
				{
					// check exist
					object[] pk					= new object[1];
					pk[0]						= txtCode.Text.Trim();
					r = sql.ds.Tables["COMMODITY"].Rows.Find(pk);
					if (r == null)
					{
						raMsgBox.GeneralError("Cannot find record.", "Save");
						return bOk;
					}
				}
				

				r["DESCRIPTION1"]			= txtDesc.Text.Trim();
				r["DESCRIPTION2"]			= txtDesc2.Text.Trim();
				r["PDK TARIFF NAME"]		= ucboTariffCode.Text.Trim();
				r["HS_TYPE"]				= txtType.Text.Trim();
				r["AHTN TARIFF NAME"]		= ucboAHTNCode.Text.Trim();
				r["SUB_CODE"]				= ucboSubCode.Text.Trim();

				if (lAdd == true) 
				{
					if (_code.ToString()== "")
					{
						EnableControl(false);
					}
					else 
					{
						sql.ds.Tables["COMMODITY"].Rows.Add(r);
				
						lblCount.Text		= sql.ds.Tables["COMMODITY"].Rows.Count.ToString().Trim();
					}
				}
				
				bOk						= sql.UpdateTable("COMMODITY");
				if (bOk==true)
				{
					if (_code.ToString()== "")
					{
						EnableControl(false);
					}
					else 
					{
						raMsgBox.UpdateSuccessful();
						lblCount.Text	= sql.ds.Tables["COMMODITY"].Rows.Count.ToString().Trim();
						lblMode.Visible	= false;
					}
				}
				bOk	= sql.UpdateTable("COMMODITY");
				if (bOk == false) 
				{ 
					raMsgBox.GeneralError(sql.GetErrorMsg, "Save");
					InitRec();
					lblCount.Text		= sql.ds.Tables["COMMODITY"].Rows.Count.ToString().Trim();
					lblMode.Visible		= false;
				}

				bOk				= true;
			}
			catch(Exception err)
			{
				raMsgBox.GeneralError(err.Message + "\n" + err.StackTrace, "Save");
			}
			return bOk;
        }
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			EnableControlButton(true);
			EnableControl(false);
			InitRec();
		}

		#region "PrintData"
		/// <summary>
		/// Command_Click Events : btnPrint
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			PrintDataList();
		}

		private void PrintDataList()
		{
			if (accessRight.Print == 0)
			{ raMsgBox.GeneralError("Access Denied!", "Print Action"); return; }

			try
			{
				Util.PrintDocHeader = lblHeader.Text;
				Util.InitialiseGridPrinting(ref dbGrid, true);
			}
			catch(Exception err)
			{
				raMsgBox.GeneralError(err.Source + "\n" + err.Message, "PrintDataList");
			}
		}
		#endregion	

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
	


		#region "Initialise_Layout"
		private void InitializeStandardLayout()
		{	
			try
			{
				// 1. Set form BackColor=Gainsboro, FomtBorderStyle=Fixed3D, TitleBarFont, MaximizeBox, MinimizeBox
				// 2. Set Header Label BackColor= SteelBlue, ForeColor=White
				// 3. user Logon Def
				// 4. Calc Window Width & Height Def
				
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetFormProperties(this, true);
				
				// 2. Set GroupBox's standard layout - gbSearch, gbData, gbButton
				Control[] ArcControls = { gbMain, gbSearch, gbData,gbButton};
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetGroupBoxBackground(ref ArcControls);
				
				// 3. Set lblHeader and lblUser Layout
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLblTitle_N_LblUserProperties(ref lblHeader);
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLblTitle_N_LblUserProperties(ref lblUser);
				
				// 4. Set Button Layout
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnNew, (int)(btnLEnum.btnNew));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnExit, (int)(btnLEnum.btnExit));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnDel,  (int)(btnLEnum.btnDel));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnSave, (int)(btnLEnum.btnSave));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnEdit, (int)(btnLEnum.btnEdit));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnCancel, (int)(btnLEnum.btnCancel));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnPrint,  (int)(btnLEnum.btnPrint));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnRefresh, (int)(btnLEnum.btnRefresh));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetLargeBtnByDefaultProperties(ref btnDownWs, (int)(btnLEnum.btnPortal));
				SolvoRio.StdRef.RAStandardUI.StandardUIMaster.SetHorizonBtn(ref btnFind, (int)(btnSEnum.btnOK));

			}
			catch(Exception e)
			{
				raMsgBox.GeneralError(e.Source + "\n" + e.Message,"InitializeStandardLayout");
			}
		}
		#endregion

		private void btnFind_Click(object sender, System.EventArgs e)
		{
			if (cboFind.Text.Equals(""))
			{
				dbGrid.DisplayLayout.RefreshFilters();
				return;
			}
			else
			{
				dbGrid.Rows.ColumnFilters.ClearAllFilters();
				dbGrid.Rows.ColumnFilters[cboFind.Text].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Match,txtFind.Text);
				dbGrid.DisplayLayout.RefreshFilters();
			}
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			dbGrid.Rows.ColumnFilters.ClearAllFilters();
			if (!sql.OpenProductCode(""))
			{
				raMsgBox.GeneralError(sql.GetErrorMsg, "Open Product Code");
			}
			dbGrid.DataSource	= sql.ds.Tables["COMMODITY"];
			dbGrid.DataBind();
			dbGrid.DisplayLayout.RefreshFilters();
			InitRec();
		}

		#region DESIGNER INITIALIZE GRID LAYOUT
		void dbGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			dbGrid.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraGridLayout());
			
			dbGrid.DisplayLayout.AutoFitColumns= true ;

			e.Layout.Bands[0].Columns["CODE"].Hidden				= false;
			e.Layout.Bands[0].Columns["DESCRIPTION1"].Hidden		= true;
			e.Layout.Bands[0].Columns["DESCRIPTION2"].Hidden		= true;
			e.Layout.Bands[0].Columns["BRANCH"].Hidden				= true;
			e.Layout.Bands[0].Columns["PDK TARIFF NAME"].Hidden		= false;
			e.Layout.Bands[0].Columns["HS_TYPE"].Hidden				= true;
			e.Layout.Bands[0].Columns["AHTN TARIFF NAME"].Hidden	= false;
			e.Layout.Bands[0].Columns["SUB_CODE"].Hidden			= true;

			e.Layout.Bands[0].Columns["CODE"].Header.Caption			= "Code";
			e.Layout.Bands[0].Columns["PDK TARIFF NAME"].Header.Caption	= "PDK TARIFF NAME";
			e.Layout.Bands[0].Columns["AHTN TARIFF NAME"].Header.Caption	= "AHTN TARIFF NAME";
			e.Layout.Bands[0].Columns["CODE"].Width						= 40;
			e.Layout.Bands[0].Columns["PDK TARIFF NAME"].Width			= 60;
			e.Layout.Bands[0].Columns["AHTN TARIFF NAME"].Width			= 60;

			for (int i=1;i<dbGrid.DisplayLayout.Bands[0].Columns.Count;i++)
			{
				dbGrid.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
			}

			Infragistics.Win.ValueList tariffList = new Infragistics.Win.ValueList();
			DataRow[] Tarif = sql.ds.Tables["TARIFF"].Select();
			for (int i = 0; i < Tarif.Length; i++)
			{
				tariffList.ValueListItems.Add(Tarif[i][0].ToString(), Tarif[i][1].ToString());
			}
			e.Layout.Bands[0].Columns[4].ValueList = tariffList;

			Infragistics.Win.ValueList ahtnList = new Infragistics.Win.ValueList();
			DataRow[] ahtnTarif = sql.ds.Tables["TARIFF_AHTN_ITEM"].Select();
			for (int i = 0; i < ahtnTarif.Length; i++)
			{
				ahtnList.ValueListItems.Add(ahtnTarif[i][0].ToString(), ahtnTarif[i][1].ToString());
			}
			e.Layout.Bands[0].Columns[6].ValueList = ahtnList;
		}

		private void ucboTariffCode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			ucboTariffCode.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());

			e.Layout.Bands[0].Columns["TC_IMPDUTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_IMPQTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_STDUTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_STQTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_STUNIT"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_EXDUTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_EXQTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_EXWITHCESS"].Hidden	= true;
			e.Layout.Bands[0].Columns["TC_GAZETTED"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_EXPERMIT"].Hidden		= true;

			e.Layout.Bands[0].Columns["TC_CODE"].Header.Caption	= "Code";
			e.Layout.Bands[0].Columns["TC_DESC"].Header.Caption	= "Description";
			e.Layout.Bands[0].Columns["TC_CODE"].Width			= 80;
			e.Layout.Bands[0].Columns["TC_DESC"].Width			= 200;
		}

		private void ucboAHTNCode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			ucboAHTNCode.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());

			e.Layout.Bands[0].Columns["TC_IMPDUTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_IMPQTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_STDUTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_STQTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_STUNIT"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_EXDUTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_EXQTY"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_EXWITHCESS"].Hidden	= true;
			e.Layout.Bands[0].Columns["TC_GAZETTED"].Hidden		= true;
			e.Layout.Bands[0].Columns["TC_EXPERMIT"].Hidden		= true;

			e.Layout.Bands[0].Columns["TC_CODE"].Header.Caption	= "Code";
			e.Layout.Bands[0].Columns["TC_DESC"].Header.Caption	= "Description";
			e.Layout.Bands[0].Columns["TC_CODE"].Width			= 80;
			e.Layout.Bands[0].Columns["TC_DESC"].Width			= 200;
		}

		private void ucboSubCode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			ucboSubCode.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());

			e.Layout.Bands[0].Columns["SUB_CODE"].Hidden		= false;
			e.Layout.Bands[0].Columns["SUB_DESC"].Hidden		= false;
			e.Layout.Bands[0].Columns["SUB_TYPE"].Hidden		= true;

			e.Layout.Bands[0].Columns["SUB_CODE"].Header.Caption	= "Code";
			e.Layout.Bands[0].Columns["SUB_DESC"].Header.Caption	= "Description";
			e.Layout.Bands[0].Columns["SUB_CODE"].Width			= 80;
			e.Layout.Bands[0].Columns["SUB_DESC"].Width			= 200;
		}

		private void cboFind_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cboFind.Text = "CODE";
			cboFind.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.AutoFitColumns = true;
		}

		void dbGrid_AfterSelectedChanged(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			if (dbGrid.ActiveRow == null) 
			{
				return;
			}
			LoadRec(dbGrid.ActiveRow);
		}
		private void LoadRec(UltraGridRow uRow)
		{
			if (uRow.HasChild()) { return ; }
			txtCode.Text			= uRow.Cells["CODE"].Value.ToString();
			txtDesc.Text			= uRow.Cells["DESCRIPTION1"].Value.ToString();
			txtDesc2.Text			= uRow.Cells["DESCRIPTION2"].Value.ToString();
			ucboTariffCode.Text		= uRow.Cells["PDK TARIFF NAME"].Value.ToString();
			if (uRow.Cells["PDK TARIFF NAME"].Value.ToString() == "")
			{
				lblTariffCode.Text		= "";
			}
			txtType.Text			= uRow.Cells["HS_TYPE"].Value.ToString() ;
			ucboAHTNCode.Text		= uRow.Cells["AHTN TARIFF NAME"].Value.ToString();
			if (uRow.Cells["AHTN TARIFF NAME"].Value.ToString() == "")
			{
				 lblAHTNCode.Text		= "";
			}
			ucboSubCode.Text		= uRow.Cells["SUB_CODE"].Value.ToString();
			if (uRow.Cells["SUB_CODE"].Value.ToString() == "")
			{
				lblSubCode.Text		= "";
			}
		}

		#endregion
		
		//LOOK UP EVENTS
		#region "BtnLook"	
		private void pbLookTariffCode_Click(object sender, System.EventArgs e)
		{
			DataTable dtTariff = sql.ds.Tables["TARIFF"];
			frmLookup.FillList("Lookup", dtTariff, "", "TC_CODE,TC_DESC,TC_IMPDUTY,TC_IMPQTY,TC_STDUTY,TC_STQTY,TC_STUNIT,TC_EXDUTY,TC_EXQTY,TC_EXWITHCESS,TC_GAZETTED,TC_EXPERMIT", "Code,Description,Import Duty,Import Quantity,ST.Duty,ST.QTY,ST.Unit,Export Duty, Export Quantity,With Cess,GAZETTED,Export Permit", "90,250", ",");
			frmLookup.ShowDialog();
			if (frmLookup.bSelect)
			{
				if (frmLookup.sSelected[9].ToString().Trim() != "")
				{
					chbExpWC.Checked		= Convert.ToBoolean(frmLookup.sSelected[9]);
				}
				if (frmLookup.sSelected[10].ToString().Trim() != "")
				{
					chbExpGazet.Checked		= Convert.ToBoolean(frmLookup.sSelected[10]);
				}
				if (frmLookup.sSelected[11].ToString().Trim() != "")
				{
					chbExpPermit.Checked	= Convert.ToBoolean(frmLookup.sSelected[11]);
				}
				ucboTariffCode.Text		= frmLookup.sSelected[0];
				lblTariffCode.Text		= frmLookup.sSelected[1];
				lblImpDuty.Text			= frmLookup.sSelected[2];
				lblImpSpecDuty.Text		= frmLookup.sSelected[3];
				lblImpSTax.Text			= frmLookup.sSelected[4];
				lblImpSSTax.Text		= frmLookup.sSelected[5];
				lblImpSSTaxU.Text		= frmLookup.sSelected[6];
				lblExpDuty.Text			= frmLookup.sSelected[7];
				lblExpSpecDuty.Text		= frmLookup.sSelected[8];
				lblImpDuty2.Text		= "";
				lblImpSpecDuty2.Text	= "";
				lblImpSTax2.Text		= "";
				lblImpSSTax2.Text		= "";
				lblImpSSTaxU2.Text		= "";
				lblExpDuty2.Text		= "";
				lblExpSpecDuty2.Text	= "";
			}
		}

		private void pbLookAHTNCode_Click(object sender, System.EventArgs e)
		{
			DataTable dtAhtn = sql.ds.Tables["TARIFF_AHTN_ITEM"];
			frmLookup.FillList("Lookup", dtAhtn, "", "TC_CODE,TC_DESC,TC_IMPDUTY,TC_IMPQTY,TC_STDUTY,TC_STQTY,TC_STUNIT,TC_EXDUTY,TC_EXQTY,TC_EXWITHCESS,TC_GAZETTED,TC_EXPERMIT", "Code,Description,Import Duty,Import Quantity,ST.Duty,ST.QTY,ST.Unit,Export Duty, Export Quantity,With Cess,GAZETTED,Export Permit", "90,250", ",");
			frmLookup.ShowDialog();
			if (frmLookup.bSelect)
			{
				if (frmLookup.sSelected[9].ToString().Trim() != "")
				{
					chbExpWC2.Checked		= Convert.ToBoolean(frmLookup.sSelected[9]);
				}
				if (frmLookup.sSelected[10].ToString().Trim() != "")
				{
					chbExpGazet2.Checked	= Convert.ToBoolean(frmLookup.sSelected[10]);
				}
				if (frmLookup.sSelected[11].ToString().Trim() != "")
				{
					chbExpPermit2.Checked	= Convert.ToBoolean(frmLookup.sSelected[11]);
				}
				ucboAHTNCode.Text		= frmLookup.sSelected[0];
				lblAHTNCode.Text		= frmLookup.sSelected[1];
				lblImpDuty.Text			= "";
				lblImpSpecDuty.Text		= "";
				lblImpSTax.Text			= "";
				lblImpSSTax.Text		= "";
				lblImpSSTaxU.Text		= "";
				lblExpDuty.Text			= "";
				lblExpSpecDuty.Text		= "";
				lblImpDuty2.Text		= frmLookup.sSelected[2];
				lblImpSpecDuty2.Text	= frmLookup.sSelected[3];
				lblImpSTax2.Text		= frmLookup.sSelected[4];
				lblImpSSTax2.Text		= frmLookup.sSelected[5];
				lblImpSSTaxU2.Text		= frmLookup.sSelected[6];
				lblExpDuty2.Text		= frmLookup.sSelected[7];
				lblExpSpecDuty2.Text	= frmLookup.sSelected[8];
			}
		}

		private void pbLookSubCode_Click(object sender, System.EventArgs e)
		{
			DataTable dtSubCode = sql.ds.Tables["SUBCODE"];
			frmLookup.FillList("Lookup", dtSubCode, "", "SUB_CODE,SUB_DESC", "Tariff Sub Code, Tariff Description", "100,250", ",");
			frmLookup.ShowDialog();
			if (frmLookup.bSelect)
			{
				ucboSubCode.Text	= frmLookup.sSelected[0];
				lblSubCode.Text		= frmLookup.sSelected[1];
			}
		}
		#endregion

		#region "Combo TextChanged"
		private void ucboTariffCode_TextChanged(object sender, System.EventArgs e)
		{
			txtType.Text = "P";
			InfraCellValueUtil.UltraComboBox_ValidatedUltraLabel(ucboTariffCode, lblTariffCode, "TC_EXWITHCESS");
			if (ucboTariffCode.ActiveRow != null)
			{
				UltraGridRow activeRow = ucboTariffCode.ActiveRow;
				gbMain2.Enabled		= false;
				// An empty flag (NULL in the tariff table) leaves its box as it is.
				if (activeRow.Cells["TC_EXWITHCESS"].Value.ToString() != "")
				{
					chbExpWC.Checked	= Convert.ToBoolean(activeRow.Cells["TC_EXWITHCESS"].Value.ToString());
				}
				if (activeRow.Cells["TC_GAZETTED"].Value.ToString() != "")
				{
					chbExpGazet.Checked	= Convert.ToBoolean(activeRow.Cells["TC_GAZETTED"].Value.ToString());
				}
				if (activeRow.Cells["TC_EXPERMIT"].Value.ToString() != "")
				{
					chbExpPermit.Checked = Convert.ToBoolean(activeRow.Cells["TC_EXPERMIT"].Value.ToString());
				}
				lblTariffCode.Text		= activeRow.Cells["TC_DESC"].Value.ToString();
				lblImpDuty.Text			= activeRow.Cells["TC_IMPDUTY"].Value.ToString();
				lblImpSpecDuty.Text		= activeRow.Cells["TC_IMPQTY"].Value.ToString();
				lblImpSTax.Text			= activeRow.Cells["TC_STDUTY"].Value.ToString();
				lblImpSSTax.Text		= activeRow.Cells["TC_STQTY"].Value.ToString();
				lblImpSSTaxU.Text		= activeRow.Cells["TC_STUNIT"].Value.ToString();
				lblExpDuty.Text			= activeRow.Cells["TC_EXDUTY"].Value.ToString();
				lblExpSpecDuty.Text		= activeRow.Cells["TC_EXQTY"].Value.ToString();
				lblImpDuty2.Text		= "";
				lblImpSpecDuty2.Text	= "";
				lblImpSTax2.Text		= "";
				lblImpSSTax2.Text		= "";
				lblImpSSTaxU2.Text		= "";
				lblExpDuty2.Text		= "";
				lblExpSpecDuty2.Text	= "";
			}
		}

		private void ucboAHTNCode_TextChanged(object sender, System.EventArgs e)
		{
			txtType.Text = "A";
			InfraCellValueUtil.UltraComboBox_ValidatedUltraLabel(ucboAHTNCode, lblAHTNCode, "TC_EXWITHCESS");
			if (ucboAHTNCode.ActiveRow != null)
			{
				UltraGridRow activeRow = ucboAHTNCode.ActiveRow;
				gbMain.Enabled		= false;
				// An empty flag (NULL in the tariff table) leaves its box as it is.
				if (activeRow.Cells["TC_EXWITHCESS"].Value.ToString() != "")
				{
					chbExpWC2.Checked	= Convert.ToBoolean(activeRow.Cells["TC_EXWITHCESS"].Value.ToString());
				}
				if (activeRow.Cells["TC_GAZETTED"].Value.ToString() != "")
				{
					chbExpGazet2.Checked = Convert.ToBoolean(activeRow.Cells["TC_GAZETTED"].Value.ToString());
				}
				if (activeRow.Cells["TC_EXPERMIT"].Value.ToString() != "")
				{
					chbExpPermit2.Checked = Convert.ToBoolean(activeRow.Cells["TC_EXPERMIT"].Value.ToString());
				}
				lblAHTNCode.Text		= activeRow.Cells["TC_DESC"].Value.ToString();
				lblImpDuty.Text			= "";
				lblImpSpecDuty.Text		= "";
				lblImpSTax.Text			= "";
				lblImpSSTax.Text		= "";
				lblImpSSTaxU.Text		= "";
				lblExpDuty.Text			= "";
				lblExpSpecDuty.Text		= "";
				lblImpDuty2.Text		= activeRow.Cells["TC_IMPDUTY"].Value.ToString();
				lblImpSpecDuty2.Text	= activeRow.Cells["TC_IMPQTY"].Value.ToString();
				lblImpSTax2.Text		= activeRow.Cells["TC_STDUTY"].Value.ToString();
				lblImpSSTax2.Text		= activeRow.Cells["TC_STQTY"].Value.ToString();
				lblImpSSTaxU2.Text		= activeRow.Cells["TC_STUNIT"].Value.ToString();
				lblExpDuty2.Text		= activeRow.Cells["TC_EXDUTY"].Value.ToString();
				lblExpSpecDuty2.Text	= activeRow.Cells["TC_EXQTY"].Value.ToString();
			}
		}

		private void ucboSubCode_TextChanged(object sender, System.EventArgs e)
		{
			InfraCellValueUtil.UltraComboBox_ValidatedUltraLabel(ucboSubCode, lblSubCode, "SUB_DESC");
			if (ucboSubCode.ActiveRow != null)
			{
				lblSubCode.Text = ucboSubCode.ActiveRow.Cells["SUB_DESC"].Value.ToString();
			}
		}
		#endregion

		#region"Check/ Load/ Save records"
		/// <summary>
		/// Method: CHECK - product code already exists or not
		/// </summary>
		public bool CheckExist()
		{
			bool bOk				= false;
			int iCount				= 0;
			sql.ExcuteScalarInt("select count(*) from  COMMODITY  where CODE =" + "\'" + txtCode.Text.Trim().Replace("'", "''") + "\'",ref iCount);
			if (iCount>0)
			{
				MessageBox.Show("Product Code is already exist!\nPlease enter a new Code.","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
				txtCode.Text = "";
				txtCode.Focus();
				bOk					= true;
			}
			return bOk;	
        }
		
		public void dbGrid_Click(object sender, System.EventArgs e)
		{
			if (ucboTariffCode.Text != "")
			{
				tabControl1.SelectedTab = tabPage1;
			}
			else
				if (ucboAHTNCode.Text != "")
				{
				tabControl1.SelectedTab = tabPage2;
				}
				else
				{
					tabControl1.SelectedTab = tabPage1;
				}
		}
		#endregion
		#endregion

        private void btnDownWs_Click(object sender, EventArgs e)
        {
            StdRefTableWS.DBHelper.SqlGetLastUpdateTime getUpdateTimes = new StdRefTableWS.DBHelper.SqlGetLastUpdateTime();
            getUpdateTimes.SetConnection = sql.GetConnection;
            DateTime dtLastChange = getUpdateTimes.GetLastUpdateProdCode();
            raMsgBox.GeneralInformation(dtLastChange.ToString("yyyy-MM-dd HH:mm:ss"), "          Last Updated");

            String sValue = "";

            StdRefTableWS.DBHelper.CallbackObj objCallback = new StdRefTableWS.DBHelper.CallbackObj();
            objCallback.closeDeg = new StdRefTableWS.DBHelper.CloseWaitFrmDelegate(BindDsData);
            ws.BeginGetProdCodeTable("COMMODITY", dtLastChange.ToString("yyyy-MM-dd HH:mm:ss"), sValue, new AsyncCallback(OnCallBack), objCallback);
        }

        private void OnCallBack(IAsyncResult ar)
        {
            StdRefTableWS.DBHelper.CallbackObj objCallback = (StdRefTableWS.DBHelper.CallbackObj)ar.AsyncState;
            try
            {
                objCallback.ds = ws.EndGetProdCodeTable(ar, ref objCallback.ErrMsg);
            }
            catch (Exception err)
            {
                objCallback.ErrMsg = err.Message;
            }
            finally
            {
                if (!String.IsNullOrEmpty(objCallback.ErrMsg))
                    this.Invoke(new MethodInvoker(delegate { MessageBox.Show(objCallback.ErrMsg); }));

                if (objCallback.ds != null)
                    this.BeginInvoke(objCallback.closeDeg, objCallback.ds);
            }
        }
        
        private void BindDsData(DataSet ds)
        {
            raMsgBox.GeneralInformation("Num of data updated : " + ds.Tables[0].Rows.Count.ToString(), "          Update with Portal");
            object[] key = new object[1];
            bool bAdd = false;

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow r = null;

                key[0] = ds.Tables[0].Rows[i]["CODE"].ToString();
                r = sql.ds.Tables["COMMODITY"].Rows.Find(key);
                if (r == null)
                {
                    r = sql.ds.Tables["COMMODITY"].NewRow();
                    r["CODE"] = ds.Tables[0].Rows[i]["CODE"];
                    bAdd = true;
                }
                else
                    bAdd = false;

                r["DESCRIPTION1"] = ds.Tables[0].Rows[i]["DESCRIPTION1"];
                r["DESCRIPTION2"] = ds.Tables[0].Rows[i]["DESCRIPTION2"];
                r["PDK TARIFF NAME"] = ds.Tables[0].Rows[i]["PDK TARIFF NAME"];
                r["HS_TYPE"] = ds.Tables[0].Rows[i]["HS_TYPE"];
                r["AHTN TARIFF NAME"] = ds.Tables[0].Rows[i]["AHTN TARIFF NAME"];
                r["SUB_CODE"] = ds.Tables[0].Rows[i]["SUB_CODE"];
                if (bAdd == true)
                    sql.ds.Tables["COMMODITY"].Rows.Add(r);

            }
            bool bOk = sql.UpdateTable("COMMODITY");
            if (bOk == false)
                raMsgBox.GeneralInformation(sql.GetErrorMsg, "          Update With Portal");
            else
                raMsgBox.GeneralInformation("Table successfully updated.", "          Update with Portal");
        }

    }
}
