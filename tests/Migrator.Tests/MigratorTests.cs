/*
 * Runs the migration form against a SQL Server process holding a CRM database built from
 * CreateDB.sql, and against the Dynamics organization service that the form reaches through
 * MainForm.orgService. Each test gets a new MainForm, connects both sides through the logon
 * dialogs, moves through the tab pages and clicks the private button handlers through reflection.
 * It then reads the results back from the organization service and from the form's log memo. The
 * SQL database is shared by all tests of the class through SourceFixture. MainForm keeps
 * connections in static members and the message box hook is global, so parallel test runs are
 * turned off for the whole assembly.
 */
using System;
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
using DevExpress.XtraEditors;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Migrator.Tests
{
    /// <summary>
    /// The SQL Server stand-in on a free port with a fresh data folder, holding a CRM database made by
    /// CreateDB with a few companies, contacts, activities, documents (files in DocFolder) and info tags.
    /// </summary>
    public sealed class SourceFixture : IDisposable
    {
        public readonly string Server, DataFolder = Path.Combine(Path.GetTempPath(), "migtest-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by MakeDatabase and also written into the SYSTEM DocumentFolder default, which makes
        /// it the folder the migrator reads document files from.
        /// </summary>
        public string DocFolder;
        readonly Process process;

        public SourceFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "CRM.slnx"))) root = Path.GetDirectoryName(root);
            // Port 0 lets the OS choose a free port; the listener is stopped so the server process
            // can take it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Server = "127.0.0.1," + port;
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(root, "bin", "SqlServer", "SqlServer.dll") + "\" --port " + port
                + " --data \"" + DataFolder + "\" --no-browser") { UseShellExecute = false });
            // If the setup fails, the constructor throws and leaves no object to dispose, so the
            // server is killed and the folder removed here before rethrowing.
            try { MakeDatabase(root); } catch { Dispose(); throw; }
        }

        void MakeDatabase(string root)
        {
            // Retries SELECT 1 on master every 200 ms; attempts 0 to 100 are retried, and the
            // 102nd failure is rethrown.
            for (int i = 0; ; i++)
            {
                try { Exec("master", "SELECT 1"); break; }
                catch (SqlException) { if (i > 100) throw; Thread.Sleep(200); }
            }
            DocFolder = Directory.CreateDirectory(Path.Combine(DataFolder, "docs")).FullName;
            // Each file holds a short known text; the migration test compares the email attachment
            // with the bytes of the mail file.
            foreach (string f in new[] { "offer.doc", "mail.msg", "cv.doc" }) File.WriteAllText(Path.Combine(DocFolder, f), "content of " + f);
            Exec("master", "CREATE DATABASE MIGTEST");
            string createDb = File.ReadAllText(Path.Combine(root, "001_CRMManager", "src", "Resources", "CreateDB.sql"));
            // Splits the script at lines holding only GO, which is a batch separator rather than
            // T-SQL, and runs each non-empty batch on its own.
            foreach (string batch in Regex.Split(createDb, @"^\s*GO\s*$", RegexOptions.Multiline).Where(b => b.Trim() != "")) Exec("MIGTEST", batch);
            // Two relations; companies 1 and 2 use the first, Customer, and company 3 the second,
            // so selecting Customer counts 2. Contact 1's mail field holds two addresses separated
            // by spaces. Activity type ids 3, 5 and 4 come out as the phone call, appointment and
            // email the tests expect. The documents hang on company 1, activity 3 and contact 2.
            // Both companies get a Gold tag, with values 3 and 1. Two users are added, and
            // DocumentFolder is pointed at DocFolder.
            Exec("MIGTEST", @"INSERT INTO ccrm.PrimRelation (Name) VALUES ('Customer');
INSERT INTO ccrm.PrimRelation (Name) VALUES ('Prospect');
INSERT INTO ccrm.Company (PrimRelationId, Name, Address1, Zip, City, Country, PhoneCode, Phone, Mail, CustomerKey, TurnOver, NumEmployees, Text)
  VALUES (1, 'Alpha A/S', 'Main Street 1', '1000', 'Copenhagen', 'DNK', '45', '12345678', 'info@alpha.example', 'C1', 1000, 10, 'Good customer');
INSERT INTO ccrm.Company (PrimRelationId, Name, City) VALUES (1, 'Beta ApS', 'Aarhus');
INSERT INTO ccrm.Company (PrimRelationId, Name) VALUES (2, 'Gamma');
INSERT INTO ccrm.Contact (FirstNames, LastNames, Gender, Mail, PhoneCode, PhoneMobile) VALUES ('Jens', 'Hansen', 'Male', 'jens@alpha.example  jh@alpha.example', '45', '22222222');
INSERT INTO ccrm.Contact (FirstNames, LastNames, Gender) VALUES ('Eva', 'Berg', 'female');
INSERT INTO ccrm.Occupation (CompanyId, ContactId) VALUES (1, 1);
INSERT INTO ccrm.Occupation (CompanyId, ContactId) VALUES (2, 2);
INSERT INTO ccrm.Activity (CompanyId, ContactId, TypeId, Subject, Owner, StartTime, FinishTime, Done) VALUES (1, 1, 3, 'Call about offer', 'jdoe', '2020-01-02 10:00', '2020-01-02 10:30', 1);
INSERT INTO ccrm.Activity (CompanyId, ContactId, TypeId, Subject, Location, Owner, StartTime, FinishTime, Done) VALUES (1, 1, 5, 'Visit', 'Copenhagen', 'asmith', '2020-02-01 09:00', '2020-02-01 08:00', 0);
INSERT INTO ccrm.Activity (CompanyId, ContactId, TypeId, Subject, Owner, StartTime, FinishTime, Done) VALUES (2, 2, 4, 'Mail sent', 'jdoe', '2020-03-01 12:00', '2020-03-01 12:00', 1);
INSERT INTO ccrm.Document (ParentType, ParentId, Title, DocType, FileName, Filepath, CreatedBy, CreatedOn) VALUES ('Comp', 1, 'Offer', 'doc', 'offer.doc', '', 'jdoe', '2020-01-03');
INSERT INTO ccrm.Document (ParentType, ParentId, Title, DocType, FileName, Filepath, CreatedBy, CreatedOn) VALUES ('Acti', 3, 'Mail', 'msg', 'mail.msg', '', 'jdoe', '2020-03-01');
INSERT INTO ccrm.Document (ParentType, ParentId, Title, DocType, FileName, Filepath, CreatedBy, CreatedOn) VALUES ('Cont', 2, 'CV', 'doc', 'cv.doc', '', 'asmith', '2020-03-02');
INSERT INTO ccrm.CompanyInfo (CompanyId, Text, Value) VALUES (1, 'Gold', 3);
INSERT INTO ccrm.CompanyInfo (CompanyId, Text, Value) VALUES (2, 'Gold', 1);
INSERT INTO ccrm.[User] (UserId) VALUES ('jdoe');
INSERT INTO ccrm.[User] (UserId) VALUES ('asmith');
UPDATE ccrm.Defaults SET Val = '" + DocFolder + "' WHERE UserId = 'SYSTEM' AND Param = 'DocumentFolder'");
        }

        /// <summary>
        /// Opens a fresh connection for each call as sa; the migration test also uses it to change
        /// source data between runs.
        /// </summary>
        public void Exec(string database, string sql)
        {
            using (SqlConnection c = new SqlConnection(new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = database, UserID = "sa", Password = "test" }.ConnectionString))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException if the process has already exited; a leftover
            // file lock makes the folder delete throw IOException. Both are ignored so disposal
            // never fails.
            try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(DataFolder, true); } catch (IOException) { }
        }
    }

    public class MigratorTests : IClassFixture<SourceFixture>, IDisposable
    {
        readonly SourceFixture sql;
        readonly MainForm form = new MainForm();
        /// <summary>
        /// The text of the last message box, written by the hook set in the constructor; tests
        /// clear it to null before a step and check it after.
        /// </summary>
        string shown;

        public MigratorTests(SourceFixture sql)
        {
            this.sql = sql;
            // xUnit makes a new instance per test, so the hook is set again for each test; YesNo
            // questions get Yes, so confirmations go ahead, and the rest get OK.
            XtraMessageBox.TestAnswer = (text, caption, buttons) => { shown = text; return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
            form.Show();
        }

        public void Dispose() { form.Close(); }

        static object Field(object o, string name) { return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }
        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args); }
        /// <summary>
        /// The named private handler of the form is called with the form as sender and empty event
        /// args, as a click would call it.
        /// </summary>
        void Click(string handler) { Call(form, handler, form, EventArgs.Empty); }
        static void SetText(Form dlg, string field, string text) { ((Control)Field(dlg, field)).Text = text; }

        /// <summary>Clicks a connect button and fills in the logon dialog it opens; a dialog OK leaves open is cancelled.</summary>
        void Logon<T>(string button, Action<T> fill) where T : Form
        {
            // The timer is started before the button is clicked so its ticks can find the dialog
            // the handler opens; it polls every 50 ms and stops at the first visible dialog of
            // type T.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                timer.Stop();
                fill(dlg);
                Call(dlg, "simpleButtonOK_Click", dlg, EventArgs.Empty);
                // If the OK handler left the dialog without an OK result, setting Cancel closes
                // it, so Click returns instead of waiting on a dialog no one will answer.
                if (dlg.DialogResult != DialogResult.OK) dlg.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            Click(button);
        }

        /// <summary>
        /// user becomes the Dynamics user name under the CORP domain, and each call uses a new
        /// random organization name.
        /// </summary>
        void Connect(string user = "admin")
        {
            Logon<dlgLogonChannel>("buttonConnectSQL_Click", d =>
            {
                SetText(d, "textEditServer", sql.Server); SetText(d, "textEditDatabase", "MIGTEST");
                ((CheckEdit)Field(d, "checkEditIntegratedSec")).Checked = false;
                SetText(d, "textEditUserName", "sa"); SetText(d, "textEditPassword", "test");
            });
            Logon<dlgLogonDyn>("buttonConnectDynamics_Click", d =>
            {
                SetText(d, "textEditServer", "http://127.0.0.1"); SetText(d, "textEditOrganization", Guid.NewGuid().ToString("N"));
                SetText(d, "textEditDomain", "CORP"); SetText(d, "textEditUserName", user);
            });
        }

        /// <summary>
        /// Selecting a tab page runs the form's own page-change logic, which is where the
        /// not-connected check in the first test fires.
        /// </summary>
        void Page(string page) { ((DevExpress.XtraTab.XtraTabControl)Field(form, "xtraTabControl1")).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Field(form, page); }

        void SelectCustomers()
        {
            Page("xtraTabPageSelect");
            CheckedListBoxControl list = (CheckedListBoxControl)Field(form, "checkedListBoxControlPrim");
            // Finds the list item whose value is Customer and checks it, so only companies of the
            // first relation are selected.
            list.SetItemChecked(((CheckedListBox)list).Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().ToList().FindIndex(i => (string)i.Value == "Customer"), true);
        }

        static Entity[] All(string entity)
        {
            // Fetches every record of the entity with all columns, so the tests can look at any
            // attribute.
            return MainForm.orgService.RetrieveMultiple(new QueryExpression(entity) { ColumnSet = new ColumnSet(true) }).Entities.ToArray();
        }

        static Guid AddCrmUser(string domainName)
        {
            // A Dynamics user whose domain name matches a source user id under CORP is what the
            // user mapping matches on.
            return MainForm.orgService.Create(new Entity("systemuser") { ["domainname"] = domainName, ["fullname"] = domainName });
        }

        [Fact]
        public void ConnectWizardWaitsForBothConnections()
        {
            // Before any connection, moving to the select page shows a Please connect message and
            // the form stays on the connect page.
            Page("xtraTabPageSelect");
            Assert.Contains("Please connect", shown);
            Assert.Same(Field(form, "xtraTabPageConnect"), ((DevExpress.XtraTab.XtraTabControl)Field(form, "xtraTabControl1")).SelectedTabPage);
            shown = null;
            // A Dynamics logon with only the server filled in raises a message and leaves the
            // Dynamics connection unchecked.
            Logon<dlgLogonDyn>("buttonConnectDynamics_Click", d => SetText(d, "textEditServer", "http://127.0.0.1"));
            Assert.NotNull(shown);
            Assert.False(((CheckEdit)Field(form, "checkEditConnectDynamics")).Checked);
            Connect("jdoe");
            Assert.Equal("MIGTEST", MainForm.Alias);
            Assert.Equal("CORP\\jdoe", MainForm.DynDomainUserName);
            shown = null;
            Page("xtraTabPageSelect");
            Assert.Null(shown);
        }

        [Fact]
        public void SelectCountsCompaniesAndDeleteAllRemovesOnlyImportedRecords()
        {
            Connect();
            SelectCustomers();
            // Only the two Customer companies are counted, not the Prospect one.
            Assert.Equal("2", ((TextEdit)Field(form, "textEditCount")).Text);
            // One record of each kind carries a ccrmid and one does not; the delete button must
            // remove only those that have one.
            MainForm.orgService.Create(new Xrm.galbevel_documentlink { galbevel_name = "kept" });
            MainForm.orgService.Create(new Xrm.galbevel_documentlink { galbevel_name = "imported", galbevel_ccrmid = 1 });
            MainForm.orgService.Create(new Xrm.Account { Name = "imported", galbevel_ccrmid = 1 });
            MainForm.orgService.Create(new Xrm.Account { Name = "kept" });
            Click("simpleButtonDeleteTarget_Click");
            Assert.Equal(new[] { "kept" }, All("galbevel_documentlink").Select(e => e["galbevel_name"]));
            Assert.Equal(new[] { "kept" }, All("account").Select(e => e["name"]));
        }

        [Fact]
        public void StartWithNoRelationCheckedMigratesNothing()
        {
            Connect();
            Page("xtraTabPageSelect");
            Click("simpleButtonStart_Click");
            Assert.Empty(All("account"));
            Assert.Contains("Company migration finished. Inserted=0  Updated=0", ((MemoEdit)Field(form, "memoEdit1")).Text);
        }

        [Fact]
        public void UserMappingMatchesDomainNamesElseTheSignedInUser()
        {
            Connect();
            Guid jdoe = AddCrmUser("CORP\\jdoe");
            Page("xtraTabPageUserMapping");
            DataSet1 ds = (DataSet1)Field(form, "dataSet1");
            Assert.Equal(jdoe, ds.User.FindByccrmuserid("jdoe").DynGuid);
            // The second source user has no Dynamics user with a matching domain name, so it is
            // mapped to the signed-in user.
            Assert.Equal(MainForm.DynLoggedOnUserId, ds.User.FindByccrmuserid("asmith").DynGuid);
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(form, "gridView1");
            // Typing a domain name into the mapping grid cell remaps that user to the matching
            // Dynamics user.
            view.SetRowCellValue(ds.User.Rows.IndexOf(ds.User.FindByccrmuserid("asmith")), (DevExpress.XtraGrid.Columns.GridColumn)Field(form, "colDynSystemUserId"), "CORP\\jdoe");
            Assert.Equal(jdoe, ds.User.FindByccrmuserid("asmith").DynGuid);
        }

        [Fact]
        public void MigrationInsertsThenUpdatesRecordsFoundByCcrmId()
        {
            Connect();
            Guid jdoe = AddCrmUser("CORP\\jdoe");
            // An account with ccrmid 2 already exists, so company 2 is found and updated while
            // company 1 is inserted, giving Inserted=1 Updated=1; company 3 is a Prospect and is
            // left out.
            Guid beta = MainForm.orgService.Create(new Xrm.Account { Name = "Old name", galbevel_ccrmid = 2 });
            SelectCustomers();
            Page("xtraTabPageUserMapping");
            ((CheckEdit)Field(form, "checkEditAllowUpdate")).Checked = true;
            Click("simpleButtonStart_Click");

            Entity[] accounts = All("account");
            Assert.Equal(2, accounts.Length);
            Assert.Equal("Beta ApS", accounts.Single(a => a.Id == beta)["name"]);
            Entity alpha = accounts.Single(a => a.Id != beta);
            Assert.Equal("Good customer", alpha["description"]);
            // The phone is built from PhoneCode and Phone, "+45" and "12345678", and the country
            // code DNK becomes the country name.
            Assert.Equal("+45 12345678", alpha["telephone1"]);
            Assert.Equal("Denmark", alpha["address1_country"]);
            Entity jens = All("contact").Single(c => (string)c["firstname"] == "Jens");
            Assert.Equal(alpha.Id, ((EntityReference)jens["parentcustomerid"]).Id);
            // The second of the two addresses in the contact's mail field lands in the second
            // email field.
            Assert.Equal("jh@alpha.example", jens["emailaddress2"]);
            Entity call = All("phonecall").Single();
            // The call's Done flag of 1 gives state code 1, and its from party is the Dynamics
            // user mapped from the activity's owner.
            Assert.Equal(1, ((OptionSetValue)call["statecode"]).Value);
            Assert.Equal(jdoe, ((EntityCollection)call["from"]).Entities[0].GetAttributeValue<EntityReference>("partyid").Id);
            // The appointment's owner has no matching Dynamics user, so it is owned by the
            // signed-in user.
            Assert.Equal(MainForm.DynLoggedOnUserId, ((EntityReference)All("appointment").Single()["ownerid"]).Id);
            Entity mail = All("email").Single();
            // The email's attachment body is the base64 of the mail file read from DocFolder.
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(Path.Combine(sql.DocFolder, "mail.msg"))), All("activitymimeattachment").Single(a => ((EntityReference)a["objectid"]).Id == mail.Id)["body"]);
            Assert.Equal(3, All("galbevel_documentlink").Length);
            Assert.Equal(3, All("annotation").Length);
            Assert.Equal(new decimal[] { 1, 3 }, All("galbevel_itag_itagonaccount").Select(t => (decimal)t["galbevel_itag_value"]).OrderBy(v => v));
            string log = ((MemoEdit)Field(form, "memoEdit1")).Text;
            Assert.Contains("Company migration finished. Inserted=1  Updated=1", log);

            // After the source company is renamed, a second run must update the records found by
            // ccrmid rather than add copies.
            sql.Exec("MIGTEST", "UPDATE ccrm.Company SET Name = 'Alpha Group' WHERE CompanyId = 1");
            Click("simpleButtonStart_Click");
            Assert.Equal("Alpha Group", All("account").Single(a => a.Id == alpha.Id)["name"]);
            Assert.Equal(2, All("contact").Length);
            Assert.Single(All("phonecall"));
            Assert.Equal(3, All("galbevel_documentlink").Length);
            // Both Gold tags share one source tag record, which stays single after the second run.
            Assert.Single(All("galbevel_itag_itagsourceaccount"));
            log = ((MemoEdit)Field(form, "memoEdit1")).Text;
            Assert.Contains("Company migration finished. Inserted=0  Updated=2", log);
            Assert.Contains("Activity migration finished. Inserted=0  Updated=3", log);
            Assert.Contains("Document link migration finished. Inserted=0  Updated=3", log);
        }
    }
}
