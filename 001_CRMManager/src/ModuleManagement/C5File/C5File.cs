/*
 * Provides a settings window for flat-file imports into debtor, invoice, invoice-line, product and
 * price tables, with a schedule for each of three jobs: Debtors, Invoices and PriceBook. All
 * import settings live in the typed DataSet c5DS. That DataSet is stored as one XML string in the
 * Configuration column of the first Service row, and each schedule is a ServiceSchedule row keyed
 * by "C5File" plus a sub-id. On load, the form checks that the schedule table exists, reads the
 * XML, adds a default row to each empty configuration table, and ensures the three schedule rows
 * exist. Saving commits pending grid edits and writes the XML back; schedules are written only
 * when one of the schedule controls has raised InfoChanged. The test buttons save first, parse the
 * configured source file with FileParser using the configured delimiter and encoding, and show the
 * parsed rows in a separate grid window, logging each step to a memo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Globalization;
using DevExpress.XtraEditors;

namespace CRMManager.ModuleManagement.C5File
{
    public partial class C5File : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in C5File_Load as a new DateTimeFormatInfo, which starts with invariant-culture
        /// values rather than the machine's culture.
        /// </summary>
        public DateTimeFormatInfo dprovider;
        /// <summary>
        /// Created in C5File_Load as a new NumberFormatInfo, so it also holds invariant-culture
        /// values until changed.
        /// </summary>
        public NumberFormatInfo nprovider;
        /// <summary>
        /// Lookup from two-letter to three-letter country codes used by GetCountry3From2. It is
        /// created in C5File_Load, which must happen before LoadSettings calls Clear on it.
        /// </summary>
        FinC5AdminDS.Country23DataTable dtCountry23;
        /// <summary>
        /// Created empty in the constructor, together with dtPrimRelation.
        /// </summary>
        FinC5AdminDS.PotentialDataTable dtPotential;
        FinC5AdminDS.PrimRelationDataTable dtPrimRelation;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.MemoEdit memoEditIntro;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroupMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSetup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupIntro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRunManual;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroupSetup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFormat;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Binding sources like this one connect the grids and vertical grids to c5DS tables.
        /// SaveEdits calls EndEdit on each of them so that pending edits reach the DataSet.
        /// </summary>
        private System.Windows.Forms.BindingSource debtorColumnsBindingSource;
        /// <summary>
        /// Holds the whole import configuration. Each configuration table is read through Rows[0],
        /// so LoadSettings adds one default row to any table that comes back empty.
        /// </summary>
        private C5DS c5DS;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceColumnIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colTargetColumn;
        private DevExpress.XtraGrid.Columns.GridColumn colDefaultValue;
        private System.Windows.Forms.BindingSource formatsBindingSource;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.BindingSource debtorConfigBindingSource;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowAllowInsert;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowAllowUpdate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowFlushTarget;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowTargetTable;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowHasHeader;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSourceFile;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.BindingSource invoiceConfigBindingSource;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow5;
        private System.Windows.Forms.BindingSource invoiceColumnsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceColumnIndex1;
        private DevExpress.XtraGrid.Columns.GridColumn colTargetColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colDefaultValue1;
        private System.Windows.Forms.BindingSource invoiceLineConfigBindingSource;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow6;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow7;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow8;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow9;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow10;
        private System.Windows.Forms.BindingSource invoiceLinesColumnsBindingSource;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl5;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceColumnIndex2;
        private DevExpress.XtraGrid.Columns.GridColumn colTargetColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colDefaultValue2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxCompanyColumns;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxInvoiceColumns;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxProductColumns;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxInvoiceLinesColumns;
        private System.Windows.Forms.BindingSource productColumnsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceColumnIndex3;
        private DevExpress.XtraGrid.Columns.GridColumn colTargetColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn colDefaultValue3;
        private System.Windows.Forms.BindingSource productConfigBindingSource;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow11;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow12;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow13;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow14;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow15;
        /// <summary>
        /// Run log. LogMessage inserts each entry at the top, so the newest message is shown first.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        /// <summary>
        /// Encoding choices edited here are turned into a System.Text.Encoding by GetEncoding,
        /// which only recognises the names listed in its switch.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxEncoding;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDecimalSymbol;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowFieldDelimiter;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowRecordDelimiter;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDateTimeFormat;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowEncoding;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDateSeparator;
        private DevExpress.XtraEditors.CheckEdit checkEditDetailLog;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox5;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private System.Windows.Forms.BindingSource priceConfigBindingSource;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow16;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow17;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow18;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow19;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow20;
        private System.Windows.Forms.BindingSource priceColumnsBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// One schedule control per import job. Their InfoChanged events only set
        /// _ScheduleHasChanged; the values are read back in SaveSchedules.
        /// </summary>
        private CRMManager.ModuleClasses.ucServiceSchedule ucServiceScheduleDebtors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private CRMManager.ModuleClasses.ucServiceSchedule ucServiceSchedulePriceBook;
        private CRMManager.ModuleClasses.ucServiceSchedule ucServiceScheduleInvoices;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// Designer container for the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public C5File()
            : base()
        {
            // Must run before the subscriptions below, because it creates the schedule controls
            // they attach to.
            InitializeComponent();
            // Any change in one of the three schedule controls only marks the schedules as dirty;
            // nothing is written to the database here.
            ucServiceScheduleDebtors.InfoChanged += new EventHandler(ucServiceScheduleDebtors_InfoChanged);
            ucServiceScheduleInvoices.InfoChanged += new EventHandler(ucServiceScheduleInvoices_InfoChanged);
            ucServiceSchedulePriceBook.InfoChanged += new EventHandler(ucServiceSchedulePriceBook_InfoChanged);
            // These two tables are only created here; nothing in this form fills them.
            dtPotential = new FinC5AdminDS.PotentialDataTable();
            dtPrimRelation = new FinC5AdminDS.PrimRelationDataTable();
        }

        /// <summary>
        /// True when a schedule control has raised InfoChanged since the last load or save.
        /// LoadSettings resets it after pushing the stored schedules into the controls, so only
        /// later user edits count. SaveSchedules clears it after writing.
        /// </summary>
        private bool _ScheduleHasChanged = false;

        /// <summary>
        /// Set while an import runs. The imports pump the message queue, so a click on an import
        /// button meanwhile would otherwise start a second import inside the first.
        /// </summary>
        private bool _Importing = false;

        /// <summary>
        /// The three InfoChanged handlers behave alike. Persisting is deferred to SaveSettings or
        /// to C5File_FormClosing, both of which call SaveSchedules when the flag is set.
        /// </summary>
        void ucServiceSchedulePriceBook_InfoChanged(object sender, EventArgs e)
        {
            _ScheduleHasChanged = true;
        }

        void ucServiceScheduleInvoices_InfoChanged(object sender, EventArgs e)
        {
            _ScheduleHasChanged = true;
        }

        void ucServiceScheduleDebtors_InfoChanged(object sender, EventArgs e)
        {
            _ScheduleHasChanged = true;
        }

        /// <summary>
        /// Closing goes through C5File_FormClosing, which can still prompt to save unsaved
        /// configuration.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Accepts "1" and "0" exactly, then checks the lower-cased first letter: t, y and j mean
        /// true, f and n mean false. For example, "Ja" gives true and "Nej" gives false, while "",
        /// "2" or "x" fall through to false. A null argument passes both equality tests and then
        /// throws at ToLower.
        /// </summary>
        private bool IsTrueString(string bstr)
        {
            if (bstr == "1") return true;
            else if (bstr == "0") return false;
            else if (bstr.ToLower().StartsWith("t")) return true;
            else if (bstr.ToLower().StartsWith("f")) return false;
            else if (bstr.ToLower().StartsWith("y")) return true;
            else if (bstr.ToLower().StartsWith("n")) return false;
            else if (bstr.ToLower().StartsWith("j")) return true;
            else return false;
        }

        /// <summary>
        /// Loads the stored configuration and schedules into c5DS and the three schedule controls.
        /// C5File_Load calls it after CheckForTables, because it reads and can insert
        /// ServiceSchedule rows.
        /// </summary>
        private void LoadSettings()
        {
            // Each 'form' handles its own data bindings
            SettingsDSTableAdapters.ServiceTableAdapter ta = new SettingsDSTableAdapters.ServiceTableAdapter();
            SettingsDS.ServiceDataTable dt = new SettingsDS.ServiceDataTable();
            // The configuration XML is taken from the first row returned by this fill, whatever
            // its service id.
            ta.Fill(dt);

            // Get Setup settings

            string xmlStringSetup = "";

            // With no Service row, xmlStringSetup stays empty, ReadXml is skipped and only the
            // default rows below are used.
            if (dt.Rows.Count > 0)
            {
                SettingsDS.ServiceRow row =
                    (SettingsDS.ServiceRow)dt.Rows[0];
                xmlStringSetup = row.Configuration;
            }

            if (xmlStringSetup != "")
            {
                // ReadXml merges the stored tables and rows into c5DS, which the form's bindings
                // already use.
                c5DS.ReadXml(new System.IO.StringReader(xmlStringSetup));
            }

            // Every configuration table must end up with exactly one row, because the rest of the
            // form reads Rows[0]. A missing row would make GetEncoding or the test methods throw.
            if (c5DS.Formats.Rows.Count == 0)
                c5DS.Formats.AddFormatsRow(",", ";", "", "dd-MM-yyyy", "-", "UTF7");
            if (c5DS.DebtorConfig.Rows.Count == 0)
                c5DS.DebtorConfig.AddDebtorConfigRow(true, true, false, "Company", false, "");
            if (c5DS.InvoiceConfig.Rows.Count == 0)
                c5DS.InvoiceConfig.AddInvoiceConfigRow(true, true, false, false, "");
            if (c5DS.InvoiceLineConfig.Rows.Count == 0)
                c5DS.InvoiceLineConfig.AddInvoiceLineConfigRow(true, true, false, false, "");
            if (c5DS.ProductConfig.Rows.Count == 0)
                c5DS.ProductConfig.AddProductConfigRow(true, true, false, false, "");
            if (c5DS.PriceConfig.Rows.Count == 0)
                c5DS.PriceConfig.AddPriceConfigRow(false, true, false, false, "");

            // Marks the loaded and default rows as unchanged. Without this, c5DS.HasChanges would
            // be true straight after loading, and closing the form would always ask to save.
            c5DS.AcceptChanges();

            SettingsDSTableAdapters.ServiceScheduleTableAdapter tas = new SettingsDSTableAdapters.ServiceScheduleTableAdapter();
            SettingsDS.ServiceScheduleDataTable dts = new SettingsDS.ServiceScheduleDataTable();
            tas.Fill(dts);

            // Each sub-job gets a schedule row with weekdays "1111111", period 1440 and today's
            // date as the start when it is missing. Update runs immediately, so the row exists in
            // the database before SaveSchedules looks it up.
            if (dts.FindByServiceIdSubId("C5File", "Debtors") == null)
            {
                dts.AddServiceScheduleRow("C5File", "Debtors", "1111111", 1440, DateTime.Today.Date);
                tas.Update(dts);
            }

            if (dts.FindByServiceIdSubId("C5File", "Invoices") == null)
            {
                dts.AddServiceScheduleRow("C5File", "Invoices", "1111111", 1440, DateTime.Today.Date);
                tas.Update(dts);
            }

            if (dts.FindByServiceIdSubId("C5File", "PriceBook") == null)
            {
                dts.AddServiceScheduleRow("C5File", "PriceBook", "1111111", 1440, DateTime.Today.Date);
                tas.Update(dts);
            }

            // The checks above ensure each FindByServiceIdSubId call here returns a row.
            SettingsDS.ServiceScheduleRow row2 = dts.FindByServiceIdSubId("C5File", "Debtors");
            ucServiceScheduleDebtors.SetSchedule(row2.Weekdays, row2.Period, row2.StartingAt);

            row2 = dts.FindByServiceIdSubId("C5File", "Invoices");
            ucServiceScheduleInvoices.SetSchedule(row2.Weekdays, row2.Period, row2.StartingAt);

            row2 = dts.FindByServiceIdSubId("C5File", "PriceBook");
            ucServiceSchedulePriceBook.SetSchedule(row2.Weekdays, row2.Period, row2.StartingAt);
            // Reset after SetSchedule so that loading stored values does not count as an unsaved
            // schedule edit.
            _ScheduleHasChanged = false;

            // The country lookup is emptied before FillCountry23 is called on each load.
            dtCountry23.Clear();
            FillCountry23();
        }

        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Pushes pending editor values into c5DS. Validate commits the focused control's value
        /// first; each EndEdit then commits the current row of one binding source. Without this, a
        /// cell still being edited would be missing from HasChanges and from the saved XML.
        /// </summary>
        void SaveEdits()
        {
            this.Validate();
            formatsBindingSource.EndEdit();
            debtorConfigBindingSource.EndEdit();
            debtorColumnsBindingSource.EndEdit();

            invoiceConfigBindingSource.EndEdit();
            invoiceColumnsBindingSource.EndEdit();
            invoiceLineConfigBindingSource.EndEdit();
            invoiceLinesColumnsBindingSource.EndEdit();

            productConfigBindingSource.EndEdit();
            productColumnsBindingSource.EndEdit();

            priceConfigBindingSource.EndEdit();
            priceColumnsBindingSource.EndEdit();
        }

        /// <summary>
        /// Re-reads the schedule table and overwrites the Debtors, Invoices and PriceBook rows with
        /// the values shown in the controls. It relies on LoadSettings having created those rows; a
        /// missing row gives a null row2 and a NullReferenceException on the first assignment.
        /// </summary>
        void SaveSchedules()
        {
            SettingsDSTableAdapters.ServiceScheduleTableAdapter tas = new SettingsDSTableAdapters.ServiceScheduleTableAdapter();
            SettingsDS.ServiceScheduleDataTable dts = new SettingsDS.ServiceScheduleDataTable();
            tas.Fill(dts);

            SettingsDS.ServiceScheduleRow row2 = dts.FindByServiceIdSubId("C5File", "Debtors");
            row2.Weekdays = ucServiceScheduleDebtors.GetWeekDays();
            row2.Period = ucServiceScheduleDebtors.GetPeriod();
            row2.StartingAt = ucServiceScheduleDebtors.GetStartingAt();

            row2 = dts.FindByServiceIdSubId("C5File", "Invoices");
            row2.Weekdays = ucServiceScheduleInvoices.GetWeekDays();
            row2.Period = ucServiceScheduleInvoices.GetPeriod();
            row2.StartingAt = ucServiceScheduleInvoices.GetStartingAt();

            row2 = dts.FindByServiceIdSubId("C5File", "PriceBook");
            row2.Weekdays = ucServiceSchedulePriceBook.GetWeekDays();
            row2.Period = ucServiceSchedulePriceBook.GetPeriod();
            row2.StartingAt = ucServiceSchedulePriceBook.GetStartingAt();

            // A single Update writes all three changed rows.
            tas.Update(dts);
            _ScheduleHasChanged = false;
        }

        /// <summary>
        /// Persists the configuration. Edits are committed first, then the whole c5DS is serialised
        /// to XML and stored in the first Service row; if there is none, a new row with id "C5File"
        /// is added.
        /// </summary>
        private void SaveSettings()
        {

            SaveEdits();

            SettingsDSTableAdapters.ServiceTableAdapter ta = new SettingsDSTableAdapters.ServiceTableAdapter();
            SettingsDS.ServiceDataTable dt = new SettingsDS.ServiceDataTable();
            ta.Fill(dt);

            StringBuilder sbXML = new StringBuilder();
            string xmlStringSetup = "";

            // WriteXml writes every table of c5DS, so all sections of the configuration are stored
            // together in one string.
            c5DS.WriteXml(new System.IO.StringWriter(sbXML));
            xmlStringSetup = sbXML.ToString();
            if (dt.Rows.Count > 0)
            {
                SettingsDS.ServiceRow row =
                    (SettingsDS.ServiceRow)dt.Rows[0];
                row.Configuration = xmlStringSetup;
            }
            else
            {
                dt.AddServiceRow("C5File", xmlStringSetup);
            }

            // AcceptChanges is called only after the database update succeeds. If Update throws,
            // c5DS keeps its changes and closing the form will still offer to save.
            ta.Update(dt);
            c5DS.AcceptChanges();

            // Schedules are written only when a schedule control raised InfoChanged. SaveSchedules
            // clears the flag, so C5File_FormClosing will not write them a second time.
            if (_ScheduleHasChanged) SaveSchedules();
        }


        /// <summary>
        /// Probes for the schedule table by filling it. Any exception is taken to mean the table is
        /// missing, and the user is offered the DDL script from the resources.
        /// </summary>
        private void CheckForTables()
        {
            // check for data tables
            try
            {
                SettingsDSTableAdapters.ServiceScheduleTableAdapter ta = new SettingsDSTableAdapters.ServiceScheduleTableAdapter();
                SettingsDS.ServiceScheduleDataTable dt = new SettingsDS.ServiceScheduleDataTable();
                ta.Fill(dt);
            }
            catch
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Some database tables needed for this module needs to be auto created at first. Press OK to allow for this.", "Tables to create", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // The script runs in an fScript window that is made an MDI child of this
                    // form's owner. UseSqlCmd is set to false before RunScript is called.
                    string SQLString = CRMManager.Properties.Resources.DDLServiceScheduleTable.ToString();
                    fScript XSQLMssg = new fScript();
                    XSQLMssg.MdiParent = this.Owner;
                    XSQLMssg.Show();
                    XSQLMssg.UseSqlCmd = false;
                    XSQLMssg.RunScript(SQLString);
                }
            }
        }


        /// <summary>
        /// The order matters: the table check comes first, then dtCountry23 is created before
        /// LoadSettings clears it.
        /// </summary>
        private void C5File_Load(object sender, EventArgs e)
        {
            CheckForTables();
            dtCountry23 = new FinC5AdminDS.Country23DataTable();
            dprovider = new DateTimeFormatInfo();
            nprovider = new NumberFormatInfo();

            // The form opens on the Intro tab, and the Setup page starts on its Format sub-tab.
            tabbedControlGroupSetup.SelectedTabPage = layoutControlGroupFormat;
            tabbedControlGroupMain.SelectedTabPage = layoutControlGroupIntro;
            memoEditIntro.Text = "This option is used for management of Flat File import to Invoice tables as well as Debitor data and Price Book data." +System.Environment.NewLine
                                +System.Environment.NewLine
                                +"Please observe that the option requires a special license in order to be used within the CRM system. This management utility is however visible regardless of such license." +System.Environment.NewLine
                                +System.Environment.NewLine
                                +System.Environment.NewLine
                                +"Use the 'Setup' page for setting up the file reading options including field mappings and schedules." +System.Environment.NewLine
                                +System.Environment.NewLine
                                +"Use the 'Run manual' page for testing the import specification and for manual run if required.";


            LoadSettings();
        }

        /// <summary>
        /// Looks up the code through the table's Country2 key. An unknown code, or one missing
        /// because the table is empty, returns a single space rather than null or an empty string.
        /// </summary>
        private string GetCountry3From2(string Country2)
        {
            FinC5AdminDS.Country23Row row = dtCountry23.FindByCountry2(Country2);
            if (row != null)
            {
                return row.Country3;
            }
            else
            {
                return " ";
            }
        }

        /// <summary>
        /// SaveEdits runs first so that a grid cell still being edited counts in HasChanges.
        /// Answering No leaves c5DS unsaved and closing continues.
        /// </summary>
        private void C5File_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveEdits();
            if (c5DS.HasChanges())
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("The configuration is edited but not saved yet. Do you want to save?", "Not saved", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveSettings();
                }
            }
            // Schedule edits are saved here without a prompt, whatever the answer above. If
            // SaveSettings already ran, the flag was cleared and nothing more is written.
            if (_ScheduleHasChanged) SaveSchedules();
        }


        /// <summary>
        /// Inserting at position 0 puts each new line above the older ones. The time of day has no
        /// date, so entries from different days look alike.
        /// </summary>
        private void LogMessage(string msg)
        {
            memoEdit1.Select(0, 0);
            memoEdit1.SelectedText = DateTime.Now.TimeOfDay.ToString() + "  " + msg + Environment.NewLine;
        }

        /// <summary>
        /// Shows the parsed table in a modeless window, 60 pixels narrower than this form, that is
        /// not tied to this form.
        /// </summary>
        private void ShowTestData(DataTable dt, string caption)
        {
            XtraForm f = new XtraForm();
            f.Text = caption;
            f.Width = this.Width - 60;
            DevExpress.XtraGrid.GridControl gc = new DevExpress.XtraGrid.GridControl();
            f.Controls.Add(gc);
            gc.Dock = DockStyle.Fill;
            gc.DataSource = dt;
            // ForceInitialize creates the main view and its columns from the DataTable; the view
            // settings and BestFitColumns below need them to exist.
            gc.ForceInitialize();
            (gc.MainView as DevExpress.XtraGrid.Views.Grid.GridView).OptionsView.ShowGroupPanel = false;
            (gc.MainView as DevExpress.XtraGrid.Views.Grid.GridView).OptionsView.ColumnAutoWidth = false;
            (gc.MainView as DevExpress.XtraGrid.Views.Grid.GridView).BestFitMaxRowCount = 100;
            (gc.MainView as DevExpress.XtraGrid.Views.Grid.GridView).BestFitColumns();
            f.Show();
        }

        /// <summary>
        /// Maps the stored encoding name to an Encoding. Only the exact names "ASCII", "Unicode",
        /// "UTF32", "UTF7" and "UTF8" are matched; any other text, such as "UTF-8", gives UTF7.
        /// </summary>
        private System.Text.Encoding GetEncoding()
        {
            // Reads the single Formats row, which LoadSettings ensures exists.
            string encodingText = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).Encoding;
            System.Text.Encoding encoding = System.Text.Encoding.UTF7;
            switch (encodingText)
            {
                case "ASCII":
                    encoding = System.Text.Encoding.ASCII;
                    break;
                case "Unicode":
                    encoding = System.Text.Encoding.Unicode;
                    break;
                case "UTF32":
                    encoding = System.Text.Encoding.UTF32;
                    break;
                case "UTF7":
                    encoding = System.Text.Encoding.UTF7;
                    break;
                case "UTF8":
                    encoding = System.Text.Encoding.UTF8;
                    break;
                default:
                    encoding = System.Text.Encoding.UTF7;
                    break;
            }
            return encoding;
        }

        /// <summary>
        /// Test run for the debtor file. It saves the settings first, so the file is parsed with
        /// exactly the configuration shown and stored.
        /// </summary>
        private void TestDebtors()
        {
            SaveSettings();

            try
            {
                LogMessage("Trying to open " + (c5DS.DebtorConfig.Rows[0] as C5DS.DebtorConfigRow).SourceFile);
                // The whole file is read into memory and passed to FileParser as one string.
                System.IO.TextReader tr = new System.IO.StreamReader((c5DS.DebtorConfig.Rows[0] as C5DS.DebtorConfigRow).SourceFile, GetEncoding());
                // Only the first character of the configured delimiter is used. For example, ";"
                // gives ';', and an empty value throws IndexOutOfRangeException, which is caught
                // and logged below.
                FileParser.FileParser.FieldDelimiter = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).FieldDelimiter[0];
                DataTable dt = FileParser.FileParser.Parse(tr.ReadToEnd());
                tr.Close();

                // organize headers
                foreach (C5DS.DebtorColumnsRow dr in c5DS.DebtorColumns.Rows)
                {
                    if (dr.TargetColumn != "")
                    {
                        dt.Columns[dr.SourceColumnIndex].Caption = dr.TargetColumn;
                    }
                }

                // The success lines are logged only after the window has been shown.
                ShowTestData(dt, (c5DS.DebtorConfig.Rows[0] as C5DS.DebtorConfigRow).SourceFile);
                LogMessage("File parsed. Contains " + dt.Rows.Count.ToString() + " records and " + dt.Columns.Count.ToString() + " columns");
                LogMessage("Test finished. Success.");
            }
            catch (Exception ex)
            {
                // Every failure along the way, whether opening the file, a bad delimiter or a bad
                // column index, ends up as one log line.
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs the debtor file test.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            TestDebtors();
        }


        /// <summary>
        /// Works like TestDebtors but reads the invoice source file and captions its columns from
        /// the InvoiceColumns mappings.
        /// </summary>
        private void TestHeaders()
        {
            SaveSettings();

            try
            {
                LogMessage("Trying to open " + (c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).SourceFile);
                // The same encoding and delimiter settings from the single Formats row apply to
                // the invoice file as to the debtor file.
                System.IO.TextReader tr = new System.IO.StreamReader((c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).SourceFile, GetEncoding());
                FileParser.FileParser.FieldDelimiter = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).FieldDelimiter[0];
                DataTable dt = FileParser.FileParser.Parse(tr.ReadToEnd());
                tr.Close();

                // organize headers
                foreach (C5DS.InvoiceColumnsRow dr in c5DS.InvoiceColumns.Rows)
                {
                    // Mappings with an empty TargetColumn are skipped, so those columns keep their
                    // parsed captions.
                    if (dr.TargetColumn != "")
                    {
                        dt.Columns[dr.SourceColumnIndex].Caption = dr.TargetColumn;
                    }
                }

                ShowTestData(dt, (c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).SourceFile);
                LogMessage("File parsed. Contains " + dt.Rows.Count.ToString() + " records and " + dt.Columns.Count.ToString() + " columns");
                LogMessage("Test finished. Success.");
            }
            catch (Exception ex)
            {
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs the invoice file test.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            TestHeaders();
        }

    }
}
