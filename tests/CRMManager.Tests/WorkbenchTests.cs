/*
 * Covers the logon dialog, the main form's database picker and the script window. Logon fills in
 * the dialog's server, user name and password with integrated security unchecked and presses OK;
 * the logon tests then compare the dialog result with FMain's static logon fields. The picker test
 * works on the database name that T.NewDb returns, and the script tests check the messages the
 * window collects or the file picked through T.FileDialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CRMManager;
using DevExpress.XtraEditors;
using Db.Tests;
using Xunit;

namespace CRMManager.Tests
{
    [Collection("server")]
    public class WorkbenchTests
    {
        static dlgLogon Logon(string server, string user, string password)
        {
            dlgLogon dlg = new dlgLogon();
            ((TextEdit)T.Get(dlg, "textEditServer")).Text = server;
            ((CheckEdit)T.Get(dlg, "checkEditIntegratedSec")).Checked = false;
            ((TextEdit)T.Get(dlg, "textEditUserName")).Text = user;
            ((TextBox)T.Get(dlg, "textEditPassword")).Text = password;
            T.Call(dlg, "simpleButtonOK_Click");
            return dlg;
        }

        [Fact]
        public void LogonToAServerThatDoesNotAnswerStaysOpenAndShowsTheError()
        {
            string server = FMain.ServerAndInstance;
            var boxes = T.Boxes();
            // "host,port" is SQL Server's syntax for an explicit TCP port; port 1 on the local
            // machine is used where no server is expected to answer.
            dlgLogon dlg = Logon("127.0.0.1,1", "sa", "x");
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            Assert.Single(boxes);
            // The failed logon must leave the server from before untouched.
            Assert.Equal(server, FMain.ServerAndInstance);
        }

        [Fact]
        public void LogonWithSqlAuthenticationKeepsTheLogon()
        {
            string server = FMain.ServerAndInstance;
            var boxes = T.Boxes();
            dlgLogon dlg = Logon(server, "crmuser", "secret");
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal("crmuser", FMain.UserName);
            Assert.Equal("secret", FMain.pv);
            Assert.False(FMain.UseIntegratedSec);
            // Empty credentials must also be refused. Across both logons exactly one message is
            // expected, so the successful one showed none.
            Assert.NotEqual(DialogResult.OK, Logon(server, "", "").DialogResult);
            Assert.Single(boxes);
            // FMain's logon fields are static and shared with the other tests in the collection,
            // so the test ends logged on as sa again rather than as crmuser.
            Logon(server, "sa", "secret");
        }
    
        [Fact]
        public void PickingADatabaseSwitchesToCrmDatabasesAndFallsBackToMaster()
        {
            string crm = T.NewDb();
            T.Scalar("master", "CREATE DATABASE plain" + crm);
            FMain f = T.Main();
            var alias = (DevExpress.XtraBars.BarEditItem)T.Get(f, "barEditItemAlias");
            T.Call(f, "barEditItemAlias_ShowingEditor");
            Assert.Contains(crm, FMain.aliases);
            // A database without the CRM schema and the system database master both stay out of
            // the list.
            Assert.DoesNotContain("plain" + crm, FMain.aliases);
            Assert.DoesNotContain("master", FMain.aliases);
            var boxes = T.Boxes();
            alias.EditValue = crm;
            Assert.Empty(boxes);
            // Switching to the CRM database puts its schema version at the end of the main form's
            // caption.
            Assert.EndsWith("Database version: 6018", f.Text);
            alias.EditValue = "plain" + crm;
            // Picking the plain database shows this message and moves the application to master.
            Assert.Equal("This database does not seem to be a CRM database. Connecting to master database.", boxes.First());
            Assert.Equal("master", FMain.Alias);
        }

        [Fact]
        public void ScriptWindowRunsEachBatchDirectlyOrThroughSqlcmd()
        {
            T.NewDb();
            fScript f = new fScript();
            var memo = (Control)T.Get(f, "memoEdit1");
            var check = (DevExpress.XtraBars.BarCheckItem)T.Get(f, "barCheckItem1");
            var messages = ((fScriptDS)T.Get(f, "fScriptDS")).Messages;
            string nl = Environment.NewLine;
            memo.Text = "PRINT N'first'" + nl + "GO" + nl + "SELECT * FROM ccrm.NoSuchTable" + nl + "GO" + nl + "CREATE TABLE ccrm.T1 (X int)" + nl + "GO" + nl;
            // With the check item cleared, each batch is sent directly; with it set, the same
            // script goes through sqlcmd.
            check.Checked = false;
            T.Call(f, "barLargeButtonItem3_ItemClick");
            var lines = messages.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Message"]).ToList();
            Assert.StartsWith("first", lines[0]);
            Assert.Contains("NoSuchTable", lines[1]);
            // A count of 0 rather than an error shows that the CREATE TABLE after the failing
            // batch still ran, so one failed batch doesn't stop the rest.
            Assert.Equal(0, T.Q("SELECT COUNT(*) FROM ccrm.T1"));
            memo.Text = "INSERT INTO ccrm.T1 (X) VALUES (1)" + nl + "GO" + nl + "PRINT N'second'" + nl + "GO" + nl;
            check.Checked = true;
            T.Call(f, "barLargeButtonItem3_ItemClick");
            lines = messages.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Message"]).ToList();
            // "(1 rows affected)" is sqlcmd's own output line for the INSERT, so this run went
            // through sqlcmd.
            Assert.Contains("(1 rows affected)", lines);
            Assert.Contains(lines, l => l.StartsWith("second"));
            Assert.Equal(1, T.Q("SELECT COUNT(*) FROM ccrm.T1"));
        }

        [Fact]
        public void ScriptWindowSavesAndOpensScripts()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sql");
            fScript f = new fScript();
            var memo = (Control)T.Get(f, "memoEdit1");
            memo.Text = "PRINT N'saved'";
            T.FileDialog(file);
            T.Call(f, "barLargeButtonItem2_ItemClick");
            Assert.Equal("PRINT N'saved'", File.ReadAllText(file));
            memo.Text = "";
            // The same path is picked again to open the file, so the memo text must come back
            // exactly as it was saved.
            T.FileDialog(file);
            T.Call(f, "barLargeButtonItem1_ItemClick");
            Assert.Equal("PRINT N'saved'", memo.Text);
        }
    }
}
