/*
 * Drives the file-based import form through its button handlers and reads the resulting rows back
 * to check them. Each test calls NewDb, opens the form with Open, sets the field and number layout
 * on the form's C5DS dataset with Setup, writes source files into this instance's temp folder with
 * Write and describes their columns with Map. It then runs a handler with Run and compares the log
 * text, or a row flattened by Row, against expected strings. NewDb, Open, Run and Row are internal
 * static so that C5SqlTests can reuse them through a using static. The sample script is loaded
 * only on the first NewDb call in the process, guarded by the static sample flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CRMManager;
using CRMManager.ModuleManagement.C5File;
using Db.Tests;
using Xunit;

namespace C5.Tests
{
    /// <summary>
    /// Shares the xUnit "server" collection with the other test classes, so their tests run one
    /// after another rather than in parallel against the same server and the same static
    /// application state.
    /// </summary>
    [Collection("server")]
    public class C5FileTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own GUID-named
        /// folder and files written by one test can't be read by another.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "c5files-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Static, so it outlives test instances: every test gets a new CRM database, but the
        /// sample script runs only once per process.
        /// </summary>
        static bool sample;

        /// <summary>A new CRM database with user JD, the sample C5 database loaded once, prompts answered Yes.</summary>
        internal static void NewDb()
        {
            T.NewDb();
            // This user row is what the owner check in the SQL import accepts; there, a debtor
            // whose owner matches it keeps that owner, and the other debtors are expected to get
            // IMPORT.
            T.Q("INSERT INTO ccrm.[User] (UserId) VALUES ('JD')");
            T.Boxes(DialogResult.Yes);
            // The steps above run on every call; only the sample load below is skipped once it has
            // been done.
            if (sample) return;
            using (SqlConnection cn = new SqlConnection(T.ConnectionString("master")))
            {
                cn.Open();
                // GO separates batches for client tools and is not T-SQL, so the script is split
                // on lines that hold exactly GO (Multiline makes ^ and $ match at each line) and
                // each batch is sent on its own command.
                foreach (string batch in Regex.Split(File.ReadAllText(Server.Root + "/stubs/c5sample.sql"), @"^GO$", RegexOptions.Multiline))
                    new SqlCommand(batch, cn).ExecuteNonQuery();
            }
            // Set only after every batch has run, so an exception thrown by a batch leaves the
            // flag false and the next call tries the whole load again.
            sample = true;
        }

        /// <summary>
        /// Show rather than ShowDialog, so the call returns at once and the test can drive the open
        /// form; the new() constraint lets the form be built without arguments.
        /// </summary>
        internal static TForm Open<TForm>() where TForm : Form, new() { TForm f = new TForm(); f.Show(); return f; }

        /// <summary>
        /// Empties the memoEdit1 log before T.Call and reads it afterwards, so the returned text
        /// holds only what was written in between and can't match output from an earlier run.
        /// </summary>
        internal static string Run(Form f, string handler)
        {
            TextBoxBase log = (TextBoxBase)T.Get(f, "memoEdit1");
            log.Text = "";
            T.Call(f, handler);
            return log.Text;
        }

        /// <summary>One mapping row per target, at the source column of its position; "Target=default" gives a default value.</summary>
        static void Map(DataTable t, params string[] targets)
        {
            // Clearing first makes each call replace the whole mapping. Row i gets position i, the
            // text before '=' as target and the text after it as default, or empty; for example
            // "Country=SWE" at index 4 adds (4, Country, SWE). The default is only the part
            // between the first and second '='.
            t.Clear();
            for (int i = 0; i < targets.Length; i++) t.Rows.Add(i, targets[i].Split('=')[0], targets[i].Contains("=") ? targets[i].Split('=')[1] : "");
        }

        /// <summary>
        /// Only the first result row is read, so a query that returns no rows throws. Its fields
        /// are joined with '|'. Decimals use "0.##", so 1250.50 becomes 1250.5 and 11.00 becomes
        /// 11. Dates become yyyy-MM-dd, and DBNull becomes an empty string. Everything is
        /// culture-invariant, so the expected strings don't depend on the machine's locale.
        /// </summary>
        internal static string Row(string sql)
        {
            DataTable t = new DataTable();
            // Uses FMain.Alias, so the query reads whichever database the application is pointed
            // at, which is the one the form imported into.
            new SqlDataAdapter(sql, T.ConnectionString(FMain.Alias)).Fill(t);
            return string.Join("|", t.Rows[0].ItemArray.Select(v => v is decimal d ? d.ToString("0.##", CultureInfo.InvariantCulture)
                : v is DateTime dt ? dt.ToString("yyyy-MM-dd") : Convert.ToString(v, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Overwrites any earlier file of the same name and returns the full path that the tests
        /// store in SourceFile. Rewriting a name that SourceFile already points at is how a later
        /// test stands in for a fresh export.
        /// </summary>
        string Write(string name, string text) { File.WriteAllText(Path.Combine(dir, name), text); return Path.Combine(dir, name); }

        [Fact]
        public void ImportsInsertThenUpdate()
        {
            NewDb();
            C5File f = Open<C5File>();
            C5DS ds = Setup(f);
            // With HasHeader set, the "Konto;Navn;..." line must not become a debtor; the F1
            // assertion below expects the values from the second line.
            ds.DebtorConfig[0].HasHeader = true;
            // F2's Land field is empty, and the F2 assertion expects the SWE default from the
            // mapping; F1's two-letter DK is expected back as DNK.
            ds.DebtorConfig[0].SourceFile = Write("debtors.txt", "Konto;Navn;Post;By;Land;Telefon\nF1;Alpha A/S;1000;København;DK;12 34 56 78\nF2;Beta ApS;2000;Frederiksberg;;\n");
            // Owner sits at position 6, but each line has only six fields (positions 0 to 5), so
            // Owner can only ever take its ADM default.
            Map(ds.DebtorColumns, "CustomerKey", "Name", "Zip", "City", "Country=SWE", "Phone", "Owner=ADM");
            ds.InvoiceConfig[0].HasHeader = true;
            // The date "15-01-2025" and the amount "1250,50" only read correctly with the
            // dd-MM-yyyy format and ',' decimal symbol that Setup put in place.
            ds.InvoiceConfig[0].SourceFile = Write("invoices.txt", "Nr;Debitor;Dato;Netto\n7001;F1;15-01-2025;1250,50\n");
            Map(ds.InvoiceColumns, "InvoiceId", "DebtorId", "Date", "NetAmount");
            // No HasHeader is set for invoice lines, and this file starts straight with data.
            ds.InvoiceLineConfig[0].SourceFile = Write("lines.txt", "7001;1;A-1;2;10,50\n");
            Map(ds.InvoiceLinesColumns, "InvoiceId", "InvoiceLineId", "ProductId", "Quantity", "UnitGrossPrice");
            ds.ProductConfig[0].SourceFile = Write("products.txt", "P-1;Skrue;12,50\nP-2;Hammer;99,00\n");
            Map(ds.ProductColumns, "ReferenceId", "Name", "UnitPrice");
            // P-1 is priced 12,50 in the product file and 11,00 here; the assertion below expects
            // 11.
            ds.PriceConfig[0].SourceFile = Write("prices.txt", "P-1;11,00\n");
            Map(ds.PriceColumns, "ReferenceId", "UnitPrice");

            // Judging by the files and counts they are checked against, handlers 5 to 8 run the
            // debtor, invoice, invoice-line and product imports one at a time, and the product run
            // reads both the product and the price file.
            Assert.Contains("2 inserted. 0 updated.", Run(f, "simpleButton5_Click"));
            Assert.Contains("1 inserted. 0 updated.", Run(f, "simpleButton6_Click"));
            Assert.Contains("1 inserted. 0 updated.", Run(f, "simpleButton7_Click"));
            Assert.Contains("2 inserted. 0 updated.", Run(f, "simpleButton8_Click"));
            // header line skipped, 2-letter country converted; an inserted debtor's defaults
            Assert.Equal("Alpha A/S|1000|København|DNK", Row("SELECT Name, Zip, City, Country FROM ccrm.Company WHERE CustomerKey = 'F1'"));
            Assert.Equal("SWE|ADM|45|1|1|0", Row("SELECT Country, Owner, PhoneCode, PrimRelationId, Priority, PotentialId FROM ccrm.Company WHERE CustomerKey = 'F2'"));
            // date and decimal formats from the settings
            Assert.Equal("2025-01-15|1250.5", Row("SELECT [Date], NetAmount FROM ccrm.FinC5Invoice WHERE InvoiceId = 7001"));
            Assert.Equal("A-1|2|10.5", Row("SELECT ProductId, Quantity, UnitGrossPrice FROM ccrm.FinC5InvoiceLine WHERE InvoiceId = 7001"));
            // UnitPrice 11 rather than 12.5 shows that the price file is applied after the product
            // file.
            Assert.Equal("11|False", Row("SELECT UnitPrice, Discontinued FROM ccrm.Product WHERE ReferenceId = 'P-1'"));

            // new files
            ds.DebtorConfig[0].SourceFile = Write("debtors2.txt", "Konto;Navn\nF1;Alpha Holding A/S\nF2;Beta ApS\n");
            ds.InvoiceConfig[0].SourceFile = Write("invoices2.txt", "Nr;Debitor;Dato;Netto\n7001;F1;16-01-2025;1300,00\n");
            // simpleButton9 runs every import; the unchanged line, product and price files are
            // read again, so their rows are now reported as updated.
            string log = Run(f, "simpleButton9_Click");
            Assert.Contains("0 inserted. 2 updated.", log);
            Assert.Contains("0 inserted. 1 updated.", log);
            Assert.Contains("Product import finished. 0 inserted. 2 updated.", log);
            // F1's Country is still DNK, so on update neither its missing field nor the SWE
            // default overwrote it; 1300 comes from "1300,00" in the new invoice file.
            Assert.Equal("Alpha Holding A/S|DNK|1300", Row("SELECT c.Name, c.Country, i.NetAmount FROM ccrm.Company c JOIN ccrm.FinC5Invoice i ON i.DebtorId = c.CustomerKey WHERE c.CustomerKey = 'F1'"));

            // a missing file is reported and the target is not flushed
            ds.InvoiceConfig[0].FlushTarget = true;
            ds.InvoiceConfig[0].SourceFile = Path.Combine(dir, "missing.txt");
            Assert.Contains("missing.txt", Run(f, "simpleButton6_Click"));
            // A count of 1 shows that the invoice from before survived; if the table had been
            // emptied before the missing file was noticed, the count would be 0.
            Assert.Equal("1", Row("SELECT COUNT(*) FROM ccrm.FinC5Invoice WHERE InvoiceId = 7001"));
            f.Close();
        }

        /// <summary>
        /// Sets the layout every file in these tests is written in: ';' between fields, ',' before
        /// decimals and day-month-year dates with '-'. UTF-8 matches File.WriteAllText's default
        /// encoding, so "København" reads back intact.
        /// </summary>
        static C5DS Setup(C5File f)
        {
            C5DS ds = (C5DS)T.Get(f, "c5DS");
            ds.Formats[0].FieldDelimiter = ";"; ds.Formats[0].DecimalSymbol = ","; ds.Formats[0].DateTimeFormat = "dd-MM-yyyy"; ds.Formats[0].DateSeparator = "-"; ds.Formats[0].Encoding = "UTF8";
            return ds;
        }

        [Fact]
        public void InvoiceImportsSkipRowsWithoutIdAndAFailedFlushKeepsTheTargets()
        {
            NewDb();
            C5File f = Open<C5File>();
            C5DS ds = Setup(f);
            // a totals row without an invoice id is not an invoice
            ds.InvoiceConfig[0].SourceFile = Write("inv.txt", "7001;F1;15-01-2025;1250,50\n;;;99,00\n;;;1349,50\n");
            Map(ds.InvoiceColumns, "InvoiceId", "DebtorId", "Date", "NetAmount");
            ds.InvoiceLineConfig[0].SourceFile = Write("lines.txt", "7001;1;A-1\n7001;2;B-2\n");
            Map(ds.InvoiceLinesColumns, "InvoiceId", "InvoiceLineId", "ProductId");
            Assert.Contains("1 inserted. 0 updated.", Run(f, "simpleButton6_Click"));
            Assert.Contains("2 inserted. 0 updated.", Run(f, "simpleButton7_Click"));
            // One invoice, not three, so the two rows without an id were skipped rather than
            // inserted.
            Assert.Equal("1", Row("SELECT COUNT(*) FROM ccrm.FinC5Invoice"));

            // a column mapped twice stops a flushing import: what was there stays
            ds.InvoiceConfig[0].FlushTarget = true;
            ds.InvoiceLineConfig[0].FlushTarget = true;
            Map(ds.InvoiceColumns, "InvoiceId", "DebtorId", "Date", "NetAmount", "NetAmount");
            Map(ds.InvoiceLinesColumns, "InvoiceId", "InvoiceLineId", "ProductId", "ProductId");
            Assert.Contains("0 inserted. 0 updated.", Run(f, "simpleButton6_Click"));
            Assert.Contains("0 inserted. 0 updated.", Run(f, "simpleButton7_Click"));
            // These are the counts from the first import, so the failed run undid neither table:
            // no rows were flushed and none were added.
            Assert.Equal("1|2", Row("SELECT (SELECT COUNT(*) FROM ccrm.FinC5Invoice), (SELECT COUNT(*) FROM ccrm.FinC5InvoiceLine)"));

            // a flushing import that runs through replaces them
            Map(ds.InvoiceColumns, "InvoiceId", "DebtorId", "Date", "NetAmount");
            Map(ds.InvoiceLinesColumns, "InvoiceId", "InvoiceLineId", "ProductId");
            ds.InvoiceConfig[0].SourceFile = Write("inv2.txt", "7001;F1;15-01-2025;1250,50\n7002;F2;16-01-2025;80,00\n");
            ds.InvoiceLineConfig[0].SourceFile = Write("lines2.txt", "7002;1;C-3\n");
            // 7001 is now counted as inserted, not updated, so the invoice table was emptied
            // before the load. The line table ends with C-3 alone, so A-1 and B-2 went with the
            // flush.
            Assert.Contains("2 inserted. 0 updated.", Run(f, "simpleButton6_Click"));
            Assert.Contains("1 inserted. 0 updated.", Run(f, "simpleButton7_Click"));
            Assert.Equal("2|1|C-3", Row("SELECT (SELECT COUNT(*) FROM ccrm.FinC5Invoice), (SELECT COUNT(*) FROM ccrm.FinC5InvoiceLine), (SELECT ProductId FROM ccrm.FinC5InvoiceLine)"));
            f.Close();
        }

        [Fact]
        public void DebtorsWithoutOwnerOrCountryMappingAreInsertedWithTheBuiltInDefaults()
        {
            NewDb();
            C5File f = Open<C5File>();
            C5DS ds = Setup(f);
            ds.DebtorConfig[0].SourceFile = Write("deb.txt", "K1;Delta A/S\n");
            // Neither an Owner nor a Country target is mapped at all, so the expected IMPORT and
            // DNK can come only from the import's own defaults.
            Map(ds.DebtorColumns, "CustomerKey", "Name");
            Assert.Contains("1 inserted. 0 updated.", Run(f, "simpleButton5_Click"));
            Assert.Equal("Delta A/S|IMPORT|DNK", Row("SELECT Name, Owner, Country FROM ccrm.Company WHERE CustomerKey = 'K1'"));
            f.Close();
        }

        [Fact]
        public void PriceBookReimportedFromTheSameFilesUpdatesByGroupOnceAndHonoursAllowInsert()
        {
            NewDb();
            C5File f = Open<C5File>();
            C5DS ds = Setup(f);
            ds.ProductConfig[0].SourceFile = Write("products.txt", "P-1;Skrue;BOLT\nP-2;Hammer;TOOL\n");
            // The third field is the product group, which the price file repeats, so prices match
            // on reference and group.
            Map(ds.ProductColumns, "ReferenceId", "Name", "ProductGroup");
            ds.PriceConfig[0].SourceFile = Write("prices.txt", "P-1;11,00;BOLT\n");
            Map(ds.PriceColumns, "ReferenceId", "UnitPrice", "ProductGroup");
            // the user clicks the import button again while the import runs
            f.BeginInvoke(new Action(() => T.Call(f, "simpleButton8_Click")));
            Assert.Contains("Product import finished. 2 inserted. 0 updated.", Run(f, "simpleButton8_Click"));
            // Drains the queued click before counting, so the count of 2 includes whatever that
            // second click did.
            Application.DoEvents();
            Assert.Equal("2", Row("SELECT COUNT(*) FROM ccrm.Product"));

            // the same files exported again from C5
            Write("products.txt", "P-1;Skrue M6;BOLT\nP-2;Hammer;TOOL\n");
            Write("prices.txt", "P-1;12,00;BOLT\n");
            Assert.Contains("Product import finished. 0 inserted. 2 updated.", Run(f, "simpleButton8_Click"));
            // Still two products, and P-1 has the new name and a price of 12 in group BOLT, so the
            // price row updated the existing P-1 instead of adding another.
            Assert.Equal("2|Skrue M6|12|BOLT", Row("SELECT (SELECT COUNT(*) FROM ccrm.Product), Name, UnitPrice, ProductGroup FROM ccrm.Product WHERE ReferenceId = 'P-1'"));

            // P-3 is new in this file, so with AllowInsert off it is dropped. P-1 is the only row
            // counted as updated, since P-2 is no longer in the file.
            ds.ProductConfig[0].AllowInsert = false;
            Write("products.txt", "P-1;Skrue M6;BOLT\nP-3;Tang;TOOL\n");
            Assert.Contains("Product import finished. 0 inserted. 1 updated.", Run(f, "simpleButton8_Click"));
            Assert.Equal("0", Row("SELECT COUNT(*) FROM ccrm.Product WHERE ReferenceId = 'P-3'"));
            f.Close();
        }

        /// <summary>Types the values into the grid's new-item row, cell by cell, as a user would.</summary>
        static void Type(DataGridView grid, params string[] values)
        {
            // Starts on the grid's new-item row. Once its first cell has been edited, that row
            // turns into a real row and NewRowIndex moves one row down, which is why the loop
            // below follows CurrentCell.RowIndex instead.
            grid.CurrentCell = grid[0, grid.NewRowIndex];
            for (int i = 0; i < values.Length; i++)
            {
                grid.CurrentCell = grid[i, grid.CurrentCell.RowIndex];
                // BeginEdit(false) opens the cell's editing control without selecting its text;
                // setting that control's Text and calling EndEdit commits the value the way typing
                // would, so it reaches the bound table. EditingControl is null if the cell can't
                // enter edit mode.
                grid.BeginEdit(false);
                grid.EditingControl.Text = values[i];
                grid.EndEdit();
            }
        }

        [Fact]
        public void MappingRowsAddedAndRemovedOnTheSetupPageAreWhatTheDebtorTestAndImportUse()
        {
            NewDb();
            C5File f = Open<C5File>();
            C5DS ds = (C5DS)T.Get(f, "c5DS");
            // Only the delimiter and encoding are set, because this file holds no decimals or
            // dates.
            ds.Formats[0].FieldDelimiter = ";"; ds.Formats[0].Encoding = "UTF8";
            ds.DebtorConfig[0].SourceFile = Write("mapped.txt", "M1;Gamma A/S;;Aarhus\n");
            DataGridView grid = (DataGridView)T.Get(f, "gridControl1");
            // Each row gives the source position, the target and an optional default. Position 2
            // is typed twice, once for Owner and once for Country, and field 2 of the file is
            // empty.
            Type(grid, "0", "CustomerKey");
            Type(grid, "3", "City");
            Type(grid, "1", "Name");
            Type(grid, "2", "Owner", "ADM");
            Type(grid, "2", "Country", "SWE");
            // the City row selected and removed with the Delete key
            grid.CurrentCell = grid[0, 1];
            grid.Rows[1].Selected = true;
            // Calls the grid's non-public ProcessDeleteKey by reflection, so the selected row is
            // removed through the same path as pressing Delete, including any row-deleting events
            // the form listens to.
            typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Delete });

            Assert.Contains("1 records and 4 columns", Run(f, "simpleButton1_Click"));
            // Last picks the most recently opened form whose caption ends with the file name, and
            // Single requires exactly one grid on it.
            DataGridView shown = Application.OpenForms.Cast<Form>().Last(x => x.Text.EndsWith("mapped.txt")).Controls.OfType<DataGridView>().Single();
            // The columns are positions 0 to 3. Position 2 shows Country, the later of its two
            // rows, and position 3 has had no mapping since City was removed, so it shows the
            // 1-based placeholder Column4.
            Assert.Equal("CustomerKey|Name|Country|Column4", string.Join("|", shown.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
            Assert.Contains("1 inserted. 0 updated.", Run(f, "simpleButton5_Click"));
            // City is empty because its row was deleted. Owner and Country both take their
            // defaults, because field 2 is empty.
            Assert.Equal("Gamma A/S||ADM|SWE", Row("SELECT Name, City, Owner, Country FROM ccrm.Company WHERE CustomerKey = 'M1'"));
            f.Close();
        }

        [Fact]
        public void SettingsAndSchedulesKeptOverReopen()
        {
            NewDb();
            C5File f = Open<C5File>();
            ((C5DS)T.Get(f, "c5DS")).DebtorConfig[0].SourceFile = "/data/debitorer.txt";
            var schedule = (CRMManager.ModuleClasses.ucServiceSchedule)T.Get(f, "ucServiceScheduleInvoices");
            // ^= true flips whatever state the first check box had when the form loaded, so the
            // saved week days differ from the loaded ones in either case; weekdays is read after
            // the flip.
            schedule.Controls[0].Controls.OfType<CheckBox>().First().Checked ^= true;
            string weekdays = schedule.GetWeekDays();
            // The save has to come before Close. The reopened form below is a new instance that
            // loads from storage, so matching values prove the settings were stored rather than
            // kept in memory.
            T.Call(f, "barButtonItemSave_ItemClick");
            f.Close();
            f = Open<C5File>();
            C5DS ds = (C5DS)T.Get(f, "c5DS");
            Assert.Equal("/data/debitorer.txt", ds.DebtorConfig[0].SourceFile);
            Assert.Equal(weekdays, T.Q("SELECT Weekdays FROM ccrm_service.ServiceSchedule WHERE ServiceId = 'C5File' AND SubId = 'Invoices'"));
            Assert.Equal(weekdays, ((CRMManager.ModuleClasses.ucServiceSchedule)T.Get(f, "ucServiceScheduleInvoices")).GetWeekDays());
            f.Close();
        }

        [Fact]
        public void KpiRecalculatedFromInvoiceSums()
        {
            NewDb();
            DateTime ys = DateTime.Today.AddDays(-100);
            // Writes a one-year period starting 100 days ago, plus three invoices built from the
            // offsets: 9001 one day after the start with 100, 9002 thirty days before it with 200,
            // and 9003 three hundred days before it with 300. In the expected result, 500 is
            // 200+300 from before the start, 100 is the one invoice after it, and 300 is the
            // invoice that lies in last year's span up to today's point in the year.
            T.Q($"INSERT INTO ccrm.Calendar (PeriodId, StartTime, EndTime, IsYearStart) VALUES (1, '{ys:yyyy-MM-dd}', '{ys.AddYears(1):yyyy-MM-dd}', 1)\n"
                + "INSERT INTO ccrm.Company (Name, CustomerKey) VALUES ('Kpi', 'KPI1')\n"
                + string.Concat(new[] { 1, -30, -300 }.Select((d, i) => $"INSERT INTO ccrm.FinC5Invoice (InvoiceId, DebtorId, [Date], NetAmount) VALUES ({9001 + i}, 'KPI1', '{ys.AddDays(d):yyyy-MM-dd}', {100 + 100 * i})\n")));
            C5File f = Open<C5File>();
            T.Call(f, "barButtonItem4_ItemClick");
            f.Close();
            Assert.Equal("500|100|300", Row("SELECT KPI_LastYear, KPI_YTD, KPI_YTD_LastYear FROM ccrm.Company WHERE CustomerKey = 'KPI1'"));
        }
    }
}
