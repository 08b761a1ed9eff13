namespace CRMManager
{
    partial class FormImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormImport()
        {
            InitializeComponent();
        }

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
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barSubItemUtilities = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemForecast103 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.xtraTabControlDBMigrate = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageWelcome = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageCompanies = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageContacts = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageProjects = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageSales = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageDocuments = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageCampaigns = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageActivities = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageHR = new DevExpress.XtraTab.XtraTabPage();
            this.progressBarControlMain = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.users = new CRMManager.Users();
            this.uSERSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uSERSTableAdapter = new CRMManager.UsersTableAdapters.USERSTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlDBMigrate)).BeginInit();
            this.xtraTabControlDBMigrate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlMain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.users)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uSERSBindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // barManager1
            //
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItemUtilities,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItemForecast103,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7});
            this.barManager1.MaxItemId = 9;
            //
            // bar1
            //
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemUtilities)});
            this.bar1.Text = "Tools";
            //
            // barSubItemUtilities
            //
            this.barSubItemUtilities.Caption = "Utilities";
            this.barSubItemUtilities.Id = 0;
            this.barSubItemUtilities.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemForecast103, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true)});
            this.barSubItemUtilities.Name = "barSubItemUtilities";
            //
            // bar items
            //
            this.barButtonItem1.Caption = "Occupation periods of contacts who left their company";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.barButtonItem2.Caption = "Project relation names and relations";
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.barButtonItem3.Caption = "Links";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.barButtonItem4.Caption = "Copy applicant data to contacts";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barButtonItemForecast103.Caption = "Forecast lines without a period, into period 103";
            this.barButtonItemForecast103.Id = 5;
            this.barButtonItemForecast103.Name = "barButtonItemForecast103";
            this.barButtonItemForecast103.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick_1);
            this.barButtonItem5.Caption = "Applicant info";
            this.barButtonItem5.Id = 6;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.barButtonItem6.Caption = "Activities, activity contacts and participants";
            this.barButtonItem6.Id = 7;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            this.barButtonItem7.Caption = "Applicant photos to contacts";
            this.barButtonItem7.Id = 8;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            //
            // xtraTabControlDBMigrate
            //
            this.xtraTabControlDBMigrate.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControlDBMigrate.Name = "xtraTabControlDBMigrate";
            this.xtraTabControlDBMigrate.Size = new System.Drawing.Size(760, 330);
            this.xtraTabControlDBMigrate.TabIndex = 0;
            this.xtraTabControlDBMigrate.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWelcome,
            this.xtraTabPageCompanies,
            this.xtraTabPageContacts,
            this.xtraTabPageProjects,
            this.xtraTabPageSales,
            this.xtraTabPageDocuments,
            this.xtraTabPageCampaigns,
            this.xtraTabPageActivities,
            this.xtraTabPageHR});
            this.xtraTabControlDBMigrate.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlDBMigrate_SelectedPageChanged);
            this.xtraTabControlDBMigrate.Click += new System.EventHandler(this.xtraTabControlDBMigrate_Click);
            //
            // tab pages and their buttons
            //
            this.xtraTabPageWelcome.Name = "xtraTabPageWelcome";
            this.xtraTabPageWelcome.Text = "Welcome";
            this.xtraTabPageWelcome.Paint += new System.Windows.Forms.PaintEventHandler(this.xtraTabPageWelcome_Paint);
            this.simpleButtonRunAll = StepButton(this.xtraTabPageWelcome, "simpleButtonRunAll", "Make defaults (run all)", this.simpleButton1_Click_2);
            this.progressBarControlMain.Location = new System.Drawing.Point(252, 12);
            this.progressBarControlMain.Name = "progressBarControlMain";
            this.progressBarControlMain.Properties.Maximum = 10;
            this.progressBarControlMain.Size = new System.Drawing.Size(480, 26);
            this.xtraTabPageWelcome.Controls.Add(this.progressBarControlMain);
            this.simpleButton50 = StepButton(this.xtraTabPageWelcome, "simpleButton50", "Test the log", this.simpleButton50_Click);
            this.xtraTabPageCompanies.Name = "xtraTabPageCompanies";
            this.xtraTabPageCompanies.Text = "Users and companies";
            this.simpleButton4 = StepButton(this.xtraTabPageCompanies, "simpleButton4", "Users", this.simpleButton4_Click);
            this.simpleButton5 = StepButton(this.xtraTabPageCompanies, "simpleButton5", "Countries", this.simpleButton5_Click);
            this.simpleButton1 = StepButton(this.xtraTabPageCompanies, "simpleButton1", "Potentials (category 1)", this.simpleButton1_Click);
            this.simpleButton2 = StepButton(this.xtraTabPageCompanies, "simpleButton2", "Primary relations (category 2)", this.simpleButton2_Click);
            this.simpleButton3 = StepButton(this.xtraTabPageCompanies, "simpleButton3", "Companies", this.simpleButton3_Click);
            this.simpleButton40 = StepButton(this.xtraTabPageCompanies, "simpleButton40", "Company URLs", this.simpleButton40_Click);
            this.simpleButton26 = StepButton(this.xtraTabPageCompanies, "simpleButton26", "NACE codes", this.simpleButton26_Click);
            this.simpleButton39 = StepButton(this.xtraTabPageCompanies, "simpleButton39", "Company organization", this.simpleButton39_Click);
            this.simpleButtonUsers = StepButton(this.xtraTabPageCompanies, "simpleButtonUsers", "Users again", this.simpleButton4_Click_1);
            this.xtraTabPageContacts.Name = "xtraTabPageContacts";
            this.xtraTabPageContacts.Text = "Contacts";
            this.simpleButton14 = StepButton(this.xtraTabPageContacts, "simpleButton14", "Contact types", this.simpleButton14_Click);
            this.simpleButton17 = StepButton(this.xtraTabPageContacts, "simpleButton17", "Contact functions", this.simpleButton17_Click);
            this.simpleButton18 = StepButton(this.xtraTabPageContacts, "simpleButton18", "Contacts and occupations", this.simpleButton18_Click);
            this.simpleButton10 = StepButton(this.xtraTabPageContacts, "simpleButton10", "Contact teams", this.simpleButton10_Click_1);
            this.xtraTabPageProjects.Name = "xtraTabPageProjects";
            this.xtraTabPageProjects.Text = "Projects";
            this.simpleButton55 = StepButton(this.xtraTabPageProjects, "simpleButton55", "Project types", this.simpleButton55_Click);
            this.simpleButton19 = StepButton(this.xtraTabPageProjects, "simpleButton19", "Projects", this.simpleButton19_Click);
            this.simpleButton22 = StepButton(this.xtraTabPageProjects, "simpleButton22", "Project teams", this.simpleButton22_Click);
            this.simpleButton34 = StepButton(this.xtraTabPageProjects, "simpleButton34", "Project relation names", this.simpleButton34_Click);
            this.simpleButton37 = StepButton(this.xtraTabPageProjects, "simpleButton37", "Project relations", this.simpleButton37_Click);
            this.simpleButton42 = StepButton(this.xtraTabPageProjects, "simpleButton42", "Project role parts", this.simpleButton42_Click);
            this.simpleButton38 = StepButton(this.xtraTabPageProjects, "simpleButton38", "Project roles", this.simpleButton38_Click);
            this.simpleButton41 = StepButton(this.xtraTabPageProjects, "simpleButton41", "Contracts", this.simpleButton41_Click);
            this.xtraTabPageSales.Name = "xtraTabPageSales";
            this.xtraTabPageSales.Text = "Sales";
            this.simpleButton35 = StepButton(this.xtraTabPageSales, "simpleButton35", "Sales accounts", this.simpleButton35_Click);
            this.simpleButton45 = StepButton(this.xtraTabPageSales, "simpleButton45", "Products", this.simpleButton45_Click);
            this.simpleButton15 = StepButton(this.xtraTabPageSales, "simpleButton15", "Offer statuses", this.simpleButton15_Click);
            this.simpleButton11 = StepButton(this.xtraTabPageSales, "simpleButton11", "Offers", this.simpleButton11_Click);
            this.simpleButtonForecast = StepButton(this.xtraTabPageSales, "simpleButtonForecast", "Forecast", this.simpleButton1_Click_1);
            this.xtraTabPageDocuments.Name = "xtraTabPageDocuments";
            this.xtraTabPageDocuments.Text = "Documents";
            this.simpleButton44 = StepButton(this.xtraTabPageDocuments, "simpleButton44", "Document types", this.simpleButton44_Click);
            this.simpleButton43 = StepButton(this.xtraTabPageDocuments, "simpleButton43", "Documents", this.simpleButton43_Click);
            this.xtraTabPageCampaigns.Name = "xtraTabPageCampaigns";
            this.xtraTabPageCampaigns.Text = "Campaigns";
            this.simpleButton20 = StepButton(this.xtraTabPageCampaigns, "simpleButton20", "Pools", this.simpleButton20_Click);
            this.simpleButton57 = StepButton(this.xtraTabPageCampaigns, "simpleButton57", "Pool targets", this.simpleButton57_Click);
            this.simpleButton27 = StepButton(this.xtraTabPageCampaigns, "simpleButton27", "Campaigns", this.simpleButton27_Click);
            this.simpleButton28 = StepButton(this.xtraTabPageCampaigns, "simpleButton28", "Exposures", this.simpleButton28_Click);
            this.xtraTabPageActivities.Name = "xtraTabPageActivities";
            this.xtraTabPageActivities.Text = "Activities";
            this.simpleButton23 = StepButton(this.xtraTabPageActivities, "simpleButton23", "Activities", this.simpleButton23_Click);
            this.simpleButton24 = StepButton(this.xtraTabPageActivities, "simpleButton24", "Activity contacts", this.simpleButton24_Click);
            this.simpleButton25 = StepButton(this.xtraTabPageActivities, "simpleButton25", "Activity participants", this.simpleButton25_Click);
            this.xtraTabPageHR.Name = "xtraTabPageHR";
            this.xtraTabPageHR.Text = "Human resources";
            this.simpleButton32 = StepButton(this.xtraTabPageHR, "simpleButton32", "Positions", this.simpleButton32_Click);
            this.simpleButton33 = StepButton(this.xtraTabPageHR, "simpleButton33", "Position info", this.simpleButton33_Click);
            this.simpleButton30 = StepButton(this.xtraTabPageHR, "simpleButton30", "Applicants", this.simpleButton30_Click);
            this.simpleButton31 = StepButton(this.xtraTabPageHR, "simpleButton31", "Applicant info", this.simpleButton31_Click);
            //
            // progressBarControl1
            //
            this.progressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(760, 22);
            this.progressBarControl1.TabIndex = 1;
            //
            // memoEdit1
            //
            this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.TabIndex = 2;
            //
            // openFileDialog1
            //
            this.openFileDialog1.Filter = "Old CRM data file (*.mdb)|*.mdb|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Open the old CRM's data file";
            //
            // users
            //
            this.users.DataSetName = "Users";
            //
            // uSERSBindingSource
            //
            this.uSERSBindingSource.DataMember = "USERS";
            this.uSERSBindingSource.DataSource = this.users;
            //
            // FormImport
            //
            this.ClientSize = new System.Drawing.Size(760, 600);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.xtraTabControlDBMigrate);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormImport";
            this.Text = "Import from the old CRM";
            this.Load += new System.EventHandler(this.FormImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlDBMigrate)).EndInit();
            this.xtraTabControlDBMigrate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlMain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.users)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uSERSBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        // True while a step runs: its loop calls Application.DoEvents, which would run another step's click inside it.
        private bool stepRunning;

        // A step button in the page's next free place, in columns of eight.
        private DevExpress.XtraEditors.SimpleButton StepButton(DevExpress.XtraTab.XtraTabPage page, string name, string text, System.EventHandler click)
        {
            DevExpress.XtraEditors.SimpleButton button = new DevExpress.XtraEditors.SimpleButton();
            int n = page.Controls.Count;
            button.Location = new System.Drawing.Point(12 + 240 * (n / 8), 12 + 34 * (n % 8));
            button.Name = name;
            button.Size = new System.Drawing.Size(228, 26);
            button.TabIndex = n;
            button.Text = text;
            button.Click += (s, e) => { if (stepRunning) return; stepRunning = true; try { click(s, e); } finally { stepRunning = false; } };
            page.Controls.Add(button);
            return button;
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarSubItem barSubItemUtilities;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItemForecast103;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlDBMigrate;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWelcome;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCompanies;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageContacts;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageProjects;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSales;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDocuments;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCampaigns;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageActivities;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHR;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlMain;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private CRMManager.Users users;
        private System.Windows.Forms.BindingSource uSERSBindingSource;
        private CRMManager.UsersTableAdapters.USERSTableAdapter uSERSTableAdapter;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRunAll;
        private DevExpress.XtraEditors.SimpleButton simpleButton50;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUsers;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton40;
        private DevExpress.XtraEditors.SimpleButton simpleButton26;
        private DevExpress.XtraEditors.SimpleButton simpleButton39;
        private DevExpress.XtraEditors.SimpleButton simpleButton14;
        private DevExpress.XtraEditors.SimpleButton simpleButton17;
        private DevExpress.XtraEditors.SimpleButton simpleButton18;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.SimpleButton simpleButton55;
        private DevExpress.XtraEditors.SimpleButton simpleButton19;
        private DevExpress.XtraEditors.SimpleButton simpleButton22;
        private DevExpress.XtraEditors.SimpleButton simpleButton34;
        private DevExpress.XtraEditors.SimpleButton simpleButton37;
        private DevExpress.XtraEditors.SimpleButton simpleButton42;
        private DevExpress.XtraEditors.SimpleButton simpleButton38;
        private DevExpress.XtraEditors.SimpleButton simpleButton41;
        private DevExpress.XtraEditors.SimpleButton simpleButton35;
        private DevExpress.XtraEditors.SimpleButton simpleButton45;
        private DevExpress.XtraEditors.SimpleButton simpleButton15;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.SimpleButton simpleButtonForecast;
        private DevExpress.XtraEditors.SimpleButton simpleButton44;
        private DevExpress.XtraEditors.SimpleButton simpleButton43;
        private DevExpress.XtraEditors.SimpleButton simpleButton20;
        private DevExpress.XtraEditors.SimpleButton simpleButton57;
        private DevExpress.XtraEditors.SimpleButton simpleButton27;
        private DevExpress.XtraEditors.SimpleButton simpleButton28;
        private DevExpress.XtraEditors.SimpleButton simpleButton23;
        private DevExpress.XtraEditors.SimpleButton simpleButton24;
        private DevExpress.XtraEditors.SimpleButton simpleButton25;
        private DevExpress.XtraEditors.SimpleButton simpleButton32;
        private DevExpress.XtraEditors.SimpleButton simpleButton33;
        private DevExpress.XtraEditors.SimpleButton simpleButton30;
        private DevExpress.XtraEditors.SimpleButton simpleButton31;
    }
}
