/*
 * Starts a SQL Server process once for the test class and points the static FMain logon settings
 * at it. Each test then builds fresh source and target databases through the create-database
 * wizard's private CreateDatabase and fills them with SQL. It drives the merge form as a user
 * would, by invoking its private handlers and members through reflection. It then checks the log
 * text the form shows and the target's rows, read back as strings by Rows. The port and database
 * counter are static because the fixture, Conn and NewDatabase all share them.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using CRMManager;
using CRMManager.Wizards;
using Xunit;

// The merge wizard (fMergeExternal) run through its own handlers, between databases that CreateDB makes on the
// SQL Server stand-in.
public class MergeTests : IClassFixture<MergeTests.Server>
{
    /// <summary>
    /// port is set once by the Server constructor and read by every Conn call; dbs only grows, so
    /// each database in the process gets a distinct name.
    /// </summary>
    static int port, dbs;

    /// <summary>The SQL Server stand-in on a free port with a fresh data folder; FMain logged on to it.</summary>
    public sealed class Server : IDisposable
    {
        readonly Process p;
        /// <summary>
        /// A new folder under the temp path on every run, so no earlier run's database files are
        /// reused; Dispose deletes it.
        /// </summary>
        readonly string data = Path.Combine(Path.GetTempPath(), "merge-tests-" + Guid.NewGuid().ToString("N"));
        public Server()
        {
            // Climbs from the test binaries' folder to the first folder that holds CRM.slnx, which
            // is where the server DLL path below is resolved from.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "CRM.slnx"))) root = Path.GetDirectoryName(root);
            // Binding to port 0 lets the OS pick a free port; the listener is stopped again at
            // once so the server process can bind that same port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            p = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(root, "bin/SqlServer/SqlServer.dll") + "\" --port " + port + " --data \"" + data + "\"") { UseShellExecute = false });
            FMain.ServerAndInstance = "127.0.0.1," + port;
            FMain.UseIntegratedSec = false;
            FMain.UserName = "sa";
            FMain.pv = "pw";
            // Polls a TCP connect every 200 ms; the filter lets attempts 0 to 99 be retried, so
            // the 101st failure (about 20 s in) escapes and fails the fixture.
            for (int i = 0; ; i++)
                try { new TcpClient("127.0.0.1", port).Close(); return; }
                catch (SocketException) when (i < 100) { Thread.Sleep(200); }
        }
        /// <summary>
        /// WaitForExit comes before the delete so the server no longer holds files in the data
        /// folder when it is removed.
        /// </summary>
        public void Dispose() { p.Kill(); p.WaitForExit(); Directory.Delete(data, true); }
    }

    static string Conn(string db) { return "Data Source=127.0.0.1," + port + ";Initial Catalog=" + db + ";User ID=sa;Password=pw"; }

    /// <summary>A new CRM database made as the create-database wizard makes it, with the rows the SQL inserts.</summary>
    static string NewDatabase(string sql)
    {
        // The first call gives Merge1, the next Merge2 and so on, so source and target within a
        // test and across tests never collide.
        string name = "Merge" + Interlocked.Increment(ref dbs);
        // The private static CreateDatabase is invoked with a connection to master and the new
        // name, the same path the wizard uses.
        typeof(WizCreateDatabase).GetMethod("CreateDatabase", BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { Conn("master"), name });
        // Rows also serves to run plain INSERT batches; with no SELECT it just returns an empty
        // string.
        Rows(name, sql);
        return name;
    }

    /// <summary>Runs the SQL in the database; gives back the rows it selects as "a,b;c,d".</summary>
    static string Rows(string db, string sql)
    {
        using (SqlConnection conn = new SqlConnection(Conn(db)))
        {
            conn.Open();
            using (SqlDataReader r = new SqlCommand(sql, conn).ExecuteReader())
            {
                string s = "";
                while (r.Read()) s += (s == "" ? "" : ";") + string.Join(",", Enumerable.Range(0, r.FieldCount).Select(i => r[i]));
                return s;
            }
        }
    }

    /// <summary>
    /// Looks for a non-public instance method of that name first and calls it with args; if there
    /// is none it reads a non-public field instead, so one helper reaches both handlers and
    /// controls. Exceptions from a called method arrive wrapped in TargetInvocationException.
    /// </summary>
    static object Member(object o, string name, params object[] args)
    {
        const BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
        MethodInfo m = o.GetType().GetMethod(name, f);
        return m != null ? m.Invoke(o, args) : o.GetType().GetField(name, f).GetValue(o);
    }

    /// <summary>The user's steps: open the wizard on the target, pick each source in the box in turn and Execute; gives back the log.</summary>
    static string Merge(string target, params string[] sources)
    {
        FMain.Alias = target; // the box's EditValueChanged reloads the settings
        using (fMergeExternal f = new fMergeExternal())
        {
            // The Load handler is called by hand with the form as sender, because the form is
            // never shown.
            Member(f, "fMergeExternal_Load", f, EventArgs.Empty);
            foreach (string source in sources)
            {
                ((DevExpress.XtraBars.BarEditItem)Member(f, "barEditItemAlias")).EditValue = source;
                // A failing Execute is swallowed here so the remaining sources still run and the
                // test can assert on the log and rows instead.
                try { Member(f, "barButtonItem1_ItemClick", null, null); } catch (TargetInvocationException) { }
            }
            return ((DevExpress.XtraEditors.MemoEdit)Member(f, "memoEdit1")).Text;
        }
    }

    /// <summary>
    /// Every database gets this same user row, so the user check between source and target passes
    /// unless a test adds another user.
    /// </summary>
    const string User = "INSERT INTO ccrm.[User] (UserId) VALUES ('jdoe');";

    [Fact]
    public void MergeCopiesEveryKindOfRowUnderNewIdsLinkedToEachOther()
    {
        // One document row for each parent type code, all with ParentId 1, so the assertion below
        // can check how each code's parent id is remapped.
        string docs = string.Join(", ", "Comp Cont Case Acti Camp Merg Ddoc Note".Split(' ').Select(t =>
            "('" + t + "', 1, '2024-01-03', 'jdoe', 'doc', 'P', 'f.doc', 'T', '/docs/f.doc', '', '', '', 'In')"));
        string source = NewDatabase(User + @"
INSERT INTO ccrm.Company (Name, City, Owner, CreatedBy, Country) VALUES ('Acme', 'Aarhus', 'jdoe', 'jdoe', 'DNK');
INSERT INTO ccrm.Contact (FirstNames, LastNames, Mail, Owner, CreatedBy, Country) VALUES ('Ann', 'Lee', 'ann@acme.dk', 'jdoe', 'jdoe', 'DNK');
INSERT INTO ccrm.Occupation (CompanyId, ContactId, Title) VALUES (1, 1, 'CEO');
INSERT INTO ccrm.Project (CompanyId, Name, Owner, CreatedBy) VALUES (1, 'Roof', 'jdoe', 'jdoe');
INSERT INTO ccrm.Campaign (Name, Text, CreatedBy) VALUES ('Spring', 'Mailing', 'jdoe');
INSERT INTO ccrm.Activity (CompanyId, ContactId, ProjectId, CampaignId, TypeId, Subject, StartTime, FinishTime, Owner, CreatedBy)
    VALUES (1, 1, 1, 1, 3, 'Call', '2024-01-02', '2024-01-02', 'jdoe', 'jdoe');
INSERT INTO ccrm.CampaignTarget (CampaignId, ContactId, CompanyId, ActivityId, ActionOwner, Comments) VALUES (1, 1, 1, 1, 'jdoe', 'Hot');
INSERT INTO ccrm.Document (ParentType, ParentId, CreatedOn, CreatedBy, DocType, ParentName, FileName, Title, Filepath, DocClass, MailId, Document_Type, InOutbound) VALUES " + docs + @";
INSERT INTO ccrm.CompanyInfo (CompanyId, Text, ChangedBy, Value) VALUES (1, 'VIP', 'jdoe', 5);
INSERT INTO ccrm.ContactInfo (ContactId, CompanyId, Text, ChangedBy, Value) VALUES (1, 1, 'Golf', 'jdoe', 1);
INSERT INTO ccrm.ProjectInfo (ProjectId, Text, ChangedBy, Value) VALUES (1, 'Big', 'jdoe', 3);");
        // The target already holds rows, a different number of each kind, so every kind gets its own new ids.
        string target = NewDatabase(User + @"
INSERT INTO ccrm.Company (Name) VALUES ('T');
INSERT INTO ccrm.Contact (FirstNames) VALUES ('T'), ('T');
INSERT INTO ccrm.Project (Name) VALUES ('T'), ('T'), ('T');
INSERT INTO ccrm.Campaign (Name) VALUES ('T'), ('T'), ('T'), ('T');
INSERT INTO ccrm.Activity (Subject) VALUES ('T'), ('T'), ('T'), ('T'), ('T');");

        // Target has 1 company, 2 contacts, 3 projects, 4 campaigns and 5 activities, so source id
        // 1 becomes company 2, contact 3, project 4, campaign 5 and activity 6 in the assertions
        // below.
        string log = Merge(target, source);

        Assert.Contains("  1 contact info tags imported", log);
        Assert.Equal("2,Aarhus,DNK", Rows(target, "SELECT CompanyId, City, Country FROM ccrm.Company WHERE Name = 'Acme'"));
        Assert.Equal("3,ann@acme.dk", Rows(target, "SELECT ContactId, Mail FROM ccrm.Contact WHERE LastNames = 'Lee'"));
        Assert.Equal("2,3,CEO", Rows(target, "SELECT CompanyId, ContactId, Title FROM ccrm.Occupation"));
        Assert.Equal("4,2", Rows(target, "SELECT ProjectId, CompanyId FROM ccrm.Project WHERE Name = 'Roof'"));
        Assert.Equal("5,Mailing", Rows(target, "SELECT CampaignId, Text FROM ccrm.Campaign WHERE Name = 'Spring'"));
        Assert.Equal("6,2,3,4,5", Rows(target, "SELECT ActivityId, CompanyId, ContactId, ProjectId, CampaignId FROM ccrm.Activity WHERE Subject = 'Call'"));
        Assert.Equal("5,3,2,6,Hot", Rows(target, "SELECT CampaignId, ContactId, CompanyId, ActivityId, Comments FROM ccrm.CampaignTarget"));
        // Documents follow their parent's new id: Case takes the project id 4, Camp, Merg and Ddoc
        // take campaign id 5, and Note ends up at 0.
        Assert.Equal("Comp,2;Cont,3;Case,4;Acti,6;Camp,5;Merg,5;Ddoc,5;Note,0", Rows(target, "SELECT ParentType, ParentId FROM ccrm.Document ORDER BY DocumentId"));
        // The merge adds a MergedFrom row naming the source database to the new company before the
        // copied tag, both on company 2.
        Assert.Equal("2,MergedFrom" + source + ";2,VIP", Rows(target, "SELECT CompanyId, Text FROM ccrm.CompanyInfo ORDER BY CompanyInfoId"));
        Assert.Equal("3,2,Golf", Rows(target, "SELECT ContactId, CompanyId, Text FROM ccrm.ContactInfo"));
        Assert.Equal("4,Big", Rows(target, "SELECT ProjectId, Text FROM ccrm.ProjectInfo"));
    }

    [Fact]
    public void OptionalTextColumnsLeftNullInTheSourceMergeAsNull()
    {
        // Only the few columns named here are set; every other text column stays NULL in the
        // source.
        string source = NewDatabase(User + @"
INSERT INTO ccrm.Company (Name) VALUES ('Acme');
INSERT INTO ccrm.Contact (LastNames) VALUES ('Lee');
INSERT INTO ccrm.Document (ParentType, ParentId) VALUES ('Comp', 1), ('Cont', 1);");
        string target = NewDatabase(User);

        string log = Merge(target, source);

        Assert.Contains("  2 document links imported", log);
        // Empty fields in the Rows string show that Owner, Country, FirstNames, FileName and
        // DocClass came across empty rather than filled with text.
        Assert.Equal("Acme,,", Rows(target, "SELECT Name, Owner, Country FROM ccrm.Company"));
        Assert.Equal(",Lee", Rows(target, "SELECT FirstNames, LastNames FROM ccrm.Contact"));
        Assert.Equal("Comp,1,,;Cont,1,,", Rows(target, "SELECT ParentType, ParentId, FileName, DocClass FROM ccrm.Document ORDER BY DocumentId"));
    }

    [Fact]
    public void SecondImportOnTheSameWizardMapsItsOwnIds()
    {
        string first = NewDatabase(User + @"
INSERT INTO ccrm.Company (Name) VALUES ('Acme');
INSERT INTO ccrm.Contact (LastNames) VALUES ('Lee');
INSERT INTO ccrm.Occupation (CompanyId, ContactId) VALUES (1, 1);");
        string second = NewDatabase(User + @"
INSERT INTO ccrm.Company (Name) VALUES ('Beta');
INSERT INTO ccrm.Contact (LastNames) VALUES ('Kim');
INSERT INTO ccrm.Occupation (CompanyId, ContactId) VALUES (1, 1);");
        string target = NewDatabase(User);

        // Both sources go through one wizard instance; each has an Occupation (1,1) that must map
        // to its own new company and contact.
        string log = Merge(target, first, second);

        // One project-tag log line per import shows that the second import ran to its end too.
        Assert.Equal(2, log.Split('\n').Count(l => l.Contains(" project info tags imported")));
        Assert.Equal("Acme,Lee;Beta,Kim", Rows(target, "SELECT c.Name, p.LastNames FROM ccrm.Occupation o JOIN ccrm.Company c ON c.CompanyId = o.CompanyId JOIN ccrm.Contact p ON p.ContactId = o.ContactId ORDER BY o.CompanyId"));
    }

    [Fact]
    public void SourceUserMissingInTargetAbortsBeforeAnythingIsCopied()
    {
        // The extra user exists only in the source, which is what triggers the user check.
        string source = NewDatabase(User + "INSERT INTO ccrm.[User] (UserId) VALUES ('ghost'); INSERT INTO ccrm.Company (Name) VALUES ('Acme');");
        string target = NewDatabase(User);

        string log = Merge(target, source);

        Assert.Contains("Some users in the database to import are not present in the target database", log);
        Assert.Contains("Operation aborted", log);
        Assert.Equal("0", Rows(target, "SELECT COUNT(*) FROM ccrm.Company"));
    }

    [Fact]
    public void SourceThatIsNotACrmDatabaseIsReportedAndNothingChanges()
    {
        string target = NewDatabase(User);
        string caption = null;
        // The hook records the caption of the message box the wizard raises and answers OK; the
        // finally clears it even if Merge throws.
        DevExpress.XtraEditors.XtraMessageBox.TestAnswer = (text, cap, buttons) => { caption = cap; return System.Windows.Forms.DialogResult.OK; };
        // No database of this name is ever created, so the wizard is pointed at a source that does
        // not exist.
        try { Merge(target, "NoSuchDatabase"); }
        finally { DevExpress.XtraEditors.XtraMessageBox.TestAnswer = null; }

        Assert.Equal("Not a CRM database", caption);
        Assert.Equal("0", Rows(target, "SELECT COUNT(*) FROM ccrm.Company"));
    }
}
