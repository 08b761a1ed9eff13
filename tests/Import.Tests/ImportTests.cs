/*
 * Tests the import form that moves an old CRM file into the new schema. The Crm fixture is made
 * once for the class: it starts a SQL server process on a free port, builds the IMP database from
 * the CreateDB script, and writes the old-CRM file through ODBC from a SQL script. The test class
 * constructor then empties the imported tables before every test. Each test runs on its own STA
 * thread through Ui, opens FormImport with a timer answering its file dialog, clicks steps by
 * field name, and checks the rows with Crm.Query and the error count in ExCount.
 */
using System;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CRMManager;
using DevExpress.XtraEditors;
using Xunit;

namespace Import.Tests
{
    /// <summary>
    /// The SQL Server stand-in on a free port with a CreateDB database, and an old-CRM file made from the sample's SQL.
    /// </summary>
    public sealed class Crm : IDisposable
    {
        /// <summary>
        /// Static initializers run in textual order, so Root is set before CreateDB reads its
        /// script through it.
        /// </summary>
        public static readonly string Root = Up(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Kept as text, so the constructor can run it batch by batch and Clear can take the table
        /// names from it.
        /// </summary>
        static readonly string CreateDB = File.ReadAllText(Path.Combine(Root, "001_CRMManager/src/Resources/CreateDB.sql"));
        readonly Process server;

        /// <summary>
        /// Walks up one parent at a time until a folder holds CRM.slnx. TrimEnd drops a trailing
        /// slash: GetDirectoryName("a/b/") gives "a/b", not "a".
        /// </summary>
        static string Up(string d) => File.Exists(Path.Combine(d, "CRM.slnx")) ? d : Up(Path.GetDirectoryName(d.TrimEnd('/')));

        public Crm()
        {
            // A fresh folder for each fixture holds both the server's data and the old-CRM file.
            string data = Path.Combine(Path.GetTempPath(), "imp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // for the server to take.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Root}/bin/SqlServer/SqlServer.dll\" --port {port} --data \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Tries a TCP connect up to 100 times at 200 ms, about 20 seconds. The loop ends
            // either way, and if the server never listens, the first Run fails.
            for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(200);
            // Set on FMain, so the form under test reaches this server with the same test login
            // that Open uses.
            FMain.ServerAndInstance = "127.0.0.1," + port;
            FMain.UseIntegratedSec = false;
            FMain.UserName = FMain.pv = "test";
            // Made through master first, because the IMP catalog does not exist until this runs.
            Run("CREATE DATABASE IMP", "master");
            FMain.Alias = "IMP";
            // GO is a batch separator of the tools, not T-SQL, so the script is split at lines
            // holding only GO and each piece runs alone. For example, "A\nGO\nB" runs A, then B.
            // Blank pieces are skipped.
            foreach (string batch in Regex.Split(CreateDB, @"^GO\s*$", RegexOptions.Multiline).Where(b => b.Trim() != "")) Run(batch);
            // ODBCSYSINI tells the ODBC driver manager which folder holds its configuration, so
            // the driver name in the connection string below is looked up in the stubs.
            Environment.SetEnvironmentVariable("ODBCSYSINI", Path.Combine(Root, "stubs/odbc"));
            // Every message box is answered OK at once, so no step waits for a user.
            XtraMessageBox.TestAnswer = (text, caption, buttons) => DialogResult.OK;
            // The other tests hand this static path to Open's dialog. The failed-row theory swaps
            // in a copy and puts this path back afterwards.
            FormImport.DataFileName = Path.Combine(data, "old.mdb");
            using (OdbcConnection c = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};Database=" + FormImport.DataFileName))
            {
                c.Open();
                // Statements are split at a semicolon that ends a line, so a semicolon inside a
                // line stays part of its statement.
                foreach (string s in Regex.Split(File.ReadAllText(Path.Combine(Root, "stubs/odbc/oldcrm.sql")), @";\s*$", RegexOptions.Multiline).Where(s => s.Trim() != ""))
                    new OdbcCommand(s, c).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A connect that succeeds shows the server is listening. A refused connect raises
        /// SocketException, which reads as not yet.
        /// </summary>
        static bool Listening(int port)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; }
        }

        /// <summary>
        /// The connection is returned open, and the caller disposes it.
        /// </summary>
        static SqlConnection Open(string db)
        {
            SqlConnection c = new SqlConnection($"Data Source={FMain.ServerAndInstance};Initial Catalog={db};User ID=test;Password=test");
            c.Open();
            return c;
        }

        /// <summary>
        /// Runs on IMP unless told otherwise, as the database create above does with master.
        /// </summary>
        public static void Run(string sql, string db = "IMP")
        {
            using (SqlConnection c = Open(db)) new SqlCommand(sql, c).ExecuteNonQuery();
        }

        /// <summary>The rows, ";" between rows and "," between values.</summary>
        public static string Query(string sql)
        {
            // Two rows (1,'a') and (2,NULL) read as "1,a;2,". NULL arrives as DBNull, which
            // converts to an empty string, and the expected strings rely on this.
            using (SqlConnection c = Open("IMP"))
            using (SqlDataReader r = new SqlCommand(sql, c).ExecuteReader())
            {
                var rows = new System.Collections.Generic.List<string>();
                while (r.Read()) rows.Add(string.Join(",", Enumerable.Range(0, r.FieldCount).Select(i => Text(r.GetValue(i)))));
                return string.Join(";", rows);
            }
        }

        /// <summary>
        /// A date at midnight prints as yyyy-MM-dd, and any other time adds HH:mm. A bool prints as
        /// 1 or 0. Everything else uses the invariant culture, so the decimal 30000.00 prints as
        /// "30000.00" in any locale.
        /// </summary>
        static string Text(object v) => v is DateTime d ? d.ToString(d.TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm") : v is bool b ? (b ? "1" : "0")
            : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Empties the tables CreateDB makes, but the version and the countries.</summary>
        public void Clear()
        {
            // Builds one batch with a DELETE for each CREATE TABLE name in the script, in script
            // order. A name containing DBVersion or Country anywhere is left out, so those tables
            // keep the rows CreateDB gave them.
            Run(string.Concat(Regex.Matches(CreateDB, @"CREATE TABLE (\S+)").Cast<Match>().Where(m => !Regex.IsMatch(m.Groups[1].Value, "DBVersion|Country"))
                .Select(m => "DELETE FROM " + m.Groups[1].Value + "\n")));
        }

        public void Dispose()
        {
            // Ends the server process that the constructor started.
            server.Kill();
        }
    }

    /// <summary>
    /// IClassFixture makes one Crm for all tests here. xUnit still builds a new ImportTests for
    /// each test, so Clear runs before every one.
    /// </summary>
    public class ImportTests : IClassFixture<Crm>
    {
        /// <summary>
        /// Takes in private and static members too, since the steps, rules and counters read here
        /// are mostly not public.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Each test starts from empty tables, keeping only the version and countries, so one
        /// step's rows never leak into another test.
        /// </summary>
        public ImportTests(Crm crm) => crm.Clear();

        // Runs a test on a thread of its own, where the forms and dialogs it opens live.
        static void Ui(Action test)
        {
            // An exception on the worker thread would not fail the test, so it is kept here and
            // thrown again on the test thread with the original as inner exception.
            Exception error = null;
            Thread t = new Thread(() => { try { test(); } catch (Exception e) { error = e; } });
            // WinForms forms and common dialogs need a single-threaded apartment. The thread must
            // be set before Start.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Reads any instance or static field by name, public or not.
        /// </summary>
        static object Field(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

        // Opens the form in an MDI parent as FMain does; its file dialog is answered with the file, or cancelled for null.
        static FormImport Open(string file)
        {
            // A WinForms timer ticks only while a message loop runs on this thread, such as the
            // modal file dialog's. Polling every 50 ms finds that dialog.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                // The dialog is the last open form that is neither the import form nor the MDI
                // container.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is FormImport) && !f.IsMdiContainer);
                if (dialog == null) return;
                // Stopped on the first dialog found, so each Open answers just one dialog.
                answer.Stop();
                // The path is typed into the editable combo box, the way a user would type it.
                if (file != null) All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(dialog).OfType<Button>().First(b => b.Text == (file == null ? "Cancel" : "Open")).PerformClick();
            };
            answer.Start();
            // The import form is an MDI child, so it needs a visible MDI parent as in the
            // application.
            Form workbench = new Form { IsMdiContainer = true };
            workbench.Show();
            FormImport form = new FormImport { MdiParent = workbench };
            // Closing the form also closes its parent, so no window outlives the test.
            form.FormClosed += (s, e) => workbench.Close();
            // Showing the form brings up its file dialog. After a Cancel the form is disposed,
            // which the first test checks.
            form.Show();
            return form;
        }

        /// <summary>
        /// Flattens the control tree depth first, each control before its children.
        /// </summary>
        static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();

        // Clicks a button (on its tab page) or a bar item of the form, or runs one of its steps that has neither.
        static void Click(FormImport form, string name)
        {
            // The ?. gives null when the form has no field of that name, and the name is then run
            // as a method. For example, simpleButton4 is a field, while MigrateEjerlav is a
            // method.
            object o = form.GetType().GetField(name, Any)?.GetValue(form);
            // A control's parent is its tab page and the grandparent is the tab control. The page
            // is selected first, as a user would before clicking; bar items are not controls and
            // skip this.
            if (o is Control c) ((TabControl)c.Parent.Parent).SelectedTab = (TabPage)c.Parent;
            // PerformClick is found by reflection, since buttons and bar items share no type that
            // declares it.
            if (o != null) o.GetType().GetMethod("PerformClick").Invoke(o, null);
            else form.GetType().GetMethod(name, Any).Invoke(form, null);
        }

        [Fact]
        public void OpeningAsksForTheFileAndLoadsItsUsers() => Ui(() =>
        {
            // Cancelling the dialog must leave the form disposed. Answering it with the file must
            // load the three rows of the old USERS table.
            FormImport cancelled = Open(null);
            Assert.True(cancelled.IsDisposed);
            FormImport form = Open(FormImport.DataFileName);
            Assert.Equal(3, ((System.Data.DataSet)Field(form, "users")).Tables["USERS"].Rows.Count);
            form.Close();
        });

        [Theory]
        [InlineData("GetNewUserId", "JD", "jdoe")]
        [InlineData("GetNewUserId", "XX", "XX")]
        [InlineData("GetFirstName", "Doe, John", "John")]
        [InlineData("GetFirstName", "Doe,John", "John")]
        [InlineData("GetFirstName", "Cher", "Cher")]
        [InlineData("GetLastName", "Doe, John", "Doe")]
        [InlineData("GetLastName", "Cher", "")]
        [InlineData("ToBool", "Y", true)]
        [InlineData("ToBool", "N", false)]
        [InlineData("ToBool", "y", false)]
        [InlineData("GetCountryCode", "Danmark", "DNK")]
        [InlineData("GetCountryCode", "Sweden", "SWE")]
        [InlineData("GetCountryCode", "DE", "DEU")]
        [InlineData("GetCountryCode", "", "DNK")]
        public void Rule(string rule, string value, object expected) => Ui(() =>
        {
            FormImport form = Open(FormImport.DataFileName);
            // A rule is looked up on the form first, then as a public method of utilities. For a
            // static method, Invoke ignores the form passed as target. The cases cover a name with
            // and without a space after the comma, a single-word name, lower-case "y" reading as
            // false, and an empty country becoming DNK.
            MethodInfo m = typeof(FormImport).GetMethod(rule, Any) ?? typeof(utilities).GetMethod(rule);
            Assert.Equal(expected, m.Invoke(form, new object[] { value }));
            form.Close();
        });

        [Fact]
        public void AStepLogsItsTitleAndErrorsAndMovesItsBar() => Ui(() =>
        {
            FormImport form = Open(FormImport.DataFileName);
            // Running the Users step twice over the same rows must log the title and Done, then
            // the title again with errors numbered 1 and 2. The bar must stay at Maximum 3 and
            // Value 0, and ExCount must be 2.
            Click(form, "simpleButton4");
            Click(form, "simpleButtonUsers");
            string log = ((Control)Field(form, "memoEdit1")).Text;
            Assert.Matches(@"(?s)^Users\s+Done\s+Users\s+1 \S.*\s2 \S.*\sDone\s+$", log);
            ProgressBar bar = (ProgressBar)Field(form, "progressBarControl1");
            Assert.Equal(new[] { 3, 0 }, new[] { bar.Maximum, bar.Value });
            Assert.Equal(2, (int)Field(form, "ExCount"));
            form.Close();
        });

        [Fact]
        public void RunAllMakesTheDefaults() => Ui(() =>
        {
            FormImport form = Open(FormImport.DataFileName);
            // Companies and contacts are migrated first, then Run all. The main bar must reach 10,
            // and the log must end with Finished, zero exceptions and Done.
            foreach (string name in new[] { "simpleButton3", "simpleButton18", "simpleButtonRunAll" }) Click(form, name);
            Assert.Equal(10, ((ProgressBar)Field(form, "progressBarControlMain")).Value);
            Assert.EndsWith("Finished" + Environment.NewLine + "Exceptions caught: 0" + Environment.NewLine + "Done" + Environment.NewLine + Environment.NewLine,
                ((Control)Field(form, "memoEdit1")).Text);
            string tables = "ccrm.Product ccrm.OrderDetail ccrm.Potential ccrm.PrimRelation ccrm.CompanyInfoSource ccrm.ContactInfoSource ccrm.Ejerlav ccrm.Matrikel " +
                "ccrm_hr.HR_StageType ccrm_hr.HR_PersonOnPosition ccrm.Occupation ccrm.Links ccrm.ContactInfo";
            // Row counts for the listed tables in the same order, joined by spaces. For example,
            // the first value is the product count.
            Assert.Equal("3 3 2 2 2 1 1 1 2 2 4 3 1", string.Join(" ", tables.Split(' ').Select(t => Crm.Query("SELECT COUNT(*) FROM " + t))));
            form.Close();
        });

        // A row that fails is counted and logged, and the rows after it are still migrated. The form runs on a copy of the
        // old-CRM file with the statements run on it.
        [Theory]
        [InlineData("MigrateContactInfo", "CREATE TABLE CONTACT_INFO (CONTACT_ID INTEGER, TEXT VARCHAR(100), CHANGED DATETIME, CHANGED_BY VARCHAR(8), " +
            "VALUE01 DOUBLE, COMPANY_ID INTEGER); INSERT INTO CONTACT_INFO VALUES (1, NULL, '2006-01-01', 'JD', 0, 1), (2, 'Likes golf', '2006-01-01', 'JD', 0, 2)",
            "SELECT ContactId, Text FROM ccrm.ContactInfo", "2,Likes golf", 1)]
        [InlineData("simpleButton34", "INSERT INTO CASE_RELATIONS_NAMES VALUES ('Architect', 'Again'), ('Owner', 'Owns it')",
            "SELECT * FROM ccrm.ProjectRelationName", "Architect,Draws the building;Builder,Builds it;Owner,Owns it", 1)]
        [InlineData("simpleButton26", "INSERT INTO COMPANY_NACE VALUES (1, '62.01', 'Again', 0), (2, '46.51', 'Wholesale', 1)",
            "SELECT CompanyId, NaceCode FROM ccrm.CompanyNace", "1,62.01;1,62.02;2,46.51", 1)]
        [InlineData("simpleButton37", "INSERT INTO CASE_RELATIONS VALUES (NULL, 1, 1, 'Builder', 'No project'), (101, 1, 1, 'Builder', 'Repairs')",
            "SELECT ProjectId, Description FROM ccrm.ProjectRelation", "100,Lead architect;100,Main contractor;101,Repairs", 1)]
        [InlineData("MigrateMatrikel", "INSERT INTO MATRIKEL SELECT 101, 'x', '1', ADDRESS, ZIP, CITY, OWNER_NAME, OWNER_ADDRESS, OWNER_ZIP, OWNER_CITY, OWNER_STATE, " +
            "OWNER_COUNTRY, OWNER_PHONE, OWNER_EMAIL, 'N', KOMMUNENAVN, REGIONSNAVN, RETSKREDS, INDLEVERINGSNR FROM MATRIKEL; INSERT INTO MATRIKEL SELECT 101, " +
            "'2000151', '7b', ADDRESS, ZIP, CITY, OWNER_NAME, OWNER_ADDRESS, OWNER_ZIP, OWNER_CITY, OWNER_STATE, OWNER_COUNTRY, OWNER_PHONE, OWNER_EMAIL, 'N', " +
            "KOMMUNENAVN, REGIONSNAVN, RETSKREDS, INDLEVERINGSNR FROM MATRIKEL WHERE PROJECT_ID = 100",
            "SELECT ProjectId, Ejerlav, MatrikelNr FROM ccrm.Matrikel", "100,2000151,123a;101,2000151,7b", 1)]
        [InlineData("MigrateEjerlav", "INSERT INTO EJERLAV VALUES (2000151, 'Again', 1084, 'Hovedstaden', 101, 'København', '12', 'Københavns Byret'), " +
            "(2000152, 'Øster Kvarter', 1084, 'Hovedstaden', 101, 'København', '13', 'Københavns Byret')",
            "SELECT Kode, Betegnelse FROM ccrm.Ejerlav", "2000151,Vester Kvarter;2000152,Øster Kvarter", 1)]
        [InlineData("simpleButton19", "INSERT INTO \"CASE\" (CASE_ID, COMPANY_ID) VALUES (102, 1)",
            "SELECT ProjectId FROM ccrm.Project WHERE ProjectId > 0 ORDER BY ProjectId", "100;101", 1)]
        [InlineData("simpleButton28", "", "SELECT COUNT(*) FROM ccrm.CampaignTargetAction", "0", 4)]
        [InlineData("simpleButton15", "INSERT INTO OFFER_STATUS VALUES (1, 'Again', 0.1), (3, 'Lost', 0)",
            "SELECT * FROM ccrm.OrderStatus", "1,Open,0.5;2,Won,1;3,Lost,0", 1)]
        public void AFailedRowIsCountedAndLogged(string clicks, string sql, string query, string expected, int errors) => Ui(() =>
        {
            // The extra statements change only a copy of the old-CRM file in the same folder, so
            // the shared file stays as the fixture built it.
            string original = FormImport.DataFileName;
            string file = Path.Combine(Path.GetDirectoryName(original), Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(original, file);
            using (OdbcConnection c = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};Database=" + file))
            {
                c.Open();
                // Split at every semicolon, since these statements hold none inside their
                // literals. An empty string runs nothing.
                foreach (string s in sql.Split(';').Where(s => s.Trim() != "")) new OdbcCommand(s, c).ExecuteNonQuery();
            }
            try
            {
                // Open types the copy's path into the dialog, so the form reads the changed data.
                FormImport form = Open(file);
                foreach (string name in clicks.Split(' ')) Click(form, name);
                Assert.Equal(expected, Crm.Query(query));
                Assert.Equal(errors, (int)Field(form, "ExCount"));
                // The log must hold the error count followed by a space, as the numbered error
                // lines write it.
                Assert.Contains(errors + " ", ((Control)Field(form, "memoEdit1")).Text);
                form.Close();
            }
            finally
            {
                // Runs even when an assertion fails, so later tests again hand the fixture's file
                // to Open.
                FormImport.DataFileName = original;
            }
        });

        [Theory]
        // Users and companies
        [InlineData("simpleButton4", "SELECT UserId, FirstName, LastName, ManagerId, HasBudget, IsActive, Authority FROM ccrm.[User] ORDER BY UserId",
            "asmith,Anna,Smith,,0,0,9;jdoe,John,Doe,asmith,1,1,1")]
        [InlineData("simpleButton5", "SELECT Name FROM ccrm.Country WHERE CountryCode IN ('DNK', 'ESP') ORDER BY Name", "Denmark;Spain")]
        [InlineData("simpleButton1", "SELECT PotentialId, Name FROM ccrm.Potential", "1,Prospect;2,Customer")]
        [InlineData("simpleButton2", "SELECT PrimRelationId, Name FROM ccrm.PrimRelation", "1,Partner;2,Supplier")]
        [InlineData("simpleButton3", "SELECT CompanyId, Name, Country, PrimRelationId, PotentialId, Priority, NumEmployees, TopOrg, CreatedBy, Owner FROM ccrm.Company",
            "1,Acme A/S,DNK,1,2,1,40,1,jdoe,jdoe;2,Nordic AB,SWE,2,1,0,0,0,jdoe,asmith")]
        [InlineData("simpleButton40", "SELECT CompanyId, Url FROM ccrm.CompanyUrl", "1,www.acme.dk;2,www.nordic.se")]
        [InlineData("simpleButton26", "SELECT CompanyId, NaceCode, IsPrimary FROM ccrm.CompanyNace", "1,62.01,1;1,62.02,0")]
        [InlineData("simpleButton39", "SELECT * FROM ccrm.CompanyOrganization", "1,2,51.5")]
        // Contacts
        [InlineData("simpleButton14", "SELECT ContactTypeId, Name FROM ccrm.ContactType", "1,Customer;2,Applicant")]
        [InlineData("simpleButton17", "SELECT FunctionId, Name FROM ccrm.ContactFunction", "1,Manager;2,Sales")]
        [InlineData("simpleButton3 simpleButton18", "SELECT c.ContactId, FirstNames, LastNames, NoMail, CreatedBy, o.CompanyId, o.Title FROM ccrm.Contact c JOIN ccrm.Occupation o " +
            "ON o.ContactId = c.ContactId", "1,Peter,Hansen,0,jdoe,1,Buyer;2,Mette,Jensen,1,asmith,2,Clerk;3,Ole,Berg,0,asmith,1,Trainee")]
        [InlineData("simpleButton3 simpleButton18", "SELECT ContactId, CvText, Owner, SalaryFixed FROM ccrm_hr.HR_Applicant", "2,Clerk since 2001,asmith,30000.00;3,,asmith,0.00")]
        [InlineData("simpleButton10", "SELECT * FROM ccrm.ContactTeam", "1,jdoe,Owner;2,asmith,Owner")]
        // Projects
        [InlineData("simpleButton55", "SELECT * FROM ccrm.ProjectType ORDER BY 1", "BUILD,Building;SALE,Sale")]
        [InlineData("simpleButton19", "SELECT ProjectId, Name, CompanyId, ContractDate, CreatedBy, Closed, ProjectTypeId, T1, T1User FROM ccrm.Project ORDER BY ProjectId",
            "-2,,0,1900-01-01,SYSTEM,0,,0,SYSTEM;-1,,0,1900-01-01,SYSTEM,0,,0,SYSTEM;100,New office,1,2006-04-01,jdoe,0,BUILD,1,jdoe;" +
            "101,Service deal,2,1900-01-01,asmith,1,SALE,0,")]
        [InlineData("simpleButton22", "SELECT * FROM ccrm.ProjectTeam", "100,jdoe,Leader;101,asmith,Leader")]
        [InlineData("simpleButton34 simpleButton37", "SELECT * FROM ccrm.ProjectRelationName", "Architect,Draws the building;Builder,Builds it")]
        [InlineData("barButtonItem2", "SELECT * FROM ccrm.ProjectRelation", "100,2,2,Architect,Lead architect;100,1,0,Builder,Main contractor")]
        [InlineData("simpleButton38", "SELECT * FROM ccrm.ProjectRoles", "100,1,Sponsor,5;101,2,User,0")]
        [InlineData("simpleButton42", "SELECT * FROM ccrm.RolePart", "Sponsor;User")]
        [InlineData("simpleButton41", "SELECT ContractId, Name, Owner, SignerSelf, Closed FROM ccrm.Contract", "1,Service agreement,jdoe,asmith,0")]
        // Sales
        [InlineData("simpleButton35", "SELECT Account, Description, AccountNo FROM ccrm.Account ORDER BY AccountId", "4000,Sales Denmark,4000-01;4100,Sales export,4100-01;,,")]
        [InlineData("simpleButton35 simpleButton45", "SELECT p.Name, UnitPrice, a.Account FROM ccrm.Product p LEFT JOIN ccrm.Account a ON a.AccountId = p.Account " +
            "ORDER BY ProductId", ",0.00,;Widget,10.50,4100;Gadget,99.00,")]
        [InlineData("simpleButton15", "SELECT * FROM ccrm.OrderStatus", "1,Open,0.5;2,Won,1")]
        [InlineData("simpleButton11", "SELECT CompanyId, ProjectId, OrderStatusId, Heading, PaymentTermId, PaymentTermOverride, DateOffered FROM ccrm.[Order]",
            "2,101,2,Service offer,0,1,2006-01-22")]
        [InlineData("simpleButtonForecast", "SELECT o.ProjectId, o.PeriodId, d.PeriodId, Status, Amount FROM ccrm.OrderDetail d JOIN ccrm.[Order] o " +
            "ON o.OrderId = d.OrderId ORDER BY OrderDetailId", "100,3,3,Committe,1000.00;100,3,4,Open,990.00;0,0,0,Open,105.00")]
        [InlineData("simpleButtonForecast", "SELECT COUNT(*) FROM ccrm.[Order]", "2")]
        [InlineData("barButtonItemForecast103", "SELECT o.PeriodId, d.PeriodId, ItemName FROM ccrm.OrderDetail d JOIN ccrm.[Order] o ON o.OrderId = d.OrderId",
            "103,103,Widget")]
        [InlineData("simpleButton3 simpleButton18 barButtonItem1", "SELECT ContactId, FromDate, ToDate FROM ccrm.Occupation WHERE IsCurrent = 0",
            "2,2004-02-01,2005-12-31;3,1900-01-01,2000-01-01")]
        // Documents and links
        [InlineData("simpleButton44", "SELECT * FROM ccrm.DocumentType ORDER BY 1", "Contract;Letter")]
        [InlineData("simpleButton43", "SELECT ParentType, ParentId, CreatedBy, Title FROM ccrm.Document", "Comp,1,jdoe,Offer;Cont,2,asmith,CV")]
        [InlineData("barButtonItem3", "SELECT FromType, FromId, ToType, ToId FROM ccrm.Links", "Comp,1,Cont,1;Cont,2,Case,100;Case,101,Cont,0")]
        // Campaigns
        [InlineData("simpleButton20", "SELECT * FROM ccrm.Pool ORDER BY 1", ",;P1,Copenhagen;P2,Export")]
        [InlineData("simpleButton57", "SELECT * FROM ccrm.PoolTargets", "P1,1,2006-01-15,1,1,3;P2,2,1900-01-01,0,0,1")]
        [InlineData("simpleButton27", "SELECT CampaignId, Name, CreatedBy, Executed, PoolId FROM ccrm.Campaign", "1,Spring mailing,jdoe,1,P1;2,Fair 2006,asmith,0,P2")]
        [InlineData("simpleButton27", "SELECT CampaignId, COUNT(*), MIN(SlotNumber), MAX(SlotNumber) FROM ccrm.CampaignActionDefinition GROUP BY CampaignId",
            "1,10,1,10;2,10,1,10")]
        [InlineData("simpleButton27 simpleButton28", "SELECT CampaignId, ContactId, Excluded, ActionOwner, LeadRating FROM ccrm.CampaignTarget",
            "1,1,0,jdoe,3;1,2,1,asmith,0;2,1,0,asmith,2")]
        [InlineData("simpleButton27 simpleButton28", "SELECT a.CampaignId, SlotNumber, PlannedDate FROM ccrm.CampaignTargetAction a JOIN ccrm.CampaignActionDefinition d " +
            "ON d.ActionId = a.ActionId", "1,1,2006-03-05;1,3,2006-03-20;1,10,2006-05-01;2,1,2006-05-15")]
        // Activities
        [InlineData("simpleButton23", "SELECT ActivityId, ContactId, TypeId, Subject, MarkedStatus, FreeBusyStatus, RowType FROM ccrm.Activity ORDER BY ActivityId",
            "0,0,1,,0,2,1;1,1,1,Meeting,1,2,1;2,1,8,Phone,2,0,2;3,2,5,Interview,1,3,0")]
        [InlineData("simpleButton24", "SELECT * FROM ccrm.ActivityContacts", "1,1;1,2")]
        [InlineData("simpleButton25", "SELECT * FROM ccrm.ActivityParticipant", "1,jdoe,Owner;1,asmith,Guest")]
        [InlineData("barButtonItem6", "SELECT COUNT(*) FROM ccrm.Activity UNION ALL SELECT COUNT(*) FROM ccrm.ActivityContacts UNION ALL " +
            "SELECT COUNT(*) FROM ccrm.ActivityParticipant", "4;2;2")]
        // Human resources
        [InlineData("MigrateHRStageType", "SELECT * FROM ccrm_hr.HR_StageType", "1,Screening,First look;2,Interview,Met in person")]
        [InlineData("simpleButton32", "SELECT PositionId, ReferenceNo, TargetDate, Owner, T1, T1Date FROM ccrm_hr.HR_Position", "1,REF-1,1900-01-01,asmith,1,2006-01-15")]
        [InlineData("simpleButton33", "SELECT * FROM ccrm_hr.HR_PositionInfo", "1,Salary band,2006-01-02,asmith,30000")]
        [InlineData("simpleButton31", "SELECT ContactId, CompanyId, Text, Value FROM ccrm.ContactInfo", "2,0,Wants 32000,32000")]
        [InlineData("MigrateHRAppToPos", "SELECT * FROM ccrm_hr.HR_PersonOnPosition", "2,1,2,Second interview;0,1,1,On file")]
        [InlineData("simpleButton3 simpleButton18 MigrateApplicantTrack", "SELECT ContactId, CompanyId, Title, IsCurrent, FromDate, ToDate, NumReferring, CompanyName " +
            "FROM ccrm.Occupation WHERE IsCurrent = 0", "2,1,Clerk,0,2001-01-01,2004-01-01,1,Acme A/S")]
        [InlineData("simpleButton3 simpleButton18 barButtonItem4", "SELECT ContactId, Address1, City, DateOfBirth, Gender, PhoneMobile FROM ccrm.Contact",
            "1,,,1900-01-01,,;2,Skovvej 3,Lyngby,1975-06-01,Female,22334455;3,Strandvej 9,Hellerup,1900-01-01,Male,")]
        [InlineData("simpleButton3 simpleButton18 barButtonItem7", "SELECT ContactId FROM ccrm.Contact WHERE Photo IS NOT NULL", "2")]
        // Land registry
        [InlineData("MigrateEjerlav", "SELECT Kode, RegionsKode, KommuneKode, KommuneNavn FROM ccrm.Ejerlav", "2000151,1084,101,København")]
        [InlineData("MigrateMatrikel", "SELECT ProjectId, Ejerlav, MatrikelNr, IsPrimary, Retskreds FROM ccrm.Matrikel", "100,2000151,123a,1,Københavns Byret")]
        public void Step(string clicks, string query, string expected) => Ui(() =>
        {
            // Clicks the named steps in order, since some need earlier ones. For example, contacts
            // need companies first. The rows must then read as expected with no errors counted.
            FormImport form = Open(FormImport.DataFileName);
            foreach (string name in clicks.Split(' ')) Click(form, name);
            Assert.Equal(expected, Crm.Query(query));
            Assert.Equal(0, (int)Field(form, "ExCount"));
            form.Close();
        });
    }
}
