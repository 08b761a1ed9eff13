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
            dlgLogon dlg = Logon("127.0.0.1,1", "sa", "x");
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            Assert.Single(boxes);
            Assert.Equal(server, FMain.ServerAndInstance);
        }

        [Fact]
        public void LogonWithSqlAuthenticationKeepsTheLogon()
        {
            string server = FMain.ServerAndInstance;
            dlgLogon dlg = Logon(server, "crmuser", "secret");
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal("crmuser", FMain.UserName);
            Assert.Equal("secret", FMain.pv);
            Assert.False(FMain.UseIntegratedSec);
            Assert.NotEqual(DialogResult.OK, Logon(server, "", "").DialogResult);
            Logon(server, "sa", "secret");
        }
    }
}
