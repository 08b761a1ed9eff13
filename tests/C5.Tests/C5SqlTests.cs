/*
 * Runs the SQL-connected import form against the sample database that NewDb loads, reusing
 * C5FileTests' helpers through a using static. The test first points the connection row at a
 * database alias that isn't there and expects that name in the log and no companies written. It
 * then switches to the sample alias, runs each import handler, checks the converted values, runs
 * all four again from the Run manual page, and reopens the form to see the alias kept.
 */
using CRMManager;
using CRMManager.ModuleManagement.C5SQL;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using Db.Tests;
using Xunit;
using static C5.Tests.C5FileTests;

namespace C5.Tests
{
    [Collection("server")]
    public class C5SqlTests
    {
        [Fact]
        public void ImportsFromTheSampleDatabaseInsertThenUpdate()
        {
            NewDb();
            C5SQL f = Open<C5SQL>();
            C5DS ds = (C5DS)T.Get(f, "c5DS");
            C5DS.ConnectRow c = ds.Connect[0];
            c.Server = FMain.ServerAndInstance; c.Alias = "NOSUCHDB"; c.WindowsAuth = false; c.UserId = "sa"; c.Password = "x";
            // a database that doesn't answer: its error is logged and nothing changes
            Assert.Contains("NOSUCHDB", Run(f, "simpleButton5_Click"));
            Assert.Equal(0, T.Q("SELECT COUNT(*) FROM ccrm.Company"));

            c.Alias = "C5DEMO";
            // With flushing off, the later Import all run finds the rows the single runs inserted
            // and must report them as updated.
            ds.InvoiceConfig[0].FlushTarget = false;
            ds.InvoiceLineConfig[0].FlushTarget = false;
            // with AllowInsert off the price book adds no product
            ds.ProductConfig[0].AllowInsert = false;
            // The price book's products aren't there yet, so with AllowInsert off nothing is
            // inserted or updated.
            Assert.Contains("0 inserted. 0 updated.", Run(f, "simpleButton8_Click"));
            Assert.Equal(0, T.Q("SELECT COUNT(*) FROM ccrm.Product"));
            ds.ProductConfig[0].AllowInsert = true;
            // Expected insert counts for handlers 5 to 8 in turn, built as "simpleButton" + (i +
            // 5); the same counts come back as updates below.
            int[] rows = { 3, 3, 5, 4 };
            for (int i = 0; i < 4; i++) Assert.Contains(rows[i] + " inserted. 0 updated.", Run(f, "simpleButton" + (i + 5) + "_Click"));
            // zip and city split, phone code and local number split, 2-letter country to 3, owner checked against the users
            Assert.Equal("1058|København K|DNK|45|33123456|JD", Row("SELECT Zip, City, Country, PhoneCode, Phone, Owner FROM ccrm.Company WHERE CustomerKey = '10001'"));
            Assert.Equal("DK12345678", Row("SELECT CVR FROM ccrm.Company WHERE CustomerKey = '10001'"));
            Assert.Equal("41103|Göteborg|SWE|46|3112345|IMPORT", Row("SELECT Zip, City, Country, PhoneCode, Phone, Owner FROM ccrm.Company WHERE CustomerKey = '10002'"));
            Assert.Equal("45|66112233|IMPORT|1|0", Row("SELECT PhoneCode, Phone, Owner, PotentialId, Priority FROM ccrm.Company WHERE CustomerKey = '10003'"));
            Assert.Equal("1250|2025-02-14", Row("SELECT NetAmount, DueDate FROM ccrm.FinC5Invoice WHERE InvoiceId = 5001"));
            Assert.Equal("B-200|5|645|Hammer", Row("SELECT ProductId, Quantity, TotalNetAmount, Description FROM ccrm.FinC5InvoiceLine WHERE InvoiceId = 5003 AND InvoiceLineId = 1"));
            Assert.Equal("49.95|BESLAG|False", Row("SELECT UnitPrice, Book, Discontinued FROM ccrm.Product WHERE ReferenceId = 'A-100' AND ProductGroup = 'ENGROS'"));
            // "Import all" on the Run manual page runs the four imports in turn
            ((TabbedControlGroup)T.Get(f, "tabbedControlGroupMain")).SelectedTabPage = (LayoutControlGroup)T.Get(f, "layoutControlGroupRunManual");
            TextBoxBase log = (TextBoxBase)T.Get(f, "memoEdit1");
            log.Text = "";
            ((SimpleButton)T.Get(f, "simpleButton9")).PerformClick();
            for (int i = 0; i < 4; i++) Assert.Contains("0 inserted. " + rows[i] + " updated.", log.Text);
            f.Close();

            // A new instance loads the connection settings again, so C5DEMO here shows the alias
            // was kept.
            f = Open<C5SQL>();
            Assert.Equal("C5DEMO", ((C5DS)T.Get(f, "c5DS")).Connect[0].Alias);
            f.Close();
        }
    }
}
