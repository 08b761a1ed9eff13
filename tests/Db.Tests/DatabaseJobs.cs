/*
 * Exercises the application's database jobs: creating databases with the two wizards, upgrading a
 * schema step by step from version 6012, running scripts from the editor, the main form's script
 * jobs, and two imports from CSV files. The upgrade tests first drop the tables a step creates and
 * set VersionNo back, so each step has work to do; they then check the stored version, the open
 * MDI children and the messages. The constructor calls T.NoBoxes, and xUnit builds a new instance
 * before each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CRMManager;
using CRMManager.Wizards;
using Xunit;

namespace Db.Tests
{
    [Collection("server")]
    public class DatabaseJobs
    {
        public DatabaseJobs() { T.NoBoxes(); }

        [Fact]
        public void NewDatabaseWizardCreatesTheSchemaAndSwitchesToIt()
        {
            string db = T.NewDb();
            // A fresh database is expected at version 6018, the version the other tests treat as
            // current.
            Assert.Equal(6018, T.Q("SELECT VersionNo FROM ccrm.DBVersion WHERE Id = 1"));
            var boxes = T.Boxes();
            var w = new WizCreateDatabase();
            // The same click is used twice: once with no name, then with the name of a database
            // that already exists.
            Action create = () => T.Call(w, "simpleButtonCreate_Click");
            create();
            Assert.Equal("Please enter a name for the new database.", boxes.Single());
            Assert.Equal(DialogResult.None, w.DialogResult);
            ((Control)T.Get(w, "textEditName")).Text = db;
            create();
            // The second message must name the existing database, and the wizard stays open with
            // no dialog result.
            Assert.Contains(db, boxes[1]);
            Assert.Equal(DialogResult.None, w.DialogResult);
        }

        [Fact]
        public void PersonalDatabaseIsNamedForTheUserOnTheChosenServer()
        {
            string server = FMain.ServerAndInstance;
            // A made-up server is set first to show the wizard starts from FMain's current server;
            // the real server is typed in before creating.
            FMain.ServerAndInstance = @".\SQLEXPRESS";
            var w = new WizCreatePersonalDatabase();
            Assert.Equal(@".\SQLEXPRESS", ((Control)T.Get(w, "textEditServer")).Text);
            ((Control)T.Get(w, "textEditServer")).Text = server;
            T.Call(w, "simpleButtonCreate_Click");
            Assert.Equal("CCRM_" + Environment.UserName, FMain.Alias);
            Assert.Equal(server, FMain.ServerAndInstance);
            Assert.Equal(6018, T.Q("SELECT VersionNo FROM ccrm.DBVersion"));
        }

        [Fact]
        public void UpgradeRunsEachStepFrom6012To6018()
        {
            T.NewDb();
            FMain f = T.Main(false);
            var boxes = T.Boxes(DialogResult.Yes);
            T.Call(f, "navBarItem2_LinkClicked");
            Assert.Equal("No need to upgrade database as it is on par with the version of this CRM Manager", boxes.Single());
            // Removes what the upgrade steps create, sets the forecast weighting to HighScore and
            // sets the version back to 6012, so the upgrade has to rebuild all of it.
            T.Q("DROP TABLE ccrm_hr.HR_CvItem; DROP TABLE ccrm_service.Service; DROP TABLE ccrm_hr.FreelanceStatus;" +
                "UPDATE ccrm.Defaults SET Val = 'HighScore'; UPDATE ccrm.DBVersion SET VersionNo = 6012");
            boxes = T.Boxes(DialogResult.Yes);
            T.Call(f, "navBarItem2_LinkClicked");
            // Six MDI children match the six steps from 6013 to 6018.
            Assert.Equal(6, f.MdiChildren.Length);
            Assert.Equal(6018, T.Q("SELECT VersionNo FROM ccrm.DBVersion"));
            // The upgrade puts the weighting back to AllScore and recreates FreelanceStatus empty.
            Assert.Equal("AllScore", T.Q("SELECT Val FROM ccrm.Defaults WHERE UserId = 'SYSTEM' AND Param = 'ForecastWeighting'"));
            Assert.Equal(0, T.Q("SELECT COUNT(*) FROM ccrm_hr.FreelanceStatus"));
            Assert.DoesNotContain(boxes, b => b.StartsWith("The database does not"));
            // A database newer than the application is expected to produce no message at all.
            T.Q("UPDATE ccrm.DBVersion SET VersionNo = 6019");
            boxes = T.Boxes();
            T.Call(f, "navBarItem2_LinkClicked");
            Assert.Empty(boxes);
        }

        [Fact]
        public void UpgradeStopsAtTheFirstFailingCheck()
        {
            T.NewDb();
            FMain f = T.Main(false);
            // Dropping the ccrm_service schema makes the 6014 step's check fail.
            T.Q("DROP TABLE ccrm_hr.FreelanceStatus; DROP TABLE ccrm_service.Service; DROP TABLE ccrm_service.ServiceSchedule; DROP SCHEMA ccrm_service; UPDATE ccrm.DBVersion SET VersionNo = 6012");
            var boxes = T.Boxes(DialogResult.Yes);
            T.Call(f, "navBarItem2_LinkClicked");
            Assert.Equal("The database does not seem to have been updated to version 6014.", boxes.Last());
            // The version stops at 6013, the last step that passed, and FreelanceStatus is still
            // missing, so no later step ran.
            Assert.Equal(6013, T.Q("SELECT VersionNo FROM ccrm.DBVersion"));
            Assert.Equal(2, f.MdiChildren.Length);
            Assert.Equal(DBNull.Value, T.Q("SELECT OBJECT_ID('ccrm_hr.FreelanceStatus')"));
        }

        [Fact]
        public void UpgradeWithAFailedBatchRecordsNoVersion()
        {
            // The same failure has to behave alike whether the script runs directly or through
            // sqlcmd.
            foreach (bool withSqlCmd in new[] { false, true })
            {
                T.NewDb();
                FMain f = T.Main(withSqlCmd);
                // DDL6013 creates HR_CvItem, then its second batch fails on the missing Defaults table
                T.Q("DROP TABLE ccrm_hr.HR_CvItem; DROP TABLE ccrm.Defaults; UPDATE ccrm.DBVersion SET VersionNo = 6012");
                var boxes = T.Boxes(DialogResult.Yes);
                T.Call(f, "navBarItem2_LinkClicked");
                Assert.Equal("The database does not seem to have been updated to version 6013.", boxes.Last());
                // No step is recorded: the version stays 6012 and only one MDI child is open.
                Assert.Equal(6012, T.Q("SELECT VersionNo FROM ccrm.DBVersion"));
                Assert.Single(f.MdiChildren);
            }
        }

        [Fact]
        public void EditorScriptSendsNoLeftoverGoLines()
        {
            T.NewDb();
            var f = new fScript();
            f.Show();
            f.UseSqlCmd = false;
            string nl = Environment.NewLine;
            ((Control)T.Get(f, "memoEdit1")).Text = "CREATE TABLE ccrm.GoTest (Id int)" + nl + "GO" + nl + "GO" + nl + "INSERT INTO ccrm.GoTest (Id) VALUES (1)" + nl + "GO";
            T.Call(f, "barLargeButtonItem3_ItemClick");
            Assert.Empty(((fScriptDS)T.Get(f, "fScriptDS")).Messages.Rows);
            Assert.Equal(1, T.Q("SELECT COUNT(*) FROM ccrm.GoTest"));
        }

        [Fact]
        public void UpgradeReadsTheFirstVersionRow()
        {
            T.NewDb();
            // A second version row holding 6012; the upgrade is expected to go by the Id 1 row,
            // which holds 6018.
            T.Q("INSERT INTO ccrm.DBVersion (Id, VersionNo) VALUES (2, 6012)");
            var boxes = T.Boxes(DialogResult.Yes);
            T.Call(T.Main(false), "navBarItem2_LinkClicked");
            Assert.StartsWith("No need to upgrade", boxes.Single());
        }

        [Fact]
        public void SaveCreateScriptShowsItsCaptionAndAddsSqlToANameWithoutExtension()
        {
            // A name without an extension, so the job has to add .sql itself.
            string file = Path.Combine(Path.GetTempPath(), "create" + Guid.NewGuid().ToString("N"));
            T.FileDialog(file);
            FMain f = T.Main();
            Assert.Equal("Save create database script", ((DevExpress.XtraBars.BarItem)T.Get(f, "barButtonItem6")).Caption);
            T.Call(f, "barButtonItem6_ItemClick_2");
            Assert.Contains("CREATE TABLE ccrm.DBVersion", File.ReadAllText(file + ".sql"));
        }

        [Fact]
        public void ScriptJobsChangeTheDatabase()
        {
            T.NewDb();
            FMain f = T.Main();
            T.Call(f, "barButtonItem4_ItemClick");
            // COL_LENGTH returns the column's length in bytes, not characters.
            Assert.Equal(510, Convert.ToInt32(T.Q("SELECT COL_LENGTH('ccrm.Activity', 'Location')")));
            string weighting = "SELECT Val FROM ccrm.Defaults WHERE UserId = 'SYSTEM' AND Param = 'ForecastWeighting'";
            T.Call(f, "navBarItemScriptWeightHigh_LinkClicked");
            Assert.Equal("HighScore", T.Q(weighting));
            T.Call(f, "navBarItemScriptWeightNormal_LinkClicked");
            Assert.Equal("AllScore", T.Q(weighting));
        }

        [Fact]
        public void FullTextOnAndOff()
        {
            T.NewDb();
            FMain f = T.Main(false);
            T.Boxes();
            T.Call(f, "navBarItemFullTextOn_LinkClicked");
            Assert.StartsWith("Full-text catalog created", T.ScriptMessages(f).Single());
            T.Call(f, "navBarItemFullTextOff_LinkClicked");
            Assert.StartsWith("Full-text catalog dropped", T.ScriptMessages(f).Single());
            T.Call(f, "navBarItemFullTextOff_LinkClicked");
            // Dropping again when no catalog is left gives three messages instead of the single
            // success line.
            Assert.Equal(3, T.ScriptMessages(f).Count);
        }

        [Fact]
        public void DeleteTradeCodesEmptiesCompanyNace()
        {
            T.NewDb();
            T.Q("INSERT INTO ccrm.CompanyNace (CompanyId, NaceCode) VALUES (1, '6201'), (2, '4711')");
            FMain f = T.Main();
            T.Boxes(DialogResult.OK);
            T.Call(f, "barButtonItem5_ItemClick");
            Assert.Equal(0, T.Q("SELECT COUNT(*) FROM ccrm.CompanyNace"));
            Assert.Contains("CompanyNace data removed", T.ScriptMessages(f));
        }

        [Fact]
        public void MoveContactMailToOccupation()
        {
            T.NewDb();
            // One company, one contact with a mail address, and one occupation linking them.
            T.Q("INSERT INTO ccrm.Company (Name) VALUES ('A'); INSERT INTO ccrm.Contact (FirstNames, Mail) VALUES ('B', 'b@a.dk');" +
                "INSERT INTO ccrm.Occupation (CompanyId, ContactId) VALUES (1, 1)");
            T.Call(T.Main(), "barButtonItem6_ItemClick_1");
            Assert.Equal("b@a.dk", T.Q("SELECT Mail FROM ccrm.Occupation"));
            // The contact's mail ends as an empty string, not NULL.
            Assert.Equal("", T.Q("SELECT Mail FROM ccrm.Contact"));
        }

        [Fact]
        public void ImportEmployeeCountsAndTurnover()
        {
            T.NewDb();
            T.Q("INSERT INTO ccrm.Company (Name) VALUES ('A'), ('B')");
            FMain f = T.Main();
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The first line of each file is skipped. In the employee file each line holds the
            // count first and the company id second: "40;2" gives company 2 forty employees, and
            // the status caption shows 2 lines read.
            File.WriteAllText(Path.Combine(dir, "e.csv"), "From a register;\n12;1\n40;2\n");
            // The turnover file holds the company id first and the amount second: "2;1500000" sets
            // company 2's turnover.
            File.WriteAllText(Path.Combine(dir, "t.csv"), "From a register;\n2;1500000\n");
            File.WriteAllText(Path.Combine(dir, "t.txt"), "From a register;\n1;7\n");
            var boxes = T.Boxes();
            T.FileDialog(Path.Combine(dir, "e.csv"));
            T.Call(f, "barButtonItem7_ItemClick_1");
            Assert.Equal(40, T.Q("SELECT NumEmployees FROM ccrm.Company WHERE CompanyId = 2"));
            Assert.Equal("2", ((DevExpress.XtraBars.BarStaticItem)T.Get(f, "barStaticItem1")).Caption);
            T.FileDialog(Path.Combine(dir, "t.csv"));
            T.Call(f, "barButtonItem8_ItemClick");
            Assert.Equal(1500000m, T.Q("SELECT TurnOver FROM ccrm.Company WHERE CompanyId = 2"));
            T.FileDialog(Path.Combine(dir, "t.txt"));
            T.Call(f, "barButtonItem8_ItemClick");
            Assert.Equal(new[] { "Finished!", "Finished!" }, boxes);
            // Company 1's turnover is still NULL, so the "1;7" line from the .txt file was not
            // applied.
            Assert.Equal(DBNull.Value, T.Q("SELECT TurnOver FROM ccrm.Company WHERE CompanyId = 1"));
        }
    }
}
