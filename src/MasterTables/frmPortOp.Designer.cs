using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Data.SqlClient;
using Infragistics.Win.Misc;

namespace SolvoRio.StdLib.MasterTables
{
    partial class frmPortOp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                frmLookup.Dispose();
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPortOp));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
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
            this.pbLookCS = new System.Windows.Forms.PictureBox();
            this.pbLook = new System.Windows.Forms.PictureBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblCS = new Infragistics.Win.Misc.UltraLabel();
            this.lblPort = new Infragistics.Win.Misc.UltraLabel();
            this.txtDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucmbCS = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ucmbPort = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.pbLookCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(792, 32);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Port Operator Maintenance";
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
            // btnDownWs
            // 
            this.btnDownWs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownWs.Location = new System.Drawing.Point(14, 368);
            this.btnDownWs.Name = "btnDownWs";
            this.btnDownWs.Size = new System.Drawing.Size(48, 33);
            this.btnDownWs.TabIndex = 9;
            this.btnDownWs.Click += new System.EventHandler(this.btnDownWs_Click);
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
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(14, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 33);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            // gbData
            // 
            this.gbData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbData.Controls.Add(this.dbGrid);
            this.gbData.Controls.Add(this.gbSearch);
            this.gbData.Location = new System.Drawing.Point(8, 151);
            this.gbData.Name = "gbData";
            this.gbData.Size = new System.Drawing.Size(692, 351);
            this.gbData.TabIndex = 0;
            this.gbData.TabStop = false;
            // 
            // dbGrid
            // 
            this.dbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Navy;
            this.dbGrid.DisplayLayout.Appearance = appearance1;
            this.dbGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.FontData.BoldAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.CaptionAppearance = appearance3;
            this.dbGrid.DisplayLayout.GroupByBox.Prompt = " ";
            this.dbGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dbGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dbGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dbGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dbGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dbGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance4.BackColor = System.Drawing.Color.Gainsboro;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dbGrid.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.dbGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance5.BackColor = System.Drawing.Color.LightGreen;
            this.dbGrid.DisplayLayout.Override.RowAlternateAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.White;
            this.dbGrid.DisplayLayout.Override.RowAppearance = appearance6;
            this.dbGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance7.BackColor = System.Drawing.Color.Ivory;
            this.dbGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance7;
            this.dbGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dbGrid.Location = new System.Drawing.Point(10, 74);
            this.dbGrid.Name = "dbGrid";
            this.dbGrid.Size = new System.Drawing.Size(676, 271);
            this.dbGrid.TabIndex = 0;
            this.dbGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dbGrid_AfterSelectedChanged);
            this.dbGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dbGrid_InitializeLayout);
            // 
            // gbSearch
            // 
            this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSearch.Controls.Add(this.txtFind);
            this.gbSearch.Controls.Add(this.cboFind);
            this.gbSearch.Controls.Add(this.btnFind);
            this.gbSearch.Location = new System.Drawing.Point(8, 19);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(678, 48);
            this.gbSearch.TabIndex = 0;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Filter By";
            // 
            // txtFind
            // 
            this.txtFind.AutoSize = true;
            this.txtFind.Location = new System.Drawing.Point(164, 20);
            this.txtFind.MaxLength = 50;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(216, 21);
            this.txtFind.TabIndex = 0;
            // 
            // cboFind
            // 
            this.cboFind.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFind.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.cboFind.DisplayMember = "";
            this.cboFind.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboFind.Location = new System.Drawing.Point(8, 20);
            this.cboFind.Name = "cboFind";
            this.cboFind.Size = new System.Drawing.Size(144, 21);
            this.cboFind.TabIndex = 0;
            this.cboFind.ValueMember = "";
            this.cboFind.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cboFind_InitializeLayout);
            // 
            // btnFind
            // 
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Location = new System.Drawing.Point(392, 14);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(64, 32);
            this.btnFind.TabIndex = 9;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // gbMain
            // 
            this.gbMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMain.Controls.Add(this.pbLookCS);
            this.gbMain.Controls.Add(this.pbLook);
            this.gbMain.Controls.Add(this.lblMode);
            this.gbMain.Controls.Add(this.lblCS);
            this.gbMain.Controls.Add(this.lblPort);
            this.gbMain.Controls.Add(this.txtDesc);
            this.gbMain.Controls.Add(this.txtCode);
            this.gbMain.Controls.Add(this.ucmbCS);
            this.gbMain.Controls.Add(this.ucmbPort);
            this.gbMain.Controls.Add(this.label4);
            this.gbMain.Controls.Add(this.label3);
            this.gbMain.Controls.Add(this.label2);
            this.gbMain.Controls.Add(this.label1);
            this.gbMain.Location = new System.Drawing.Point(8, 41);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(692, 104);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            // 
            // pbLookCS
            // 
            this.pbLookCS.Image = ((System.Drawing.Image)(resources.GetObject("pbLookCS.Image")));
            this.pbLookCS.Location = new System.Drawing.Point(437, 65);
            this.pbLookCS.Name = "pbLookCS";
            this.pbLookCS.Size = new System.Drawing.Size(20, 20);
            this.pbLookCS.TabIndex = 202;
            this.pbLookCS.TabStop = false;
            this.pbLookCS.Visible = false;
            this.pbLookCS.Click += new System.EventHandler(this.pbLookCS_Click);
            // 
            // pbLook
            // 
            this.pbLook.Image = ((System.Drawing.Image)(resources.GetObject("pbLook.Image")));
            this.pbLook.Location = new System.Drawing.Point(207, 64);
            this.pbLook.Name = "pbLook";
            this.pbLook.Size = new System.Drawing.Size(20, 20);
            this.pbLook.TabIndex = 201;
            this.pbLook.TabStop = false;
            this.pbLook.Visible = false;
            this.pbLook.Click += new System.EventHandler(this.pbLook_Click);
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.BackColor = System.Drawing.Color.Gray;
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(560, 18);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(122, 20);
            this.lblMode.TabIndex = 200;
            this.lblMode.Visible = false;
            // 
            // lblCS
            // 
            this.lblCS.Location = new System.Drawing.Point(251, 67);
            this.lblCS.Name = "lblCS";
            this.lblCS.Size = new System.Drawing.Size(326, 20);
            this.lblCS.TabIndex = 0;
            this.lblCS.Visible = false;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(233, 64);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(326, 20);
            this.lblPort.TabIndex = 0;
            // 
            // txtDesc
            // 
            this.txtDesc.AutoSize = true;
            this.txtDesc.Location = new System.Drawing.Point(111, 40);
            this.txtDesc.MaxLength = 35;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(298, 21);
            this.txtDesc.TabIndex = 2;
            // 
            // txtCode
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtCode.Appearance = appearance8;
            this.txtCode.AutoSize = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(111, 16);
            this.txtCode.MaxLength = 6;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(76, 21);
            this.txtCode.TabIndex = 1;
            // 
            // ucmbCS
            // 
            this.ucmbCS.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucmbCS.DisplayMember = "";
            this.ucmbCS.Location = new System.Drawing.Point(339, 64);
            this.ucmbCS.MaxLength = 3;
            this.ucmbCS.Name = "ucmbCS";
            this.ucmbCS.Size = new System.Drawing.Size(92, 21);
            this.ucmbCS.TabIndex = 4;
            this.ucmbCS.ValueMember = "";
            this.ucmbCS.Visible = false;
            this.ucmbCS.TextChanged += new System.EventHandler(this.ucmbCS_TextChanged);
            this.ucmbCS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucmbCS_InitializeLayout);
            // 
            // ucmbPort
            // 
            this.ucmbPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucmbPort.DisplayMember = "";
            this.ucmbPort.Location = new System.Drawing.Point(111, 64);
            this.ucmbPort.MaxLength = 5;
            this.ucmbPort.Name = "ucmbPort";
            this.ucmbPort.Size = new System.Drawing.Size(92, 21);
            this.ucmbPort.TabIndex = 3;
            this.ucmbPort.ValueMember = "";
            this.ucmbPort.Visible = false;
            this.ucmbPort.TextChanged += new System.EventHandler(this.ucmbPort_TextChanged);
            this.ucmbPort.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucmbPort_InitializeLayout);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(233, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Custom Station";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Port";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Description ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(634, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(156, 32);
            this.lblUser.TabIndex = 0;
            // 
            // lblRecord
            // 
            this.lblRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecord.Location = new System.Drawing.Point(10, 508);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(94, 16);
            this.lblRecord.TabIndex = 0;
            this.lblRecord.Text = "Total Record :";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCount.Location = new System.Drawing.Point(105, 508);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(54, 16);
            this.lblCount.TabIndex = 0;
            // 
            // frmPortOp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(790, 541);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblRecord);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.gbButton);
            this.Controls.Add(this.gbData);
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.lblHeader);
            this.MinimumSize = new System.Drawing.Size(796, 542);
            this.Name = "frmPortOp";
            this.Text = "Port Operator Maintenance";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmPortOp_Load);
            this.gbButton.ResumeLayout(false);
            this.gbData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).EndInit();
            this.gbSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFind)).EndInit();
            this.gbMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLookCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbPort)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
