namespace Migrator
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barEditItemStatusTotal = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItemStatusUpdated = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItemStatusInserted = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageConnect = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonConnectSQL = new System.Windows.Forms.Button();
            this.buttonConnectDynamics = new System.Windows.Forms.Button();
            this.checkEditConnectSQL = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditConnectDynamics = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPageSelect = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.checkedListBoxControlPrim = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.textEditCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonDeleteTarget = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageUserMapping = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet1 = new Migrator.DataSet1();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colccrmuserid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDynFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDynSystemUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dynUsersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colDynGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPageMigrate = new DevExpress.XtraTab.XtraTabPage();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.checkEditDocAttachments = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllowUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControlInsertsUpdates = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageConnect.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnectSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnectDynamics.Properties)).BeginInit();
            this.xtraTabPageSelect.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPrim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCount.Properties)).BeginInit();
            this.xtraTabPageUserMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dynUsersBindingSource)).BeginInit();
            this.xtraTabPageMigrate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDocAttachments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barButtonItem1,
            this.barEditItemStatusTotal,
            this.barEditItemStatusUpdated,
            this.barEditItemStatusInserted});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 9;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "&File";
            this.barSubItem1.Id = 0;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "E&xit";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(724, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 438);
            this.barDockControlBottom.Size = new System.Drawing.Size(724, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 416);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(724, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 416);
            // 
            // barEditItemStatusTotal
            // 
            this.barEditItemStatusTotal.Caption = "Total";
            this.barEditItemStatusTotal.Edit = this.repositoryItemTextEdit1;
            this.barEditItemStatusTotal.Id = 6;
            this.barEditItemStatusTotal.Name = "barEditItemStatusTotal";
            this.barEditItemStatusTotal.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barEditItemStatusTotal.Width = 120;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ReadOnly = true;
            // 
            // barEditItemStatusUpdated
            // 
            this.barEditItemStatusUpdated.Caption = "Updated";
            this.barEditItemStatusUpdated.Edit = this.repositoryItemTextEdit2;
            this.barEditItemStatusUpdated.Id = 7;
            this.barEditItemStatusUpdated.Name = "barEditItemStatusUpdated";
            this.barEditItemStatusUpdated.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barEditItemStatusUpdated.Width = 120;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.ReadOnly = true;
            // 
            // barEditItemStatusInserted
            // 
            this.barEditItemStatusInserted.Caption = "Inserted";
            this.barEditItemStatusInserted.Edit = this.repositoryItemTextEdit3;
            this.barEditItemStatusInserted.Id = 8;
            this.barEditItemStatusInserted.Name = "barEditItemStatusInserted";
            this.barEditItemStatusInserted.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barEditItemStatusInserted.Width = 120;
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            this.repositoryItemTextEdit3.ReadOnly = true;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 22);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageConnect;
            this.xtraTabControl1.Size = new System.Drawing.Size(724, 416);
            this.xtraTabControl1.TabIndex = 9;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageConnect,
            this.xtraTabPageSelect,
            this.xtraTabPageUserMapping,
            this.xtraTabPageMigrate});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            // 
            // xtraTabPageConnect
            // 
            this.xtraTabPageConnect.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPageConnect.Name = "xtraTabPageConnect";
            this.xtraTabPageConnect.Size = new System.Drawing.Size(718, 389);
            this.xtraTabPageConnect.Text = "1: Connect";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.buttonConnectSQL, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonConnectDynamics, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkEditConnectSQL, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkEditConnectDynamics, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(718, 389);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonConnectSQL
            // 
            this.buttonConnectSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnectSQL.Location = new System.Drawing.Point(231, 168);
            this.buttonConnectSQL.Name = "buttonConnectSQL";
            this.buttonConnectSQL.Size = new System.Drawing.Size(194, 23);
            this.buttonConnectSQL.TabIndex = 0;
            this.buttonConnectSQL.Text = "Connect ChannelCRM";
            this.buttonConnectSQL.UseVisualStyleBackColor = true;
            this.buttonConnectSQL.Click += new System.EventHandler(this.buttonConnectSQL_Click);
            // 
            // buttonConnectDynamics
            // 
            this.buttonConnectDynamics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnectDynamics.Location = new System.Drawing.Point(231, 197);
            this.buttonConnectDynamics.Name = "buttonConnectDynamics";
            this.buttonConnectDynamics.Size = new System.Drawing.Size(194, 23);
            this.buttonConnectDynamics.TabIndex = 1;
            this.buttonConnectDynamics.Text = "Connect Dynamics CRM 2011";
            this.buttonConnectDynamics.UseVisualStyleBackColor = true;
            this.buttonConnectDynamics.Click += new System.EventHandler(this.buttonConnectDynamics_Click);
            // 
            // checkEditConnectSQL
            // 
            this.checkEditConnectSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditConnectSQL.Location = new System.Drawing.Point(431, 170);
            this.checkEditConnectSQL.MenuManager = this.barManager1;
            this.checkEditConnectSQL.Name = "checkEditConnectSQL";
            this.checkEditConnectSQL.Properties.Caption = "OK";
            this.checkEditConnectSQL.Properties.ReadOnly = true;
            this.checkEditConnectSQL.Size = new System.Drawing.Size(55, 19);
            this.checkEditConnectSQL.TabIndex = 2;
            // 
            // checkEditConnectDynamics
            // 
            this.checkEditConnectDynamics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditConnectDynamics.Location = new System.Drawing.Point(431, 199);
            this.checkEditConnectDynamics.MenuManager = this.barManager1;
            this.checkEditConnectDynamics.Name = "checkEditConnectDynamics";
            this.checkEditConnectDynamics.Properties.Caption = "OK";
            this.checkEditConnectDynamics.Properties.ReadOnly = true;
            this.checkEditConnectDynamics.Size = new System.Drawing.Size(55, 19);
            this.checkEditConnectDynamics.TabIndex = 3;
            // 
            // xtraTabPageSelect
            // 
            this.xtraTabPageSelect.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPageSelect.Name = "xtraTabPageSelect";
            this.xtraTabPageSelect.Size = new System.Drawing.Size(718, 389);
            this.xtraTabPageSelect.Text = "2: Select";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.checkedListBoxControlPrim, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.textEditCount, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.simpleButtonDeleteTarget, 1, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76.08696F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.91304F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(718, 389);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // checkedListBoxControlPrim
            // 
            this.checkedListBoxControlPrim.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.checkedListBoxControlPrim.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxControlPrim.CheckOnClick = true;
            this.checkedListBoxControlPrim.HotTrackItems = true;
            this.checkedListBoxControlPrim.Location = new System.Drawing.Point(184, 23);
            this.checkedListBoxControlPrim.Name = "checkedListBoxControlPrim";
            this.checkedListBoxControlPrim.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.checkedListBoxControlPrim.Size = new System.Drawing.Size(169, 236);
            this.checkedListBoxControlPrim.TabIndex = 30;
            this.checkedListBoxControlPrim.ToolTip = "Select the relationship markings that specify the companies and related data to mi" +
                "grate to Dynamics CRM.";
            this.checkedListBoxControlPrim.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlPrim_ItemCheck);
            // 
            // textEditCount
            // 
            this.textEditCount.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.textEditCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditCount.Location = new System.Drawing.Point(184, 265);
            this.textEditCount.MenuManager = this.barManager1;
            this.textEditCount.Name = "textEditCount";
            this.textEditCount.Properties.ReadOnly = true;
            this.textEditCount.Size = new System.Drawing.Size(169, 20);
            this.textEditCount.TabIndex = 31;
            this.textEditCount.ToolTip = "Total number of companies currently selected by the markings above.";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(23, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(125, 13);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "Select relations to migrate";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(23, 268);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(155, 13);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "Number of companies to migrate";
            // 
            // simpleButtonDeleteTarget
            // 
            this.simpleButtonDeleteTarget.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.simpleButtonDeleteTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonDeleteTarget.Location = new System.Drawing.Point(23, 363);
            this.simpleButtonDeleteTarget.Name = "simpleButtonDeleteTarget";
            this.simpleButtonDeleteTarget.Size = new System.Drawing.Size(150, 23);
            this.simpleButtonDeleteTarget.TabIndex = 35;
            this.simpleButtonDeleteTarget.Text = "Delete all from Dynamics";
            this.simpleButtonDeleteTarget.ToolTip = "Click to delete all data previously imported by ChannelCRM Migrator.";
            this.simpleButtonDeleteTarget.Click += new System.EventHandler(this.simpleButtonDeleteTarget_Click);
            // 
            // xtraTabPageUserMapping
            // 
            this.xtraTabPageUserMapping.Controls.Add(this.gridControl1);
            this.xtraTabPageUserMapping.Name = "xtraTabPageUserMapping";
            this.xtraTabPageUserMapping.Size = new System.Drawing.Size(718, 389);
            this.xtraTabPageUserMapping.Text = "3: User Mapping";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.userBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.gridControl1.Size = new System.Drawing.Size(718, 389);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // userBindingSource
            // 
            this.userBindingSource.DataMember = "User";
            this.userBindingSource.DataSource = this.dataSet1;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "DataSet1";
            this.dataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colccrmuserid,
            this.colDynFullName,
            this.colDynSystemUserId,
            this.colDynGuid});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // colccrmuserid
            // 
            this.colccrmuserid.FieldName = "ccrmuserid";
            this.colccrmuserid.Name = "colccrmuserid";
            this.colccrmuserid.Visible = true;
            this.colccrmuserid.VisibleIndex = 0;
            // 
            // colDynFullName
            // 
            this.colDynFullName.FieldName = "DynFullName";
            this.colDynFullName.Name = "colDynFullName";
            // 
            // colDynSystemUserId
            // 
            this.colDynSystemUserId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colDynSystemUserId.FieldName = "DynSystemUserId";
            this.colDynSystemUserId.Name = "colDynSystemUserId";
            this.colDynSystemUserId.ToolTip = "Use this column to change the target user if needed.";
            this.colDynSystemUserId.Visible = true;
            this.colDynSystemUserId.VisibleIndex = 1;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DynSystemUserId", "Dyn System User Id", 105, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DynFullName", "Dyn Full Name", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DynGuid", "Dyn Guid", 66, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DataSource = this.dynUsersBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "DynSystemUserId";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "DynSystemUserId";
            // 
            // dynUsersBindingSource
            // 
            this.dynUsersBindingSource.DataMember = "DynUsers";
            this.dynUsersBindingSource.DataSource = this.dataSet1;
            // 
            // colDynGuid
            // 
            this.colDynGuid.FieldName = "DynGuid";
            this.colDynGuid.Name = "colDynGuid";
            // 
            // xtraTabPageMigrate
            // 
            this.xtraTabPageMigrate.Controls.Add(this.memoEdit1);
            this.xtraTabPageMigrate.Controls.Add(this.panelControl1);
            this.xtraTabPageMigrate.Name = "xtraTabPageMigrate";
            this.xtraTabPageMigrate.Size = new System.Drawing.Size(718, 389);
            this.xtraTabPageMigrate.Text = "4: Migrate";
            // 
            // memoEdit1
            // 
            this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit1.Location = new System.Drawing.Point(0, 69);
            this.memoEdit1.MenuManager = this.barManager1;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(718, 320);
            this.memoEdit1.TabIndex = 9;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.checkEditDocAttachments);
            this.panelControl1.Controls.Add(this.checkEditAllowUpdate);
            this.panelControl1.Controls.Add(this.progressBarControl1);
            this.panelControl1.Controls.Add(this.labelControlInsertsUpdates);
            this.panelControl1.Controls.Add(this.simpleButtonStart);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(718, 69);
            this.panelControl1.TabIndex = 6;
            // 
            // checkEditDocAttachments
            // 
            this.checkEditDocAttachments.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.checkEditDocAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditDocAttachments.EditValue = true;
            this.checkEditDocAttachments.Location = new System.Drawing.Point(187, 4);
            this.checkEditDocAttachments.MenuManager = this.barManager1;
            this.checkEditDocAttachments.Name = "checkEditDocAttachments";
            this.checkEditDocAttachments.Properties.Caption = "Import document files";
            this.checkEditDocAttachments.Size = new System.Drawing.Size(187, 19);
            this.checkEditDocAttachments.TabIndex = 9;
            this.checkEditDocAttachments.ToolTip = "Check if document files are to be uploaded to Dynamics CRM.<br>(E-mail-activities" +
                " from ChannelCRM will always have linked e-mail-messages uploaded irrespectful o" +
                "f this setting.)";
            // 
            // checkEditAllowUpdate
            // 
            this.checkEditAllowUpdate.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.checkEditAllowUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditAllowUpdate.Location = new System.Drawing.Point(93, 4);
            this.checkEditAllowUpdate.MenuManager = this.barManager1;
            this.checkEditAllowUpdate.Name = "checkEditAllowUpdate";
            this.checkEditAllowUpdate.Properties.Caption = "Allow updates";
            this.checkEditAllowUpdate.Size = new System.Drawing.Size(105, 19);
            this.checkEditAllowUpdate.TabIndex = 8;
            this.checkEditAllowUpdate.ToolTip = "Check if the migration should be allowed to change data previously added to Dynam" +
                "ics CRM by this tool.";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarControl1.Location = new System.Drawing.Point(11, 32);
            this.progressBarControl1.MenuManager = this.barManager1;
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.PercentView = false;
            this.progressBarControl1.Size = new System.Drawing.Size(383, 18);
            this.progressBarControl1.TabIndex = 7;
            // 
            // labelControlInsertsUpdates
            // 
            this.labelControlInsertsUpdates.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControlInsertsUpdates.Location = new System.Drawing.Point(693, 11);
            this.labelControlInsertsUpdates.Name = "labelControlInsertsUpdates";
            this.labelControlInsertsUpdates.Size = new System.Drawing.Size(6, 13);
            this.labelControlInsertsUpdates.TabIndex = 6;
            this.labelControlInsertsUpdates.Text = "0";
            this.labelControlInsertsUpdates.ToolTip = "Inserts/Updates";
            // 
            // simpleButtonStart
            // 
            this.simpleButtonStart.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.simpleButtonStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButtonStart.Location = new System.Drawing.Point(11, 3);
            this.simpleButtonStart.Name = "simpleButtonStart";
            this.simpleButtonStart.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonStart.TabIndex = 5;
            this.simpleButtonStart.Text = "Start";
            this.simpleButtonStart.ToolTip = "Click to start the migration process.<br>Please note that there is no undo.";
            this.simpleButtonStart.Click += new System.EventHandler(this.simpleButtonStart_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 438);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ChannelCRM to GALBEVEL CRM Migration";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageConnect.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnectSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnectDynamics.Properties)).EndInit();
            this.xtraTabPageSelect.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPrim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCount.Properties)).EndInit();
            this.xtraTabPageUserMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dynUsersBindingSource)).EndInit();
            this.xtraTabPageMigrate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDocAttachments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem barEditItemStatusTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItemStatusInserted;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarEditItem barEditItemStatusUpdated;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageConnect;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSelect;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMigrate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStart;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonConnectSQL;
        private System.Windows.Forms.Button buttonConnectDynamics;
        private DevExpress.XtraEditors.CheckEdit checkEditConnectSQL;
        private DevExpress.XtraEditors.CheckEdit checkEditConnectDynamics;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlPrim;
        private DevExpress.XtraEditors.TextEdit textEditCount;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControlInsertsUpdates;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowUpdate;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUserMapping;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource userBindingSource;
        private DataSet1 dataSet1;
        private DevExpress.XtraGrid.Columns.GridColumn colccrmuserid;
        private DevExpress.XtraGrid.Columns.GridColumn colDynFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colDynSystemUserId;
        private DevExpress.XtraGrid.Columns.GridColumn colDynGuid;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource dynUsersBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteTarget;
        private DevExpress.XtraEditors.CheckEdit checkEditDocAttachments;
    }
}
