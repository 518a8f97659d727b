namespace SolvoRio.StdLib.MasterTables
{
    partial class frmCER
    {
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) frmLookup.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCER));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Group By");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Group By");
            this.lblHeader = new System.Windows.Forms.Label();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.uneExpRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneImpRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblCode = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbCurr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dtpEndDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.pbLook = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbButton = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDownWs = new System.Windows.Forms.Button();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.dbGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.cboGroup = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.gInfo = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.txtFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboFind = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnFind = new System.Windows.Forms.Button();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblRecord = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.gbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneExpRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneImpRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbCurr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLook)).BeginInit();
            this.gbButton.SuspendLayout();
            this.gbData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).BeginInit();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFind)).BeginInit();
            this.SuspendLayout();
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
            this.lblHeader.Size = new System.Drawing.Size(790, 32);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Custom Exchange Rate Maintenance";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbMain
            // 
            this.gbMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMain.Controls.Add(this.uneExpRate);
            this.gbMain.Controls.Add(this.uneImpRate);
            this.gbMain.Controls.Add(this.lblMode);
            this.gbMain.Controls.Add(this.lblCode);
            this.gbMain.Controls.Add(this.ucmbCurr);
            this.gbMain.Controls.Add(this.dtpEndDate);
            this.gbMain.Controls.Add(this.dtpStartDate);
            this.gbMain.Controls.Add(this.pbLook);
            this.gbMain.Controls.Add(this.label5);
            this.gbMain.Controls.Add(this.label6);
            this.gbMain.Controls.Add(this.label3);
            this.gbMain.Controls.Add(this.label4);
            this.gbMain.Controls.Add(this.label1);
            this.gbMain.Location = new System.Drawing.Point(8, 34);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(692, 116);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            // 
            // uneExpRate
            // 
            this.uneExpRate.Location = new System.Drawing.Point(372, 74);
            this.uneExpRate.MaskInput = "nnnn.nnnnn";
            this.uneExpRate.Name = "uneExpRate";
            this.uneExpRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneExpRate.Size = new System.Drawing.Size(75, 21);
            this.uneExpRate.TabIndex = 5;
            // 
            // uneImpRate
            // 
            this.uneImpRate.Location = new System.Drawing.Point(132, 74);
            this.uneImpRate.MaskInput = "nnnn.nnnnn";
            this.uneImpRate.Name = "uneImpRate";
            this.uneImpRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneImpRate.Size = new System.Drawing.Size(75, 21);
            this.uneImpRate.TabIndex = 4;
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.BackColor = System.Drawing.Color.Gray;
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(564, 12);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(122, 20);
            this.lblMode.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(224, 22);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(222, 23);
            this.lblCode.TabIndex = 41;
            // 
            // ucmbCurr
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ucmbCurr.Appearance = appearance1;
            this.ucmbCurr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ucmbCurr.DisplayMember = "";
            this.ucmbCurr.Location = new System.Drawing.Point(132, 22);
            this.ucmbCurr.MaxLength = 3;
            this.ucmbCurr.Name = "ucmbCurr";
            this.ucmbCurr.Size = new System.Drawing.Size(66, 21);
            this.ucmbCurr.TabIndex = 1;
            this.ucmbCurr.ValueMember = "";
            this.ucmbCurr.TextChanged += new System.EventHandler(this.ucmbCurr_TextChanged);
            this.ucmbCurr.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucmbCurr_InitializeLayout);
            // 
            // dtpEndDate
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.dtpEndDate.Appearance = appearance2;
            this.dtpEndDate.FormatString = "dd/MM/yyyy";
            this.dtpEndDate.Location = new System.Drawing.Point(372, 50);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(120, 21);
            this.dtpEndDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.dtpEndDate.SpinWrap = true;
            this.dtpEndDate.TabIndex = 3;
            // 
            // dtpStartDate
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dtpStartDate.Appearance = appearance3;
            this.dtpStartDate.FormatString = "dd/MM/yyyy";
            this.dtpStartDate.Location = new System.Drawing.Point(132, 48);
            this.dtpStartDate.MaskInput = "{date}";
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(116, 21);
            this.dtpStartDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.dtpStartDate.SpinWrap = true;
            this.dtpStartDate.TabIndex = 2;
            // 
            // pbLook
            // 
            this.pbLook.Image = ((System.Drawing.Image)(resources.GetObject("pbLook.Image")));
            this.pbLook.Location = new System.Drawing.Point(200, 22);
            this.pbLook.Name = "pbLook";
            this.pbLook.Size = new System.Drawing.Size(20, 20);
            this.pbLook.TabIndex = 31;
            this.pbLook.TabStop = false;
            this.pbLook.Click += new System.EventHandler(this.pbLook_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(278, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Export Rate";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Location = new System.Drawing.Point(12, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Import Rate ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(278, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "End Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(12, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Start Date ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Currency Code ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbButton
            // 
            this.gbButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbButton.Controls.Add(this.btnRefresh);
            this.gbButton.Controls.Add(this.btnExit);
            this.gbButton.Controls.Add(this.btnPrint);
            this.gbButton.Controls.Add(this.btnSave);
            this.gbButton.Controls.Add(this.btnDel);
            this.gbButton.Controls.Add(this.btnEdit);
            this.gbButton.Controls.Add(this.btnNew);
            this.gbButton.Controls.Add(this.btnCancel);
            this.gbButton.Controls.Add(this.btnDownWs);
            this.gbButton.Location = new System.Drawing.Point(706, 34);
            this.gbButton.Name = "gbButton";
            this.gbButton.Size = new System.Drawing.Size(80, 414);
            this.gbButton.TabIndex = 0;
            this.gbButton.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(14, 236);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(48, 33);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(14, 324);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 33);
            this.btnExit.TabIndex = 8;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(14, 280);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(48, 33);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(14, 148);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(48, 33);
            this.btnSave.TabIndex = 4;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Location = new System.Drawing.Point(14, 104);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(48, 33);
            this.btnDel.TabIndex = 3;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Location = new System.Drawing.Point(14, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(48, 33);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(14, 16);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(48, 33);
            this.btnNew.TabIndex = 1;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(14, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 33);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDownWs
            // 
            this.btnDownWs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownWs.Location = new System.Drawing.Point(14, 368);
            this.btnDownWs.Name = "btnDownWs";
            this.btnDownWs.Size = new System.Drawing.Size(48, 33);
            this.btnDownWs.TabIndex = 9;
            this.btnDownWs.Click += new System.EventHandler(this.btnDownWs_Click);
            // 
            // gbData
            // 
            this.gbData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbData.Controls.Add(this.dbGrid);
            this.gbData.Controls.Add(this.gbSearch);
            this.gbData.Location = new System.Drawing.Point(8, 152);
            this.gbData.Name = "gbData";
            this.gbData.Size = new System.Drawing.Size(692, 352);
            this.gbData.TabIndex = 0;
            this.gbData.TabStop = false;
            // 
            // dbGrid
            // 
            this.dbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Navy;
            this.dbGrid.DisplayLayout.Appearance = appearance4;
            this.dbGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance5.BackColor = System.Drawing.Color.Gainsboro;
            appearance5.FontData.BoldAsString = "True";
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.CaptionAppearance = appearance5;
            this.dbGrid.DisplayLayout.GroupByBox.Prompt = " ";
            this.dbGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTop;
            this.dbGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dbGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dbGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.dbGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.dbGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance6.BackColor = System.Drawing.Color.Gainsboro;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.dbGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance7.BackColor = System.Drawing.Color.LightGreen;
            this.dbGrid.DisplayLayout.Override.RowAlternateAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.White;
            this.dbGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.dbGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance9.BackColor = System.Drawing.Color.Ivory;
            this.dbGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance9;
            this.dbGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dbGrid.Location = new System.Drawing.Point(12, 76);
            this.dbGrid.Name = "dbGrid";
            this.dbGrid.Size = new System.Drawing.Size(674, 266);
            this.dbGrid.TabIndex = 0;
            this.dbGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dbGrid_AfterSelectedChanged);
            this.dbGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dbGrid_InitializeLayout);
            // 
            // gbSearch
            // 
            this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSearch.Controls.Add(this.cboGroup);
            this.gbSearch.Controls.Add(this.txtFind);
            this.gbSearch.Controls.Add(this.cboFind);
            this.gbSearch.Controls.Add(this.btnFind);
            this.gbSearch.Location = new System.Drawing.Point(8, 16);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(678, 56);
            this.gbSearch.TabIndex = 0;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Filter By";
            // 
            // cboGroup
            // 
            this.cboGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboGroup.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboGroup.DataSource = this.gInfo;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cboGroup.DisplayLayout.Appearance = appearance10;
            this.cboGroup.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 118;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this.cboGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cboGroup.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboGroup.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.cboGroup.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboGroup.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.cboGroup.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboGroup.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.cboGroup.DisplayLayout.MaxColScrollRegions = 1;
            this.cboGroup.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboGroup.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cboGroup.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.cboGroup.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboGroup.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.cboGroup.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cboGroup.DisplayLayout.Override.CellAppearance = appearance17;
            this.cboGroup.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cboGroup.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.cboGroup.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cboGroup.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.cboGroup.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cboGroup.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.cboGroup.DisplayLayout.Override.RowAppearance = appearance20;
            this.cboGroup.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cboGroup.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.cboGroup.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboGroup.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboGroup.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cboGroup.DisplayMember = "";
            this.cboGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGroup.LimitToList = true;
            this.cboGroup.Location = new System.Drawing.Point(536, 24);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new System.Drawing.Size(136, 21);
            this.cboGroup.TabIndex = 10;
            this.cboGroup.Text = "Text";
            this.cboGroup.ValueMember = "";
            this.cboGroup.ValueChanged += new System.EventHandler(this.cboGroup_ValueChanged);
            this.cboGroup.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cboGroup_InitializeLayout);
            // 
            // gInfo
            // 
            this.gInfo.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this.gInfo.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Group By",
                        "CURRENCY CODE"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Group By",
                        "START DATE"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Group By",
                        "Default"})});
            // 
            // txtFind
            // 
            this.txtFind.AutoSize = true;
            this.txtFind.Location = new System.Drawing.Point(160, 24);
            this.txtFind.MaxLength = 50;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(216, 21);
            this.txtFind.TabIndex = 0;
            // 
            // cboFind
            // 
            this.cboFind.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFind.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cboFind.DisplayMember = "";
            this.cboFind.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboFind.Location = new System.Drawing.Point(6, 24);
            this.cboFind.Name = "cboFind";
            this.cboFind.Size = new System.Drawing.Size(146, 21);
            this.cboFind.TabIndex = 0;
            this.cboFind.ValueMember = "";
            this.cboFind.TextChanged += new System.EventHandler(this.cboFind_TextChanged);
            this.cboFind.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cboFind_InitializeLayout);
            // 
            // btnFind
            // 
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Location = new System.Drawing.Point(386, 18);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(64, 32);
            this.btnFind.TabIndex = 9;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(635, -1);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(152, 32);
            this.lblUser.TabIndex = 0;
            // 
            // lblRecord
            // 
            this.lblRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecord.Location = new System.Drawing.Point(10, 512);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(92, 18);
            this.lblRecord.TabIndex = 0;
            this.lblRecord.Text = "Total Record :";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCount.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCount.Location = new System.Drawing.Point(98, 512);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(94, 18);
            this.lblCount.TabIndex = 0;
            // 
            // frmCER
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(788, 541);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblRecord);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.gbButton);
            this.Controls.Add(this.gbData);
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.lblHeader);
            this.Name = "frmCER";
            this.Text = "Custom Exchange Rate Maintenance";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmCER_Load);
            this.gbMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uneExpRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneImpRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbCurr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLook)).EndInit();
            this.gbButton.ResumeLayout(false);
            this.gbData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).EndInit();
            this.gbSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFind)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pbLook;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.GroupBox gbButton;
        private System.Windows.Forms.GroupBox gbData;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.Label lblUser;
        private Infragistics.Win.UltraWinGrid.UltraGrid dbGrid;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpEndDate;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucmbCurr;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboFind;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFind;
        private Infragistics.Win.Misc.UltraLabel lblCode;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblRecord;
        private System.Windows.Forms.Label lblCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneImpRate;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneExpRate;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDownWs;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboGroup;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource gInfo;
    }
}
