/*
 * Drives the backup, user and phone-code forms by calling their private handlers through T's
 * reflection helpers, then checks the database with SQL. Each test first makes a new database with
 * T.NewDb, which also points T.Q at it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CRMManager;
using Xunit;

namespace Db.Tests
{
    [Collection("server")]
    public class MaintenanceForms
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with any message box
        /// failing it.
        /// </summary>
        public MaintenanceForms() { T.NoBoxes(); }

        [Fact]
        public void BackupCanBeRestoredToTheSameRows()
        {
            string db = T.NewDb();
            T.Q("INSERT INTO ccrm.Company (Name) VALUES ('A'), ('B')");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bak");
            var f = new fBackup();
            // Queued before the click, so the timer answers the save dialog that the handler
            // opens.
            T.FileDialog(file);
            T.Call(f, "simpleButtonBackup_Click");
            Assert.True(File.Exists(file));
            Assert.Contains("BACKUP DATABASE", ((Control)T.Get(f, "memoEdit1")).Text);
            // Restored under a second name, the live database's name plus "r", so the two cannot
            // clash.
            T.Scalar("master", "RESTORE DATABASE " + db + "r FROM DISK = @p0", file);
            // MIN and MAX joined give "A,B" only when both rows came back.
            Assert.Equal("A,B", T.Scalar(db + "r", "SELECT MIN(Name) + ',' + MAX(Name) FROM ccrm.Company"));
        }

        [Fact]
        public void UserManagementSavesAndRefusesDuplicates()
        {
            T.NewDb();
            var boxes = T.Boxes();
            var f = new fUserMgmt();
            T.Call(f, "fUserMgmt_Load");
            var users = ((MainDS)T.Get(f, "mainDS")).User;
            users.Rows.Add("jdoe", "John", "Doe", "j@x.dk", true);
            users.Rows.Add("ann", "Ann");
            T.Call(f, "simpleButtonSave_Click");
            users.Rows[0]["LastName"] = "Smith";
            // Marked deleted, so the next save removes it from the table and leaves one row.
            users.Rows[1].Delete();
            T.Call(f, "simpleButtonSave_Click");
            Assert.Empty(boxes);
            Assert.Equal("Smith", T.Q("SELECT LastName FROM ccrm.[User] WHERE UserId = 'jdoe'"));
            Assert.Equal(1, T.Q("SELECT COUNT(*) FROM ccrm.[User]"));
            // This row has the same key as a saved row, so the test expects a box whose text names
            // the primary key.
            users.Rows.Add("jdoe", "Jane");
            T.Call(f, "simpleButtonSave_Click");
            Assert.Contains("PRIMARY KEY", boxes.Single());
            // A null key is expected to give a second box, while the saved row keeps its first
            // name.
            users.Rows.Add(DBNull.Value, "Nobody");
            T.Call(f, "simpleButtonSave_Click");
            Assert.Equal(2, boxes.Count);
            Assert.Equal("John", T.Q("SELECT FirstName FROM ccrm.[User]"));
        }

        [Fact]
        public void PhoneCodesAreChangedAndSaved()
        {
            T.NewDb();
            var f = new fPhoneCodeEdit();
            T.Call(f, "fPhoneCodeEdit_Load");
            var countries = ((MainDS)T.Get(f, "mainDS")).Country;
            countries.Rows.Find("SWE")["PhoneCode"] = "0046";
            T.Call(f, "simpleButtonSave_Click");
            Assert.Equal("0046", T.Q("SELECT PhoneCode FROM ccrm.Country WHERE CountryCode = 'SWE'"));
        }
    }
}
