/*
 * Configures and runs imports from a C5 SQL Server database into CRM tables: debtors into
 * companies, invoice headers, invoice lines, and price-book rows into products. On load the form
 * creates its lookup tables and checks that the schedule table exists. LoadSettings then restores
 * the configuration dataset c5DS from XML held in the settings database, adding default SELECT
 * statements and schedule rows wherever none exist. The Setup grids edit c5DS through binding
 * sources, and SaveSettings commits those edits and writes the XML back; every test and import
 * calls it first so it runs the SQL currently shown. Each import reads the source through
 * GetC5Data, matches rows against the target table by key, and updates or inserts according to the
 * row's AllowUpdate and AllowInsert flags. The handlers share two flags: _Importing blocks nested
 * imports, and _ScheduleHasChanged decides whether schedules are written back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace CRMManager.ModuleManagement.C5SQL {
    public partial class C5SQL : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Creates the designer controls first, because the three schedule controls must exist
        /// before their InfoChanged events can be wired below.
        /// </summary>
        public C5SQL() {
            InitializeComponent();
            // Add any constructor code after InitializeComponent call
            ucServiceScheduleDebtors.InfoChanged += new EventHandler(ucServiceScheduleDebtors_InfoChanged);
            // Any InfoChanged from one of the three schedule controls marks the schedules dirty,
            // so SaveSettings or C5SQL_FormClosing writes them.
            ucServiceScheduleInvoices.InfoChanged += new EventHandler(ucServiceScheduleInvoices_InfoChanged);
            ucServiceSchedulePriceBook.InfoChanged += new EventHandler(ucServiceSchedulePriceBook_InfoChanged);
        }

        /// <summary>
        /// True once a schedule control has reported a change since the last load or save.
        /// LoadSettings and SaveSchedules clear it; SaveSettings and C5SQL_FormClosing call
        /// SaveSchedules only while it is set.
        /// </summary>
        private bool _ScheduleHasChanged = false;

        /// <summary>
        /// Set while an import runs. The imports pump the message queue, so a click on an import
        /// button meanwhile would otherwise start a second import inside the first.
        /// </summary>
        private bool _Importing = false;
        /// <summary>
        /// Like the two handlers below, it only records that some schedule changed. It does not
        /// record which one, because SaveSchedules always writes all three rows.
        /// </summary>
        private void ucServiceSchedulePriceBook_InfoChanged(object sender, EventArgs e) {
            _ScheduleHasChanged = true;
        }

        private void ucServiceScheduleInvoices_InfoChanged(object sender, EventArgs e) {
            _ScheduleHasChanged = true;
        }

        private void ucServiceScheduleDebtors_InfoChanged(object sender, EventArgs e) {
            _ScheduleHasChanged = true;
        }

        /// <summary>
        /// Maps a text flag to a bool. It checks exact "1" and "0" first, then the first letter
        /// case-insensitively: t, y and j mean true, and f and n mean false. Anything else,
        /// including an empty string, gives false. For example "Yes" returns true and "nej" returns
        /// false.
        /// </summary>
        private bool IsTrueString(String bstr) {
            if (bstr == "1") return true;
            else if (bstr=="0") return false;
            else if (bstr.ToLower().StartsWith("t")) return true;
            else if (bstr.ToLower().StartsWith("f")) return false;
            else if (bstr.ToLower().StartsWith("y")) return true;
            else if (bstr.ToLower().StartsWith("n")) return false;
            else if (bstr.ToLower().StartsWith("j")) return true;
            else return false;
        }

        /// <summary>
        /// Probes the schedule table by filling it and treats any exception from the fill as a
        /// missing table. The user may then run the DDL script from the resources in an fScript
        /// window parented to this form's owner. On Cancel nothing is created.
        /// </summary>
        private void CheckForTables() {
            try {
                SettingsDSTableAdapters.ServiceScheduleTableAdapter adapter = new SettingsDSTableAdapters.ServiceScheduleTableAdapter();
                SettingsDS.ServiceScheduleDataTable dt = new SettingsDS.ServiceScheduleDataTable();
                adapter.Fill(dt);
            }
            catch {
                if (XtraMessageBox.Show("Some database tables needed for this module needs to be auto created at first. Press OK to allow for this.",
                    "Tables to create",System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK) {
                    String sql = Properties.Resources.DDLServiceScheduleTable.ToString();
                    fScript f = new fScript();
                    f.MdiParent = this.Owner;
                    f.Show();
                    f.UseSqlCmd = false;
                    f.RunScript(sql);
                }
            }

        }

        /// <summary>
        /// Turns a source value into trimmed text. A value padded with two code-2 characters and a
        /// space, such as "ABC" followed by them, becomes "ABC". DBNull.Value also gives an empty
        /// string, because its ToString returns an empty string.
        /// </summary>
        private string CleanText(object str) {
            //Data from SQL may be denoted with chr 2 meaning it may be ended with multiple chr 2
            // in addition to the normal space
            if (str == null) return ""; else {
                String retval = str.ToString();
                retval = retval.Replace(Convert.ToChar(2), ' ');
                retval = retval.Trim();
                return retval;
            }
        }

        /// <summary>
        /// Restores the configuration and the schedules into the form. Only the first row the
        /// Service adapter returns is read, and its Configuration XML is loaded into c5DS. Each
        /// config table that is still empty afterwards gets one default row, so every later Rows[0]
        /// access on Connect, DebtorConfig, InvoiceConfig, InvoiceLineConfig and ProductConfig
        /// finds a row. It also fills the country and user lookup tables, which C5SQL_Load must
        /// already have created.
        /// </summary>
        private void LoadSettings() {

            SettingsDSTableAdapters.ServiceTableAdapter adapter = new SettingsDSTableAdapters.ServiceTableAdapter();
            SettingsDS.ServiceDataTable dt = new SettingsDS.ServiceDataTable();
            adapter.Fill(dt);
            String dat="";
            if (dt.Rows.Count>0) {
                SettingsDS.ServiceRow row = (SettingsDS.ServiceRow)dt.Rows[0];
                dat = row.Configuration;
            }
            // An empty string means no stored configuration. ReadXml is then skipped and the
            // defaults below fill every table.
            if (dat != "") {
                c5DS.ReadXml(new System.IO.StringReader(dat));
            }

            // Added only when nothing was stored, so GetC5Data always finds Connect.Rows[0] to
            // build its connection string from.
            if (c5DS.Connect.Rows.Count == 0) c5DS.Connect.AddConnectRow(@".\SQLExpress", "CCRMDB", true, "", "");

            String sql;
// Default debtor query. Its column aliases are the names RunImportDebtors reads (DebtorId, Name,
// ZipCity, Country2, PhoneFull and so on). An edited query must keep those aliases, or the
// matching fields fall back to empty values. The WHERE clause leaves out accounts containing
// 'standard' or 'div'.
sql = @"select CUSTTABLE.ACCOUNT AS DebtorId, CUSTTABLE.NAME AS ""Name"", CUSTTABLE.DEPARTMENT AS Department, CUSTTABLE.ADDRESS1 AS Address1, CUSTTABLE.ADDRESS2 AS Address2, CUSTTABLE.ZIPCITY, '' as ""State"", COUNTRY.VATCOUNTRYCODE AS Country2, CUSTTABLE.EMAIL AS Mail, CUSTTABLE.FAX AS Fax, CUSTTABLE.PHONE AS PhoneFull, CUSTTABLE.SALESREP AS Owner, CUSTTABLE.URL AS Web, CUSTTABLE.VATNUMBER AS CVR, 0 AS PrimRelationId, 0 AS PotentialId, 1 AS Priority, '' AS BankAccount FROM CUSTTABLE JOIN COUNTRY ON CUSTTABLE.COUNTRY = COUNTRY.COUNTRY WHERE ACCOUNT NOT LIKE '%standard%' AND ACCOUNT NOT LIKE '%div%'";
// Added only when the stored XML had no debtor row, so a query the user has edited is never
// replaced.
if (c5DS.DebtorConfig.Rows.Count == 0) c5DS.DebtorConfig.AddDebtorConfigRow(true, true , "Company",sql );
            
// Default invoice-header query, with aliases matching the names read in RunImportHeaders. The
// constant 1 AS IsVatIncluded gives every header imported with this query IsVatIncluded true. The
// three empty aux columns arrive as empty strings.
sql = @"select NUMBER_ AS InvoiceId, NAME AS DebtorName, ACCOUNT AS DebtorId, CURRENCY AS Currency, DOCUMENTDATE AS ""Date"", YOURREF AS YourReference, OURREF AS OurReference, 1 AS IsVatIncluded, VATAMOUNT AS VatAmount, INVOICEAMOUNT AS NetAmount, ATTENTION AS Attention, DELIVERYDATE AS DueDate, '' AS C5InvoiceAux1, '' AS C5InvoiceAux2, '' AS C5InvoiceAux3 from SALESTABLE";
if (c5DS.InvoiceConfig.Rows.Count == 0) c5DS.InvoiceConfig.AddInvoiceConfigRow(true,true,true,sql);
            
// Default invoice-line query. It joins each sales line to its item to get the description and
// group, and its aliases match RunImportLines.
sql = @"SELECT SALESLINE.NUMBER_ AS InvoiceId, SALESLINE.LINENUMBER AS InvoiceLineId, SALESLINE.DELIVERY AS DeliveryDate, SALESLINE.ITEMNUMBER AS ProductId, INVENTABLE.ITEMNAME1 AS ""Description"",  INVENTABLE.GROUP_ AS ProductGroup, SALESLINE.QTY AS Quantity, SALESLINE.PRICE AS UnitGrossPrice, SALESLINE.DISCOUNT AS DiscountAsPercent, SALESLINE.AMOUNT AS TotalNetAmount, SALESLINE.UNITCODE AS UnitName, SALESLINE.COSTPRICE AS UnitCostPrice, '' AS C5LineAux1, '' AS C5LineAux2, '' AS C5LineAux3 FROM SALESLINE JOIN INVENTABLE ON INVENTABLE.ITEMNUMBER = SALESLINE.ITEMNUMBER";
if (c5DS.InvoiceLineConfig.Rows.Count == 0) c5DS.InvoiceLineConfig.AddInvoiceLineConfigRow(true,true,true,sql);


// Default product query. It yields one row per INVENPRICE entry, so an item with several price
// groups gives several rows; RunImportPricebook tells them apart by ReferenceId combined with
// ProductGroup.
sql = @" select INVENTABLE.ITEMNUMBER AS ReferenceId, INVENTABLE.ITEMNAME1 AS Name, INVENTABLE.ITEMNAME2 AS ""Description"", INVENPRICE.PRICE AS UnitPrice, 0 AS Value1, 0 AS Value2, 0 AS Value3, 0 AS Value4, '' AS Account, INVENTABLE.GROUP_ AS Book, 0 AS Discontinued, INVENPRICE.PRICEGROUP ProductGroup, 0 AS FloatingPrice from INVENTABLE JOIN INVENPRICE ON INVENPRICE.ITEMNUMBER = INVENTABLE.ITEMNUMBER";
if (c5DS.ProductConfig.Rows.Count == 0) c5DS.ProductConfig.AddProductConfigRow(true,true,true , sql);

            // Marks the loaded and default rows as unchanged, so c5DS.HasChanges in
            // C5SQL_FormClosing only reports edits made after loading.
            c5DS.AcceptChanges();
            SettingsDSTableAdapters.ServiceScheduleTableAdapter adaptersch = new SettingsDSTableAdapters.ServiceScheduleTableAdapter();
            SettingsDS.ServiceScheduleDataTable dtsch = new SettingsDS.ServiceScheduleDataTable();
            adaptersch.Fill(dtsch);

            // Each of the three schedule rows is created once with fixed default values and
            // written at once, so SaveSchedules can later rely on finding all three.
            if (dtsch.FindByServiceIdSubId("C5SQL", "Debtors") == null) {
                dtsch.AddServiceScheduleRow("C5SQL", "Debtors", "1111111", 1440, DateTime.Today.Date);
                adaptersch.Update(dtsch);
            }
            if (dtsch.FindByServiceIdSubId("C5SQL", "Invoices") == null) {
                dtsch.AddServiceScheduleRow("C5SQL", "Invoices", "1111111", 1440, DateTime.Today.Date);
                adaptersch.Update(dtsch);
            }
            if (dtsch.FindByServiceIdSubId("C5SQL", "PriceBook") == null) {
                dtsch.AddServiceScheduleRow("C5SQL", "PriceBook", "1111111", 1440, DateTime.Today.Date);
                adaptersch.Update(dtsch);
            }

            // FindByServiceIdSubId cannot return null here, because the three rows were ensured
            // above.
            SettingsDS.ServiceScheduleRow SchRow = dtsch.FindByServiceIdSubId("C5SQL", "Debtors");
            ucServiceScheduleDebtors.SetSchedule(SchRow.Weekdays, SchRow.Period, SchRow.StartingAt);
            SchRow = dtsch.FindByServiceIdSubId("C5SQL", "Invoices");
            ucServiceScheduleInvoices.SetSchedule(SchRow.Weekdays, SchRow.Period, SchRow.StartingAt);
            SchRow = dtsch.FindByServiceIdSubId("C5SQL", "PriceBook");
            ucServiceSchedulePriceBook.SetSchedule(SchRow.Weekdays, SchRow.Period, SchRow.StartingAt);

            // Cleared after the SetSchedule calls, so loading values into the controls is not
            // counted as a user change, whatever events SetSchedule raises.
            _ScheduleHasChanged = false;


            // Refilled here so GetCountry3From2 and the sales-rep check in RunImportDebtors have
            // data. Both tables are created in C5SQL_Load before this runs.
            dtCountry23.Clear();
            FillCountry23();
            CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.UserTableAdapter myAdapter = new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.UserTableAdapter();
            try {
                // dtUsers holds the known user ids; RunImportDebtors replaces any sales rep not
                // found there with IMPORT.
                myAdapter.Fill(dtUsers);

            } finally {
                // The adapter is disposed even when Fill throws; the exception still propagates to
                // C5SQL_Load.
                if (myAdapter != null) myAdapter.Dispose();
            }

        }

        /// <summary>
        /// Creates dtUsers and dtCountry23 first. InitializeComponent declares these fields but
        /// never instantiates them, and LoadSettings fills both.
        /// </summary>
        private void C5SQL_Load(object sender, EventArgs e) {
            dtUsers = new CRMManager.ModuleManagement.C5File.FinC5AdminDS.UserDataTable();
            dtCountry23 = new CRMManager.ModuleManagement.C5File.FinC5AdminDS.Country23DataTable();

            // Runs before LoadSettings, which fills the same schedule table that CheckForTables
            // probes.
            CheckForTables();
            // Opens on the intro tab and the first setup sub-tab, whatever state the layout was
            // last saved in.
            tabbedControlGroupSetup.SelectedTabPage = layoutControlGroupFormat;
            tabbedControlGroupMain.SelectedTabPage = layoutControlGroupIntro;
            memoEditIntro.Text = "This option is used for management of import to Invoice tables as well as Debitor data and " +
                "Price Book data from C5 SQL." + Environment.NewLine + Environment.NewLine +
                "Please observe that the option requires a special license in order to be used within the CRM system. " +
                "This management utility is however visible regardless of such license." + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                "Use the 'Setup' page for setting up the SQL reading options including schedules." + Environment.NewLine + Environment.NewLine +
                "Use the 'Run manual' page for testing the import specification and for manual run if required.";
            LoadSettings();

        }

        /// <summary>
        /// Closing goes through C5SQL_FormClosing, which offers to save unsaved configuration
        /// edits.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Saves the configuration and, only if they changed, the schedules.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            SaveSettings();
        }

        /// <summary>
        /// Copies each schedule control's weekdays, period and start into its row and writes all
        /// three in one Update. It needs the three rows created in LoadSettings; if one were
        /// absent, FindByServiceIdSubId would return null and the next assignment would throw.
        /// </summary>
        private void SaveSchedules() {
            SettingsDSTableAdapters.ServiceScheduleTableAdapter adaptersch = new SettingsDSTableAdapters.ServiceScheduleTableAdapter();
            SettingsDS.ServiceScheduleDataTable dtsch = new SettingsDS.ServiceScheduleDataTable();
            adaptersch.Fill(dtsch);

            SettingsDS.ServiceScheduleRow SchRow = dtsch.FindByServiceIdSubId("C5SQL", "Debtors");
            SchRow.Weekdays = ucServiceScheduleDebtors.GetWeekDays();
            SchRow.Period = ucServiceScheduleDebtors.GetPeriod();
            SchRow.StartingAt = ucServiceScheduleDebtors.GetStartingAt();
            SchRow = dtsch.FindByServiceIdSubId("C5SQL", "Invoices");
            SchRow.Weekdays = ucServiceScheduleInvoices.GetWeekDays();
            SchRow.Period = ucServiceScheduleInvoices.GetPeriod();
            SchRow.StartingAt = ucServiceScheduleInvoices.GetStartingAt();
            SchRow = dtsch.FindByServiceIdSubId("C5SQL", "PriceBook");
            SchRow.Weekdays = ucServiceSchedulePriceBook.GetWeekDays();
            SchRow.Period = ucServiceSchedulePriceBook.GetPeriod();
            SchRow.StartingAt = ucServiceSchedulePriceBook.GetStartingAt();
            adaptersch.Update(dtsch);
            _ScheduleHasChanged = false;
        }


        /// <summary>
        /// Stores c5DS as XML in the first Service row, or adds a row with id C5SQL when the table
        /// is empty. SaveEdits runs first, so values still held in an editor or binding source are
        /// in c5DS before WriteXml.
        /// </summary>
        private void SaveSettings() {
            //Save db data
            SaveEdits();
            SettingsDSTableAdapters.ServiceTableAdapter adapter = new SettingsDSTableAdapters.ServiceTableAdapter();
            SettingsDS.ServiceDataTable dt = new SettingsDS.ServiceDataTable();
            adapter.Fill(dt);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            String dat = "";
            c5DS.WriteXml(new System.IO.StringWriter(sb));
            dat = sb.ToString();
            if (dt.Rows.Count > 0) {
                SettingsDS.ServiceRow row = (SettingsDS.ServiceRow)dt.Rows[0];
                row.Configuration = dat;
            }
            else {
                dt.AddServiceRow("C5SQL", dat);
            }
            adapter.Update(dt);
            // Runs after the database write so that c5DS.HasChanges becomes false and closing the
            // form does not prompt again.
            c5DS.AcceptChanges();
            if (_ScheduleHasChanged) SaveSchedules();


        }

        /// <summary>
        /// Validate commits the focused editor's value to its binding. EndEdit on each of the five
        /// binding sources then pushes any pending row edit into c5DS. Without these calls, the
        /// last edited cell would be absent from WriteXml and from HasChanges.
        /// </summary>
        private void SaveEdits() {
            //Close all edits
            this.Validate();
            connectBindingSource.EndEdit();
            debtorConfigBindingSource.EndEdit();
            invoiceConfigBindingSource.EndEdit();
            invoiceLineConfigBindingSource.EndEdit();
            productConfigBindingSource.EndEdit();
        }

        /// <summary>
        /// Commits pending edits before HasChanges is checked, so an edit still in a cell counts.
        /// Answering No discards the configuration edits, but changed schedules are saved either
        /// way, and closing is never cancelled.
        /// </summary>
        private void C5SQL_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            SaveEdits();
            if (c5DS.HasChanges()) {
                if (XtraMessageBox.Show("The configuration is edited but not saved yet. Do you want to save?", "Not saved",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                    SaveSettings();
                }
            }
            if (_ScheduleHasChanged) SaveSchedules();
        }



        /// <summary>
        /// Runs SelectSQL as plain text against the SQL Server described by Connect.Rows[0] and
        /// returns all result rows in a DataTable. Server becomes the data source and Alias the
        /// initial catalog. Any connection or query error propagates to the caller, which logs it.
        /// </summary>
        private System.Data.DataTable GetC5Data(string SelectSQL) {
            System.Data.SqlClient.SqlConnectionStringBuilder sb = new System.Data.SqlClient.SqlConnectionStringBuilder();
            C5DS.ConnectRow con = (C5DS.ConnectRow)c5DS.Connect.Rows[0];
            sb.DataSource = con.Server;
            sb.InitialCatalog = con.Alias;
            sb.IntegratedSecurity = con.WindowsAuth;
            sb.UserID = con.UserId;
            sb.Password = con.Password;
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(sb.ConnectionString)) {
                cn.Open();
                System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = SelectSQL;
                // CloseConnection closes the connection when the reader closes. DataTable.Load
                // reads to the end and closes the reader, and the using block disposes the
                // connection on every path.
                System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                System.Data.DataTable retval = new System.Data.DataTable();
                retval.Load(rd);
                cn.Close();
                return retval;
            }
        }

        /// <summary>
        /// Shows the rows in a new non-modal window with a grid. ForceInitialize makes the grid
        /// create its columns from dt before the view is configured. BestFitColumns then measures
        /// only the first 100 rows, which keeps large results quick.
        /// </summary>
        private void ShowTestData(System.Data.DataTable dt, String caption) {
            DevExpress.XtraEditors.XtraForm f = new DevExpress.XtraEditors.XtraForm();
            f.Text = caption;
            // The window's width follows this form's width minus 60 pixels; its height stays at
            // the form default.
            f.Width = this.Width - 60;
            DevExpress.XtraGrid.GridControl gc = new DevExpress.XtraGrid.GridControl();
            f.Controls.Add(gc);
            gc.Dock = System.Windows.Forms.DockStyle.Fill;
            gc.DataSource = dt;
            gc.ForceInitialize();
            ((DevExpress.XtraGrid.Views.Grid.GridView)gc.MainView).OptionsView.ShowGroupPanel = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)gc.MainView).OptionsView.ColumnAutoWidth = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)gc.MainView).BestFitMaxRowCount = 100;
            ((DevExpress.XtraGrid.Views.Grid.GridView)gc.MainView).BestFitColumns();
            f.Show();
        }

        /// <summary>
        /// Inserts the line at the start of memoEdit1, so the newest message is on top. The prefix
        /// is the time of day, for example 14:03:27.1234567.
        /// </summary>
        private void LogMessage(String msg) {
            memoEdit1.SelectionStart = 0;
            memoEdit1.SelectionLength = 0;
            memoEdit1.SelectedText = DateTime.Now.TimeOfDay.ToString() + "  " + msg + Environment.NewLine;
        }

        /// <summary>
        /// Saves first so the query run is the one currently in the grid, then runs the debtor
        /// SELECT and shows the result. Any exception, from the connection or from the SQL, is
        /// logged rather than shown as a dialog. Nothing is written to the CRM tables.
        /// </summary>
        private void TestDebtors() {
            SaveSettings();
            try {
                // The message names the table of the default query, but the SQL actually run is
                // whatever is configured.
                LogMessage("Trying to open CUSTTABLE in C5");
                System.Data.DataTable t = GetC5Data(((C5DS.DebtorConfigRow)c5DS.DebtorConfig.Rows[0]).SQLSelect);
                ShowTestData(t, "Debtors");
                // The row and column counts give a quick check that the query returned the
                // expected shape.
                LogMessage("File parsed. Contains " + t.Rows.Count.ToString() + " records and " + t.Columns.Count.ToString() + " columns");
                LogMessage("Test finished. Success.");
            }
            catch (Exception ex) {
                LogMessage(ex.Message);
            }
        }
        private void simpleButton1_Click(object sender, EventArgs e) {
            TestDebtors();
        }


        /// <summary>
        /// Same pattern as TestDebtors, applied to the invoice-header query.
        /// </summary>
        private void TestHeaders() {
            SaveSettings();
            try {
                LogMessage("Trying to open SALESTABLE in C5");
                System.Data.DataTable t = GetC5Data(((C5DS.InvoiceConfigRow)c5DS.InvoiceConfig.Rows[0]).SQLSelect);
                ShowTestData(t, "Invoices");
                LogMessage("File parsed. Contains " + t.Rows.Count.ToString() + " records and " + t.Columns.Count.ToString() + " columns");
                LogMessage("Test finished. Success.");
            }
            catch (Exception ex) {
                LogMessage(ex.Message);
            }
        }
        private void simpleButton2_Click(object sender, EventArgs e) {
            TestHeaders();
        }

        /// <summary>
        /// Same pattern as TestDebtors, applied to the invoice-line query.
        /// </summary>
        private void TestLines() {
            SaveSettings();
            try {
                LogMessage("Trying to open SALESLINETABLE in C5");
                System.Data.DataTable t = GetC5Data(((C5DS.InvoiceLineConfigRow)c5DS.InvoiceLineConfig.Rows[0]).SQLSelect);
                ShowTestData(t, "Invoice Lines");
                LogMessage("File parsed. Contains " + t.Rows.Count.ToString() + " records and " + t.Columns.Count.ToString() + " columns");
                LogMessage("Test finished. Success.");
            }
            catch (Exception ex) {
                LogMessage(ex.Message);
            }
        }
        private void simpleButton3_Click(object sender, EventArgs e) {
            TestLines();
        }

        /// <summary>
        /// Same pattern as TestDebtors, applied to the product query.
        /// </summary>
        private void TestPricelist() {
            SaveSettings();
            try {
                LogMessage("Trying to open INVENTABLE and INVENPRICE in C5");
                System.Data.DataTable t = GetC5Data(((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).SQLSelect);
                ShowTestData(t, "Products");
                LogMessage("File parsed. Contains " + t.Rows.Count.ToString() + " records and " + t.Columns.Count.ToString() + " columns");
                LogMessage("Test finished. Success.");
            }
            catch (Exception ex) {
                LogMessage(ex.Message);
            }
        }
        private void simpleButton4_Click(object sender, EventArgs e) {
            TestPricelist();
        }

        /// <summary>
        /// Looks up the two-letter code in dtCountry23, so "DK" returns "DNK". An unknown code
        /// yields a single space rather than an empty string, so the empty-string checks in
        /// RunImportDebtors treat it as a value.
        /// </summary>
        private string GetCountry3From2(string Country2) {
            CRMManager.ModuleManagement.C5File.FinC5AdminDS.Country23Row row = dtCountry23.FindByCountry2(Country2);
            if (row!=null) {
                return row.Country3;
            } else {
                return " ";
            }
        }

        /// <summary>
        /// Takes the text before the first space at index 3 or later as the postal code: "1234
        /// Sometown" gives "1234", and "AB-12 City" gives "AB-12". Starting the search at 3 skips
        /// spaces in the first three characters. With no such space, IndexOf gives -1 and Substring
        /// throws; RunImportDebtors catches that and uses an empty zip.
        /// </summary>
        private string GetZipFromZipCity(string ZipCity) {
            int iZipLen = ZipCity.IndexOf(" ", 3);
            return ZipCity.Substring(0,iZipLen).Trim();
            
        }
        /// <summary>
        /// Returns what follows that same space, so "1234 Sometown" gives "Sometown". With no
        /// space, iZipLen is -1, Remove(0, 0) removes nothing, and the whole trimmed text becomes
        /// the city.
        /// </summary>
        private string GetCityFromZipCity(string ZipCity) {
            int iZipLen = ZipCity.IndexOf(" ", 3);
            return ZipCity.Remove(0,iZipLen+1).Trim();
        }

        /// <summary>
        /// A number starting with 00 is taken to carry a prefix up to the first space, which is
        /// dropped. Spaces, dashes and parentheses are then removed. "0045 12 34-56 78" gives
        /// "12345678" and "(12) 34 56" gives "123456". A number starting with 00 but containing no
        /// space keeps everything.
        /// </summary>
        private string GetPhoneLocal(string PhoneFull) {
            String retval;
            bool hasPhoneCode = PhoneFull.IndexOf("00")==0;
            if (hasPhoneCode) {
                retval = PhoneFull.Remove(0, PhoneFull.IndexOf(" ")+1);
            }
            else {
                retval = PhoneFull;
            }
            retval = retval.Replace(" ", "");
            retval = retval.Replace("-", "");
            retval = retval.Replace("(", "");
            retval = retval.Replace(")", "");
            return retval;
        }

        /// <summary>
        /// Returns the part before the first space with its 00 removed, so "0045 12345678" gives
        /// "45". A number not starting with 00 gives an empty string. A number starting with 00 but
        /// containing no space makes Remove(-1) throw, which the caller catches.
        /// </summary>
        private string GetPhoneCode(string PhoneFull) {
            String retval;
            bool hasPhoneCode = PhoneFull.IndexOf("00") == 0;
            if (hasPhoneCode) {
                retval = PhoneFull.Remove(PhoneFull.IndexOf(" "));
                retval = retval.Replace("00", "").Trim();
            }
            else {
                retval = "";
            }
            return retval;
        }

        /// <summary>
        /// Null gives an empty string. Longer text is cut to MaxLength characters and then trimmed,
        /// so the result can be shorter still. With MaxLength 12, "ABCDEFGHIJKLMN" gives
        /// "ABCDEFGHIJKL"; text within the limit is only trimmed.
        /// </summary>
        public static string TruncateString(string s, int MaxLength) {
            if (s==null) return ""; else if (s.Length > MaxLength) {
                return s.Remove(MaxLength).Trim();
            } else {
                return s.Trim();
            }

        }

        /// <summary>
        /// Imports debtors into the company table one row at a time. Each row is looked up by its
        /// cleaned account. An existing company is updated only when AllowUpdate is set, and a new
        /// one is inserted only when AllowInsert is set; each change is written to the database at
        /// once. The update and insert counts are logged at the end.
        /// </summary>
        private void RunImportDebtors() {
            if (_Importing) return;
            int cnt = 0;
            int cntInsert = 0;
            // Saves before the flags are read, so values just edited in the grid apply.
            SaveSettings();
            bool AllowUpdate = ((C5DS.DebtorConfigRow)c5DS.DebtorConfig.Rows[0]).AllowUpdate;
            bool AllowInsert = ((C5DS.DebtorConfigRow)c5DS.DebtorConfig.Rows[0]).AllowInsert;

            // With both flags off, nothing is read from C5.
            if ((!AllowInsert) & (!AllowUpdate)) {
                LogMessage("No invoice import as AllowInsert and AllowUpdate are specified as false.");
            }
            else {
                try {
                    _Importing = true;
                    LogMessage("Trying to open CUSTTABLE in C5");
                    System.Data.DataTable dt = GetC5Data(((C5DS.DebtorConfigRow)c5DS.DebtorConfig.Rows[0]).SQLSelect);

                    CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.CompanyTableAdapter myAdapter
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.CompanyTableAdapter();
                    CRMManager.ModuleManagement.C5File.FinC5AdminDS.CompanyDataTable differentDataTable
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDS.CompanyDataTable();

                    // Each field read below falls back to an empty string when its column is
                    // absent from the query or holds NULL, because casting DBNull to String
                    // throws. DataTable column lookup ignores case, so the default query's ZIPCITY
                    // column matches "ZipCity".
                    foreach (DataRow dr in dt.Rows) {
                        String CustTableAccount;
                        try { CustTableAccount = (String)dr["DebtorId"]; } catch { CustTableAccount = "";}
                        String CustTableName;
                        try { CustTableName = (String)dr["Name"]; } catch { CustTableName = ""; }
                        String CustTableDepartment;
                        try { CustTableDepartment = (String)dr["Department"]; } catch { CustTableDepartment = ""; }
                        String CustTableAddress1;
                        try { CustTableAddress1 = (String)dr["Address1"]; } catch { CustTableAddress1 = ""; }
                        String CustTableAddress2;
                        try { CustTableAddress2 = (String)dr["Address2"]; } catch { CustTableAddress2 = ""; }
                        String CustTableZip;
                        try { CustTableZip = GetZipFromZipCity((String)dr["ZipCity"]); } catch { CustTableZip = ""; }
                        String CustTableCity;
                        try { CustTableCity = GetCityFromZipCity((String)dr["ZipCity"]); } catch { CustTableCity = ""; }
                        String CustTableState;
                        try { CustTableState = (String)dr["State"]; } catch { CustTableState = ""; }
                        String CustCountryCode;
                        // A NULL or absent Country2 gives an empty country code here. A code not
                        // found in dtCountry23 gives a single space from GetCountry3From2.
                        try { CustCountryCode = GetCountry3From2((String)dr["Country2"]); } catch { CustCountryCode = ""; }
                        String CustTablePhone;
                        try { CustTablePhone = GetPhoneLocal((String)dr["PhoneFull"]); } catch { CustTablePhone = ""; }
                        String CustTableFax;
                        try { CustTableFax = GetPhoneLocal((String)dr["Fax"]);} catch { CustTableFax = ""; }
                        String CustTableEMail;
                        try { CustTableEMail = (String)dr["Mail"]; } catch { CustTableEMail = ""; }
                        String CustTableURL;
                        try { CustTableURL = (String)dr["Web"]; } catch { CustTableURL = ""; }
                        String CustTableSalesRep;
                        try { CustTableSalesRep = (String)dr["Owner"]; } catch { CustTableSalesRep = ""; }
                        // A sales rep not found among the user ids in dtUsers becomes IMPORT.
                        if (dtUsers.FindByUserId(CustTableSalesRep)==null) CustTableSalesRep = "IMPORT";
                        String CustTablePhoneCode;
                        try { CustTablePhoneCode = GetPhoneCode((String)dr["PhoneFull"]); } catch { CustTablePhoneCode = ""; }
                        String CustTableVATNumber;
                        try { CustTableVATNumber = (String)dr["CVR"]; } catch { CustTableVATNumber = ""; }
                        String CustTableGroup;
                        // DebtorGroup is not in the default query, so it stays empty unless the
                        // query adds that alias. It is cut to 12 characters.
                        try { CustTableGroup = (String)dr["DebtorGroup"]; } catch { CustTableGroup = ""; }
                        CustTableGroup = TruncateString(CustTableGroup, 12);

                        // Rows without an account cannot be matched and are skipped entirely; they
                        // count in neither total.
                        if (CustTableAccount != "") {
                            //Update existing or insert new
                            myAdapter.FillByCustomerKey(differentDataTable, CleanText(CustTableAccount));
                            CRMManager.ModuleManagement.C5File.FinC5AdminDS.CompanyRow row =null;
                            // If the key finds more than one company, only the first is used.
                            if (differentDataTable.Rows.Count > 0) row= (CRMManager.ModuleManagement.C5File.FinC5AdminDS.CompanyRow)differentDataTable.Rows[0];
                            if (row != null) {
                                if (AllowUpdate) {
                                    // Only non-empty source values overwrite, so a blank field in
                                    // C5 never clears data already in the CRM.
                                    if (CustTableAddress1 != "") row.Address1 = CleanText(CustTableAddress1);
                                    if (CustTableAddress2 != "") row.Address2 = CleanText(CustTableAddress2);
                                    if (CustTableCity != "") row.City = CleanText(CustTableCity);
                                    if (CustCountryCode != "")  row.Country = CustCountryCode;
                                    if (CustTableVATNumber != "") row.CVR = CleanText(CustTableVATNumber);
                                    if (CustTableDepartment != "") row.Department = CleanText(CustTableDepartment);
                                    if (CustTableFax != "") row.Fax = CleanText(CustTableFax);
                                    if (CustTableEMail != "") row.Mail = CleanText(CustTableEMail);
                                    if (CustTableName != "") row.Name = CleanText(CustTableName);
                                    if (CustTableSalesRep != "") row.Owner = CleanText(CustTableSalesRep);
                                    if (CustTablePhone != "") row.Phone = CleanText(CustTablePhone);
                                    if (CustTablePhoneCode != "") row.PhoneCode = CleanText(CustTablePhoneCode);
                                    if (CustTableState != "") row.State = CleanText(CustTableState);
                                    if (CustTableURL != "") row.Web = CleanText(CustTableURL);
                                    if (CustTableZip != "") row.Zip = CleanText(CustTableZip);
                                    if (CustTableGroup != "") row.DebtorGroup = CleanText(CustTableGroup);

                                    // Each company is written as it is processed, so companies
                                    // handled before a failure stay saved.
                                    myAdapter.Update(differentDataTable);
                                    if (checkEditDetailLog.Checked) LogMessage("Updating company " + CustTableAccount + " "+CustTableName);
                                    cnt++;
                                }

                            }
                            else {
                                if (AllowInsert) {
                                    // These defaults apply only to new companies: owner IMPORT,
                                    // country DNK and phone code 45 when the source gave none.
                                    if (CustTableSalesRep == "") CustTableSalesRep = "IMPORT";
                                    if (CustCountryCode == "") CustCountryCode = "DNK";
                                    if (CustTablePhoneCode == "") CustTablePhoneCode = "45";
                                    // New companies get these fixed relation, potential and
                                    // priority values. The PrimRelationId, PotentialId and
                                    // Priority columns of the query are not read.
                                    int PrimRelationId = 1;
                                    int PotentialId = 1;
                                    int Priority = 0;

                                    differentDataTable.AddCompanyRow(
                                    CleanText(CustTableName),
                                    CleanText(CustTableAddress1),
                                    CleanText(CustTableAddress2),
                                    CleanText(CustTableZip), CleanText(CustTableCity),
                                    CleanText(CustTableState), CleanText(CustCountryCode),
                                    CleanText(CustTablePhone), CleanText(CustTableFax),
                                    CleanText(CustTableEMail), CleanText(CustTableURL),
                                    PrimRelationId, PotentialId, CleanText(CustTableSalesRep),
                                    CleanText(CustTablePhoneCode), Priority,
                                    CleanText(CustTableVATNumber), "", CleanText(CustTableAccount),
                                    CleanText(CustTableDepartment), CleanText(CustTableGroup));
                                    myAdapter.Update(differentDataTable);
                                    if (checkEditDetailLog.Checked) LogMessage("Adding company   " + CustTableAccount + " "+CustTableName);
                                    cntInsert++;
                                }
                            }

                        }
                        // Lets the log repaint between rows.
                        Application.DoEvents();

                    }

                }
                catch (Exception ex) {
                    // An error ends the loop, and the counts below still report the work done
                    // before it.
                    LogMessage(ex.Message);
                }
                // Cleared after the catch, so a failed import does not block later ones.
                _Importing = false;
                LogMessage("Import finished. " + cntInsert.ToString() + " inserted. " + cnt.ToString() + " updated.");

            }

        }

        private void simpleButton5_Click(object sender, EventArgs e) {
            RunImportDebtors();
        }

        /// <summary>
        /// Imports invoice headers. The whole target table is loaded, each source row is matched by
        /// InvoiceId in memory, and one Update at the end writes every change. If anything throws
        /// before that Update, none of this run's row changes are written, though a flush already
        /// done stays.
        /// </summary>
        private void RunImportHeaders() {
            if (_Importing) return;
            int cnt = 0;
            int cntInsert = 0;
            SaveSettings();
            bool AllowUpdate = ((C5DS.InvoiceConfigRow)c5DS.InvoiceConfig.Rows[0]).AllowUpdate;
            bool AllowInsert = ((C5DS.InvoiceConfigRow)c5DS.InvoiceConfig.Rows[0]).AllowInsert;

            if ((!AllowInsert) & (!AllowUpdate)) {
                LogMessage("No invoice import as AllowInsert and AllowUpdate are specified as false.");
            }
            else {
                try {
                    _Importing = true;
                    LogMessage("Trying to open SALESTABLE in C5");
                    // The source is read before any flush, so a failing source query leaves the
                    // target untouched.
                    System.Data.DataTable dt = GetC5Data(((C5DS.InvoiceConfigRow)c5DS.InvoiceConfig.Rows[0]).SQLSelect);
                    // FlushTarget deletes all stored headers before the target is loaded. The
                    // table filled below is then empty, so every source row becomes an insert when
                    // AllowInsert is set.
                    if (((C5DS.InvoiceConfigRow)c5DS.InvoiceConfig.Rows[0]).FlushTarget) {
                        using (CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter myAdapter
                            = new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter()) {
                            myAdapter.DeleteInvoiceHeaders();
                        }
                    }
                    CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.FinC5InvoiceTableAdapter myAdapter2
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.FinC5InvoiceTableAdapter();
                    CRMManager.ModuleManagement.C5File.FinC5AdminDS.FinC5InvoiceDataTable differentDataTable
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDS.FinC5InvoiceDataTable();

                    // Replaces the adapter's connection string with the CASHNET2 setting before
                    // Fill, so both Fill and the final Update use that database.
                    myAdapter2.Connection.ConnectionString = Properties.Settings.Default.CASHNET2ConnectionString;
                    myAdapter2.Fill(differentDataTable);

                    foreach (DataRow dr in dt.Rows) {
                        int C5InvoiceId;
                        // A value that does not convert gives InvoiceId 0, so all such rows share
                        // key 0: the first is inserted and the later ones are treated as updates
                        // of it.
                        try { C5InvoiceId = Convert.ToInt32(dr["InvoiceId"]); } catch { C5InvoiceId = 0; }
                        String C5Attention;
                        try { C5Attention = (String)dr["Attention"]; } catch { C5Attention = ""; }
                        String C5Currency;
                        try { C5Currency = (String)dr["Currency"]; } catch { C5Currency = ""; }
                        DateTime C5Date;
                        // Unconvertible or NULL dates fall back to 1 January 1900. Day and month
                        // are both 1, so the fallback reads the same in any culture's date order.
                        try { C5Date = Convert.ToDateTime(dr["Date"]); } catch { C5Date = Convert.ToDateTime("1-1-1900"); }
                        String C5DebtorId;
                        try { C5DebtorId = (String)dr["DebtorId"]; } catch { C5DebtorId = ""; }
                        String C5DebtorName;
                        try { C5DebtorName = (String)dr["DebtorName"]; } catch { C5DebtorName = ""; }
                        DateTime C5DueDate;
                        try { C5DueDate = Convert.ToDateTime(dr["DueDate"]); } catch { C5DueDate = Convert.ToDateTime("1-1-1900"); }
                        int tmpC5IsVatIncluded;
                        try { tmpC5IsVatIncluded = Convert.ToInt32(dr["IsVatIncluded"]); } catch { tmpC5IsVatIncluded = 0; }
                        // True only when the value converts to exactly 1; 0, 2 or a failed
                        // conversion all give false.
                        Boolean C5IsVatIncluded = (tmpC5IsVatIncluded == 1);
                        Decimal C5NetAmount;
                        try { C5NetAmount = Convert.ToDecimal(dr["NetAmount"]); } catch { C5NetAmount = Convert.ToDecimal(0.0); }
                        Decimal C5VatAmount;
                        try { C5VatAmount = Convert.ToDecimal(dr["VatAmount"]); } catch { C5VatAmount = Convert.ToDecimal(0.0); }
                        String C5OurReference;
                        try { C5OurReference = (String)dr["OurReference"]; } catch { C5OurReference = ""; }
                        String C5YourReference;
                        try { C5YourReference = (String)dr["YourReference"]; } catch { C5YourReference = ""; }
                        String C5InvoiceAux1;
                        try { C5InvoiceAux1 = (String)dr["C5InvoiceAux1"]; } catch { C5InvoiceAux1 = ""; }
                        String C5InvoiceAux2;
                        try { C5InvoiceAux2 = (String)dr["C5InvoiceAux2"]; } catch { C5InvoiceAux2 = ""; }
                        String C5InvoiceAux3;
                        try { C5InvoiceAux3 = (String)dr["C5InvoiceAux3"]; } catch { C5InvoiceAux3 = ""; }


                        // FindByInvoiceId also finds rows inserted earlier in this loop. A
                        // duplicate InvoiceId in the source is therefore inserted once and then
                        // counted as an update.
                        CRMManager.ModuleManagement.C5File.FinC5AdminDS.FinC5InvoiceRow row = differentDataTable.FindByInvoiceId(C5InvoiceId);

                        if (row != null) {
                            if (AllowUpdate) {
                                // Unlike the debtor import, every field is overwritten here, empty
                                // values included.
                                row.Attention = CleanText(C5Attention);
                                row.Currency = CleanText(C5Currency);
                                row.Date = C5Date;
                                row.DebtorId = CleanText(C5DebtorId);
                                row.DebtorName = CleanText(C5DebtorName);
                                row.DueDate = C5DueDate;
                                row.IsVatIncluded = C5IsVatIncluded;
                                row.NetAmount = C5NetAmount;
                                row.VatAmount = C5VatAmount;
                                row.OurReference = CleanText(C5OurReference);
                                row.YourReference = CleanText(C5YourReference);
                                row.C5InvoiceAux1 = CleanText(C5InvoiceAux1);
                                row.C5InvoiceAux2 = CleanText(C5InvoiceAux2);
                                row.C5InvoiceAux3 = CleanText(C5InvoiceAux3);
                                if (checkEditDetailLog.Checked) LogMessage("Updating invoice " + C5InvoiceId.ToString() + " "+C5DebtorName);
                                cnt++;
                            }

                        }
                        else {
                            if (AllowInsert) {
                                differentDataTable.AddFinC5InvoiceRow(
                                    C5InvoiceId, CleanText(C5Attention), CleanText(C5Currency), C5Date,
                                    CleanText(C5DebtorId), CleanText(C5DebtorName), C5DueDate, C5IsVatIncluded,
                                    C5NetAmount, C5VatAmount, CleanText(C5OurReference), CleanText(C5YourReference),
                                    CleanText(C5InvoiceAux1), CleanText(C5InvoiceAux2), CleanText(C5InvoiceAux3));
                                if (checkEditDetailLog.Checked) LogMessage("Adding invoice   " + C5InvoiceId.ToString() + " "+C5DebtorName);
                                cntInsert++;
                            }

                        }
                        Application.DoEvents();

                    }
                    // The single write for the whole run, reached only if no row threw.
                    myAdapter2.Update(differentDataTable);

                }
                catch (Exception ex) {
                    LogMessage(ex.Message);
                }
                _Importing = false;
                LogMessage("Import finished. " + cntInsert.ToString() + " inserted. " + cnt.ToString() + " updated.");

            }

        }

        private void simpleButton6_Click(object sender, EventArgs e) {
            RunImportHeaders();
        }


        /// <summary>
        /// Imports invoice lines in the same way as RunImportHeaders, with two differences: it
        /// matches on InvoiceId plus InvoiceLineId, and it keeps the adapter's own connection
        /// string. FlushTarget deletes the stored lines first, and the single Update after the loop
        /// writes all changes.
        /// </summary>
        private void RunImportLines() {
            if (_Importing) return;
            int cnt = 0;
            int cntInsert = 0;
            SaveSettings();
            bool AllowUpdate = ((C5DS.InvoiceLineConfigRow)c5DS.InvoiceLineConfig.Rows[0]).AllowUpdate;
            bool AllowInsert = ((C5DS.InvoiceLineConfigRow)c5DS.InvoiceLineConfig.Rows[0]).AllowInsert;

            if ((!AllowInsert) & (!AllowUpdate)) {
                LogMessage("No invoice line import as AllowInsert and AllowUpdate are specified as false.");
            }
            else {
                try {
                    _Importing = true;
                    LogMessage("Trying to open SALESLINETABLE in C5");
                    // Read before any flush, so a failing source query leaves the stored lines
                    // untouched.
                    System.Data.DataTable dt = GetC5Data(((C5DS.InvoiceLineConfigRow)c5DS.InvoiceLineConfig.Rows[0]).SQLSelect);
                    if (((C5DS.InvoiceLineConfigRow)c5DS.InvoiceLineConfig.Rows[0]).FlushTarget) {
                        using (CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter myAdapter
                            = new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter()) {
                            myAdapter.DeleteInvoiceLines();
                        }
                    }
                    CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.FinC5InvoiceLineTableAdapter myAdapter2
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.FinC5InvoiceLineTableAdapter();
                    CRMManager.ModuleManagement.C5File.FinC5AdminDS.FinC5InvoiceLineDataTable differentDataTable
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDS.FinC5InvoiceLineDataTable();

                    // Loads all stored lines so FindByInvoiceIdInvoiceLineId can match in memory.
                    myAdapter2.Fill(differentDataTable);

                    foreach (DataRow dr in dt.Rows) {
                        int C5InvoiceId;
                        // If either id falls back to 0, rows can collide on the key. For example,
                        // two rows on invoice 17 with unconvertible line ids both get key (17, 0),
                        // so the second updates the first.
                        try { C5InvoiceId = Convert.ToInt32(dr["InvoiceId"]); } catch { C5InvoiceId = 0; }
                        int C5InvoiceLineId;
                        try { C5InvoiceLineId = Convert.ToInt32(dr["InvoiceLineId"]); } catch { C5InvoiceLineId = 0; }
                        DateTime C5DeliveryDate;
                        try { C5DeliveryDate = Convert.ToDateTime(dr["DeliveryDate"]); } catch { C5DeliveryDate = Convert.ToDateTime("1-1-1900"); }
                        String C5ProductId;
                        try { C5ProductId = (String)dr["ProductId"]; } catch { C5ProductId = ""; }
                        String C5ProductGroup;
                        try { C5ProductGroup = (String)dr["ProductGroup"]; } catch { C5ProductGroup = ""; }
                        String C5Description;
                        try { C5Description = (String)dr["Description"]; } catch { C5Description = ""; }
                        Decimal C5Quantity;
                        try { C5Quantity = Convert.ToDecimal(dr["Quantity"]); } catch { C5Quantity = Convert.ToDecimal(0.0); }
                        Decimal C5UnitGrossPrice;
                        try { C5UnitGrossPrice = Convert.ToDecimal(dr["UnitGrossPrice"]); } catch { C5UnitGrossPrice = Convert.ToDecimal(0.0); }
                        Decimal C5DiscountAsPercent;
                        try { C5DiscountAsPercent = Convert.ToDecimal(dr["DiscountAsPercent"]); } catch { C5DiscountAsPercent = Convert.ToDecimal(0.0); }
                        Decimal C5TotalNetAmount;
                        try { C5TotalNetAmount = Convert.ToDecimal(dr["TotalNetAmount"]); } catch { C5TotalNetAmount = Convert.ToDecimal(0.0); }
                        String C5UnitName;
                        try { C5UnitName = (String)dr["UnitName"]; } catch { C5UnitName = ""; }
                        String C5LineAux1;
                        try { C5LineAux1 = (String)dr["C5LineAux1"]; } catch { C5LineAux1 = ""; }
                        String C5LineAux2;
                        try { C5LineAux2 = (String)dr["C5LineAux2"]; } catch { C5LineAux2 = ""; }
                        String C5LineAux3;
                        try { C5LineAux3 = (String)dr["C5LineAux3"]; } catch { C5LineAux3 = ""; }
                        Decimal C5UnitCostPrice;
                        try { C5UnitCostPrice =Convert.ToDecimal(dr["UnitCostPrice"]); } catch { C5UnitCostPrice = Convert.ToDecimal(0.0); }


                        CRMManager.ModuleManagement.C5File.FinC5AdminDS.FinC5InvoiceLineRow row = differentDataTable.FindByInvoiceIdInvoiceLineId(C5InvoiceId, C5InvoiceLineId);

                        if (row != null) {
                            if (AllowUpdate) {
                                row.DeliveryDate = C5DeliveryDate;
                                // ProductId is stored as read, without CleanText, unlike the text
                                // fields around it.
                                row.ProductId = C5ProductId;
                                row.ProductGroup = CleanText(C5ProductGroup);
                                row.Description = CleanText(C5Description);
                                row.Quantity = C5Quantity;
                                row.UnitGrossPrice = C5UnitGrossPrice;
                                row.DiscountAsPercent = C5DiscountAsPercent;
                                row.TotalNetAmount = C5TotalNetAmount;
                                row.UnitName = CleanText(C5UnitName);
                                row.UnitCostPrice = C5UnitCostPrice;
                                row.C5LineAux1 = CleanText(C5LineAux1);
                                row.C5LineAux2 = CleanText(C5LineAux2);
                                row.C5LineAux3 = CleanText(C5LineAux3);
                                if (checkEditDetailLog.Checked) LogMessage("Updating invoice line " + C5InvoiceId.ToString()+" "+C5ProductId+" "+C5Description);
                                cnt++;
                            }
                        }
                        else {
                            if (AllowInsert) {
                                differentDataTable.AddFinC5InvoiceLineRow(
                                    C5InvoiceId, C5InvoiceLineId, C5DeliveryDate, C5ProductId, CleanText(C5ProductGroup),
                                    CleanText(C5Description), C5Quantity, C5UnitGrossPrice, C5DiscountAsPercent,
                                    C5TotalNetAmount, CleanText(C5UnitName), C5UnitCostPrice, CleanText(C5LineAux1),
                                    CleanText(C5LineAux2), CleanText(C5LineAux3));
                                if (checkEditDetailLog.Checked) LogMessage("Adding invoice line   "+C5InvoiceId.ToString() + " " + C5ProductId + " " + C5Description);
                                cntInsert++;
                            }

                        }
                        Application.DoEvents();

                    }
                    myAdapter2.Update(differentDataTable);

                }
                catch (Exception ex) {
                    LogMessage(ex.Message);
                }
                _Importing = false;
                LogMessage("Import finished. " + cntInsert.ToString() + " inserted. " + cnt.ToString() + " updated.");

            }

        }

        /// <summary>
        /// Imports price-book rows into the product table, matching on ReferenceId combined with
        /// ProductGroup rather than on a single key. Stored products are indexed first, and all of
        /// them are marked discontinued when updates are allowed. Each source row then updates its
        /// match or inserts a new product. Changes are written after every 100 processed rows and
        /// once more at the end.
        /// </summary>
        private void RunImportPricebook() {
            if (_Importing) return;
            int cnt = 0;
            int cntInsert = 0;
            SaveSettings();
            bool AllowUpdate = ((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowUpdate;
            bool AllowInsert = ((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowInsert;

            if ((!AllowInsert) & (!AllowUpdate)) {
                LogMessage("No price book import as AllowInsert and AllowUpdate are specified as false.");
            }
            else {
                try {
                    _Importing = true;
                    LogMessage("Trying to open INVENTABLE and INVENPRICE in C5");
                    // The source is read before products are marked discontinued, so a failing
                    // query changes nothing.
                    System.Data.DataTable dt = GetC5Data(((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).SQLSelect);
                    CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.ProductTableAdapter myAdapter2
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.ProductTableAdapter();
                    CRMManager.ModuleManagement.C5File.FinC5AdminDS.ProductDataTable differentDataTable
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDS.ProductDataTable();


                    myAdapter2.Connection.ConnectionString = Properties.Settings.Default.CASHNET2ConnectionString;
                    // Uses the same CASHNET2 connection string as the header import.
                    myAdapter2.Fill(differentDataTable);

                    // Maps ReferenceId followed by ProductGroup to ProductId for every stored
                    // product with a non-empty ReferenceId. Hashtable.Add throws on a duplicate
                    // key; that is caught and counted, and the first product keeps the key. For
                    // example, two stored products with reference 100 in group A add one entry and
                    // count one duplicate.
                    System.Collections.Hashtable RefHash = new System.Collections.Hashtable();
                    //Check data integrity first
                    int icnt = 0;
                    foreach (CRMManager.ModuleManagement.C5File.FinC5AdminDS.ProductRow dr in differentDataTable.Rows) {
                        if (dr.ReferenceId!="") {
                            try {
                                RefHash.Add(dr.ReferenceId+dr.ProductGroup, dr.ProductId);
                            }
                            catch {
                                icnt++;
                            }
                        }
                    }
                    // Duplicates are only reported. The import continues, and each duplicate key
                    // maps to its first product.
                    if (icnt>0) LogMessage("ReferenceId and ProductGroup combined is not unique in " +icnt.ToString()+" combinations.");

                    //First switch off all products - to mark disabled products
                    LogMessage("Force all products discontinued");
                    CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter myAdapter
                        = new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter();
                    // Every product is marked discontinued here, before the loop. Each product the
                    // source still returns is switched back on as it is updated (Discontinued =
                    // false) or inserted with false. So after a complete run, only products no
                    // longer in the source stay discontinued. With AllowUpdate off no existing
                    // product is changed, this included.
                    if (AllowUpdate) myAdapter.SetDiscontinued();

                    //Then do rest of data
                    LogMessage("Starting import Pricelist data");

                    // Unlike the other imports, these reads have no fallback: a missing column or
                    // a NULL text value throws and ends the run through the outer catch.
                    // C5Discontinued and C5FloatingPrice stay false, so every updated or inserted
                    // product has both flags false.
                    foreach (DataRow dr in dt.Rows) {
                        String C5Name ="";
                        C5Name = (String)dr["Name"];
                        String C5Description = "";
                        C5Description = (String)dr["Description"];
                        String C5Account = "";
                        C5Account = (String)dr["Account"];
                        String C5ReferenceId = "";
                        C5ReferenceId = (String)dr["ReferenceId"];
                        String C5ProductGroup = "";
                        C5ProductGroup = (String)dr["ProductGroup"];
                        Decimal C5UnitPrice = new Decimal(0.0);
                        C5UnitPrice = System.Convert.ToDecimal(dr["UnitPrice"]);
                        String C5Book = (String)dr["Book"];
                        Boolean C5Discontinued = false;
                        Boolean C5FloatingPrice = false;

                        // Rows with an empty ReferenceId are neither matched nor inserted, and
                        // they do not move the counters.
                        if (C5ReferenceId != "") {
                            CRMManager.ModuleManagement.C5File.FinC5AdminDS.ProductRow row;
                            if (RefHash.ContainsKey(C5ReferenceId+C5ProductGroup)) {
                                // Turns the stored ProductId back into its row in the loaded
                                // table.
                                row = differentDataTable.FindByProductId((int)RefHash[C5ReferenceId+C5ProductGroup]);
                            }
                            else {
                                row = null;
                            }
                            if (row != null) {
                                // The continue also skips the periodic save check below for this
                                // row.
                                if (!AllowUpdate) continue;
                                row.Name = C5Name;
                                row.Description = C5Description;
                                row.Account = C5Account;
                                row.Discontinued = C5Discontinued;
                                row.ProductGroup = C5ProductGroup;
                                row.FloatingPrice = C5FloatingPrice;
                                row.UnitPrice = C5UnitPrice;
                                row.Book = C5Book;
                                cnt++;
                            } else {
                                if (!AllowInsert) continue;
                                // New products are inserted as not discontinued, which fits the
                                // marking done before the loop.
                                differentDataTable.AddProductRow(C5Name, C5Description, C5UnitPrice, 0.0M, 0.0M, 0.0M, 0.0M, C5Account, C5ReferenceId, C5Book, false, C5ProductGroup, false);
                                cntInsert++;
                            }
                            // Writes pending changes whenever the combined count reaches a
                            // multiple of 100, for example after 60 updates and 40 inserts, and
                            // logs the count. Batches written this way stay saved if a later row
                            // fails.
                            if (((cnt+cntInsert)%100)==0) {
                                myAdapter2.Update(differentDataTable);
                                LogMessage((cntInsert+cnt).ToString());
                            }
                        }
                        Application.DoEvents();

                    }
                    LogMessage("Saving data to database");
                    Application.DoEvents();
                    // Final write for the rows after the last full hundred. The completion message
                    // is logged only on success; on an exception only its message is logged.
                    myAdapter2.Update(differentDataTable);
                    LogMessage("Product import finished. " + cntInsert.ToString() + " inserted. " + cnt.ToString() + " updated.");
                }
                catch (Exception ex) {
                    LogMessage(ex.Message);
                }
                // Cleared after the catch, so a failed price-book run does not block later
                // imports.
                _Importing = false;

            }

        }
        private void simpleButton7_Click(object sender, EventArgs e) {
            RunImportLines();
        }

        private void simpleButton8_Click(object sender, EventArgs e) {
            RunImportPricebook();
        }

        /// <summary>
        /// Runs all four imports in order: debtors, headers, lines, then price book. Each import
        /// clears _Importing before it returns, so the next one is not blocked. Each also saves
        /// settings and logs its own result, and an error caught inside one import does not stop
        /// the others.
        /// </summary>
        private void simpleButton9_Click(object sender, EventArgs e) {
            RunImportDebtors();
            RunImportHeaders();
            RunImportLines();
            RunImportPricebook();
        }



        #region "Helper methods"
        /// <summary>
        /// Fills dtCountry23 with ISO 3166-1 pairs, two-letter code first and three-letter code
        /// second, for GetCountry3From2. Clearing first lets it run again without duplicate keys;
        /// FindByCountry2 shows Country2 is the key, so each two-letter code may appear only once.
        /// </summary>
        void FillCountry23() {
            dtCountry23.Clear();
            dtCountry23.AddCountry23Row("AX", "ALA");
            dtCountry23.AddCountry23Row("AF", "AFG");
            dtCountry23.AddCountry23Row("AL", "ALB");
            dtCountry23.AddCountry23Row("DZ", "DZA");
            dtCountry23.AddCountry23Row("AS", "ASM");
            dtCountry23.AddCountry23Row("AD", "AND");
            dtCountry23.AddCountry23Row("AO", "AGO");
            dtCountry23.AddCountry23Row("AI", "AIA");
            dtCountry23.AddCountry23Row("AQ", "ATA");
            dtCountry23.AddCountry23Row("AG", "ATG");
            dtCountry23.AddCountry23Row("AR", "ARG");
            dtCountry23.AddCountry23Row("AM", "ARM");
            dtCountry23.AddCountry23Row("AW", "ABW");
            dtCountry23.AddCountry23Row("AU", "AUS");
            dtCountry23.AddCountry23Row("AT", "AUT");
            dtCountry23.AddCountry23Row("AZ", "AZE");
            dtCountry23.AddCountry23Row("BS", "BHS");
            dtCountry23.AddCountry23Row("BH", "BHR");
            dtCountry23.AddCountry23Row("BD", "BGD");
            dtCountry23.AddCountry23Row("BB", "BRB");
            dtCountry23.AddCountry23Row("BY", "BLR");
            dtCountry23.AddCountry23Row("BE", "BEL");
            dtCountry23.AddCountry23Row("BZ", "BLZ");
            dtCountry23.AddCountry23Row("BJ", "BEN");
            dtCountry23.AddCountry23Row("BM", "BMU");
            dtCountry23.AddCountry23Row("BT", "BTN");
            dtCountry23.AddCountry23Row("BO", "BOL");
            dtCountry23.AddCountry23Row("BA", "BIH");
            dtCountry23.AddCountry23Row("BW", "BWA");
            dtCountry23.AddCountry23Row("BV", "BVT");
            dtCountry23.AddCountry23Row("BR", "BRA");
            dtCountry23.AddCountry23Row("IO", "IOT");
            dtCountry23.AddCountry23Row("BN", "BRN");
            dtCountry23.AddCountry23Row("BG", "BGR");
            dtCountry23.AddCountry23Row("BF", "BFA");
            dtCountry23.AddCountry23Row("BI", "BDI");
            dtCountry23.AddCountry23Row("KH", "KHM");
            dtCountry23.AddCountry23Row("CM", "CMR");
            dtCountry23.AddCountry23Row("CA", "CAN");
            dtCountry23.AddCountry23Row("CV", "CPV");
            dtCountry23.AddCountry23Row("KY", "CYM");
            dtCountry23.AddCountry23Row("CF", "CAF");
            dtCountry23.AddCountry23Row("TD", "TCD");
            dtCountry23.AddCountry23Row("CL", "CHL");
            dtCountry23.AddCountry23Row("CN", "CHN");
            dtCountry23.AddCountry23Row("CX", "CXR");
            dtCountry23.AddCountry23Row("CC", "CCK");
            dtCountry23.AddCountry23Row("CO", "COL");
            dtCountry23.AddCountry23Row("KM", "COM");
            dtCountry23.AddCountry23Row("CD", "COD");
            dtCountry23.AddCountry23Row("CG", "COG");
            dtCountry23.AddCountry23Row("CK", "COK");
            dtCountry23.AddCountry23Row("CR", "CRI");
            dtCountry23.AddCountry23Row("CI", "CIV");
            dtCountry23.AddCountry23Row("HR", "HRV");
            dtCountry23.AddCountry23Row("CU", "CUB");
            dtCountry23.AddCountry23Row("CY", "CYP");
            dtCountry23.AddCountry23Row("CZ", "CZE");
            // DNK is also the default country that RunImportDebtors gives new companies when no
            // code was found.
            dtCountry23.AddCountry23Row("DK", "DNK");
            dtCountry23.AddCountry23Row("DJ", "DJI");
            dtCountry23.AddCountry23Row("DM", "DMA");
            dtCountry23.AddCountry23Row("DO", "DOM");
            dtCountry23.AddCountry23Row("EC", "ECU");
            dtCountry23.AddCountry23Row("EG", "EGY");
            dtCountry23.AddCountry23Row("SV", "SLV");
            dtCountry23.AddCountry23Row("GQ", "GNQ");
            dtCountry23.AddCountry23Row("ER", "ERI");
            dtCountry23.AddCountry23Row("EE", "EST");
            dtCountry23.AddCountry23Row("ET", "ETH");
            dtCountry23.AddCountry23Row("FK", "FLK");
            dtCountry23.AddCountry23Row("FO", "FRO");
            dtCountry23.AddCountry23Row("FJ", "FJI");
            dtCountry23.AddCountry23Row("FI", "FIN");
            dtCountry23.AddCountry23Row("FR", "FRA");
            dtCountry23.AddCountry23Row("GF", "GUF");
            dtCountry23.AddCountry23Row("PF", "PYF");
            dtCountry23.AddCountry23Row("TF", "ATF");
            dtCountry23.AddCountry23Row("GA", "GAB");
            dtCountry23.AddCountry23Row("GM", "GMB");
            dtCountry23.AddCountry23Row("GE", "GEO");
            dtCountry23.AddCountry23Row("DE", "DEU");
            dtCountry23.AddCountry23Row("GH", "GHA");
            dtCountry23.AddCountry23Row("GI", "GIB");
            dtCountry23.AddCountry23Row("GR", "GRC");
            dtCountry23.AddCountry23Row("GL", "GRL");
            dtCountry23.AddCountry23Row("GD", "GRD");
            dtCountry23.AddCountry23Row("GP", "GLP");
            dtCountry23.AddCountry23Row("GU", "GUM");
            dtCountry23.AddCountry23Row("GT", "GTM");
            dtCountry23.AddCountry23Row("GN", "GIN");
            dtCountry23.AddCountry23Row("GW", "GNB");
            dtCountry23.AddCountry23Row("GY", "GUY");
            dtCountry23.AddCountry23Row("HT", "HTI");
            dtCountry23.AddCountry23Row("HM", "HMD");
            dtCountry23.AddCountry23Row("HN", "HND");
            dtCountry23.AddCountry23Row("HK", "HKG");
            dtCountry23.AddCountry23Row("HU", "HUN");
            dtCountry23.AddCountry23Row("IS", "ISL");
            dtCountry23.AddCountry23Row("IN", "IND");
            dtCountry23.AddCountry23Row("ID", "IDN");
            dtCountry23.AddCountry23Row("IR", "IRN");
            dtCountry23.AddCountry23Row("IQ", "IRQ");
            dtCountry23.AddCountry23Row("IE", "IRL");
            dtCountry23.AddCountry23Row("IL", "ISR");
            dtCountry23.AddCountry23Row("IT", "ITA");
            dtCountry23.AddCountry23Row("JM", "JAM");
            dtCountry23.AddCountry23Row("JP", "JPN");
            dtCountry23.AddCountry23Row("JO", "JOR");
            dtCountry23.AddCountry23Row("KZ", "KAZ");
            dtCountry23.AddCountry23Row("KE", "KEN");
            dtCountry23.AddCountry23Row("KI", "KIR");
            dtCountry23.AddCountry23Row("KP", "PRK");
            dtCountry23.AddCountry23Row("KR", "KOR");
            dtCountry23.AddCountry23Row("KW", "KWT");
            dtCountry23.AddCountry23Row("KG", "KGZ");
            dtCountry23.AddCountry23Row("LA", "LAO");
            dtCountry23.AddCountry23Row("LV", "LVA");
            dtCountry23.AddCountry23Row("LB", "LBN");
            dtCountry23.AddCountry23Row("LS", "LSO");
            dtCountry23.AddCountry23Row("LR", "LBR");
            dtCountry23.AddCountry23Row("LY", "LBY");
            dtCountry23.AddCountry23Row("LI", "LIE");
            dtCountry23.AddCountry23Row("LT", "LTU");
            dtCountry23.AddCountry23Row("LU", "LUX");
            dtCountry23.AddCountry23Row("MO", "MAC");
            dtCountry23.AddCountry23Row("MK", "MKD");
            dtCountry23.AddCountry23Row("MG", "MDG");
            dtCountry23.AddCountry23Row("MW", "MWI");
            dtCountry23.AddCountry23Row("MY", "MYS");
            dtCountry23.AddCountry23Row("MV", "MDV");
            dtCountry23.AddCountry23Row("ML", "MLI");
            dtCountry23.AddCountry23Row("MT", "MLT");
            dtCountry23.AddCountry23Row("MH", "MHL");
            dtCountry23.AddCountry23Row("MQ", "MTQ");
            dtCountry23.AddCountry23Row("MR", "MRT");
            dtCountry23.AddCountry23Row("MU", "MUS");
            dtCountry23.AddCountry23Row("YT", "MYT");
            dtCountry23.AddCountry23Row("MX", "MEX");
            dtCountry23.AddCountry23Row("FM", "FSM");
            dtCountry23.AddCountry23Row("MD", "MDA");
            dtCountry23.AddCountry23Row("MC", "MCO");
            dtCountry23.AddCountry23Row("MN", "MNG");
            dtCountry23.AddCountry23Row("MS", "MSR");
            dtCountry23.AddCountry23Row("MA", "MAR");
            dtCountry23.AddCountry23Row("MZ", "MOZ");
            dtCountry23.AddCountry23Row("MM", "MMR");
            dtCountry23.AddCountry23Row("NA", "NAM");
            dtCountry23.AddCountry23Row("NR", "NRU");
            dtCountry23.AddCountry23Row("NP", "NPL");
            dtCountry23.AddCountry23Row("NL", "NLD");
            dtCountry23.AddCountry23Row("AN", "ANT");
            dtCountry23.AddCountry23Row("NC", "NCL");
            dtCountry23.AddCountry23Row("NZ", "NZL");
            dtCountry23.AddCountry23Row("NI", "NIC");
            dtCountry23.AddCountry23Row("NE", "NER");
            dtCountry23.AddCountry23Row("NG", "NGA");
            dtCountry23.AddCountry23Row("NU", "NIU");
            dtCountry23.AddCountry23Row("NF", "NFK");
            dtCountry23.AddCountry23Row("MP", "MNP");
            dtCountry23.AddCountry23Row("NO", "NOR");
            dtCountry23.AddCountry23Row("OM", "OMN");
            dtCountry23.AddCountry23Row("PK", "PAK");
            dtCountry23.AddCountry23Row("PW", "PLW");
            dtCountry23.AddCountry23Row("PS", "PSE");
            dtCountry23.AddCountry23Row("PA", "PAN");
            dtCountry23.AddCountry23Row("PG", "PNG");
            dtCountry23.AddCountry23Row("PY", "PRY");
            dtCountry23.AddCountry23Row("PE", "PER");
            dtCountry23.AddCountry23Row("PH", "PHL");
            dtCountry23.AddCountry23Row("PN", "PCN");
            dtCountry23.AddCountry23Row("PL", "POL");
            dtCountry23.AddCountry23Row("PT", "PRT");
            dtCountry23.AddCountry23Row("PR", "PRI");
            dtCountry23.AddCountry23Row("QA", "QAT");
            dtCountry23.AddCountry23Row("RE", "REU");
            dtCountry23.AddCountry23Row("RO", "ROU");
            dtCountry23.AddCountry23Row("RU", "RUS");
            dtCountry23.AddCountry23Row("RW", "RWA");
            dtCountry23.AddCountry23Row("SH", "SHN");
            dtCountry23.AddCountry23Row("KN", "KNA");
            dtCountry23.AddCountry23Row("LC", "LCA");
            dtCountry23.AddCountry23Row("PM", "SPM");
            dtCountry23.AddCountry23Row("VC", "VCT");
            dtCountry23.AddCountry23Row("WS", "WSM");
            dtCountry23.AddCountry23Row("SM", "SMR");
            dtCountry23.AddCountry23Row("ST", "STP");
            dtCountry23.AddCountry23Row("SA", "SAU");
            dtCountry23.AddCountry23Row("SN", "SEN");
            dtCountry23.AddCountry23Row("CS", "SCG");
            dtCountry23.AddCountry23Row("SC", "SYC");
            dtCountry23.AddCountry23Row("SL", "SLE");
            dtCountry23.AddCountry23Row("SG", "SGP");
            dtCountry23.AddCountry23Row("SK", "SVK");
            dtCountry23.AddCountry23Row("SI", "SVN");
            dtCountry23.AddCountry23Row("SB", "SLB");
            dtCountry23.AddCountry23Row("SO", "SOM");
            dtCountry23.AddCountry23Row("ZA", "ZAF");
            dtCountry23.AddCountry23Row("GS", "SGS");
            dtCountry23.AddCountry23Row("ES", "ESP");
            dtCountry23.AddCountry23Row("LK", "LKA");
            dtCountry23.AddCountry23Row("SD", "SDN");
            dtCountry23.AddCountry23Row("SR", "SUR");
            dtCountry23.AddCountry23Row("SJ", "SJM");
            dtCountry23.AddCountry23Row("SZ", "SWZ");
            dtCountry23.AddCountry23Row("SE", "SWE");
            dtCountry23.AddCountry23Row("CH", "CHE");
            dtCountry23.AddCountry23Row("SY", "SYR");
            dtCountry23.AddCountry23Row("TW", "TWN");
            dtCountry23.AddCountry23Row("TJ", "TJK");
            dtCountry23.AddCountry23Row("TZ", "TZA");
            dtCountry23.AddCountry23Row("TH", "THA");
            dtCountry23.AddCountry23Row("TL", "TLS");
            dtCountry23.AddCountry23Row("TG", "TGO");
            dtCountry23.AddCountry23Row("TK", "TKL");
            dtCountry23.AddCountry23Row("TO", "TON");
            dtCountry23.AddCountry23Row("TT", "TTO");
            dtCountry23.AddCountry23Row("TN", "TUN");
            dtCountry23.AddCountry23Row("TR", "TUR");
            dtCountry23.AddCountry23Row("TM", "TKM");
            dtCountry23.AddCountry23Row("TC", "TCA");
            dtCountry23.AddCountry23Row("TV", "TUV");
            dtCountry23.AddCountry23Row("UG", "UGA");
            dtCountry23.AddCountry23Row("UA", "UKR");
            dtCountry23.AddCountry23Row("AE", "ARE");
            dtCountry23.AddCountry23Row("GB", "GBR");
            dtCountry23.AddCountry23Row("US", "USA");
            dtCountry23.AddCountry23Row("UM", "UMI");
            dtCountry23.AddCountry23Row("UY", "URY");
            dtCountry23.AddCountry23Row("UZ", "UZB");
            dtCountry23.AddCountry23Row("VU", "VUT");
            dtCountry23.AddCountry23Row("VA", "VAT");
            dtCountry23.AddCountry23Row("VE", "VEN");
            dtCountry23.AddCountry23Row("VN", "VNM");
            dtCountry23.AddCountry23Row("VG", "VGB");
            dtCountry23.AddCountry23Row("VI", "VIR");
            dtCountry23.AddCountry23Row("WF", "WLF");
            dtCountry23.AddCountry23Row("EH", "ESH");
            dtCountry23.AddCountry23Row("YE", "YEM");
            dtCountry23.AddCountry23Row("ZM", "ZMB");
            dtCountry23.AddCountry23Row("ZW", "ZWE");

        }

        

        #endregion


    }
}
