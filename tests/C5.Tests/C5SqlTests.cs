using CRMManager.ModuleManagement.C5SQL;
using Xunit;

namespace C5.Tests
{
    public class C5SqlTests : IClassFixture<Db>
    {
        readonly Db db;
        public C5SqlTests(Db db) { this.db = db; }

        [Fact]
        public void ImportsFromSampleDatabaseInsertThenUpdate()
        {
            C5SQL f = C5FileTests.Open<C5SQL>();
            C5DS ds = Db.Field<C5DS>(f, "c5DS");
            C5DS.ConnectRow c = ds.Connect[0];
            c.Server = "127.0.0.1," + db.Port; c.Alias = "NOSUCHDB"; c.WindowsAuth = false; c.UserId = "sa"; c.Password = "x";
            // a database that doesn't answer: its error is logged, nothing changes
            string count = C5FileTests.Row(db, "SELECT COUNT(*) FROM ccrm.Company");
            Assert.Contains("NOSUCHDB", C5FileTests.Run(f, "RunImportDebtors"));
            Assert.Equal(count, C5FileTests.Row(db, "SELECT COUNT(*) FROM ccrm.Company"));

            c.Alias = "C5DEMO";
            ds.InvoiceConfig[0].FlushTarget = false;
            ds.InvoiceLineConfig[0].FlushTarget = false;
            string[] imports = { "RunImportDebtors", "RunImportHeaders", "RunImportLines", "RunImportPricebook" };
            int[] rows = { 3, 3, 5, 4 };
            for (int i = 0; i < 4; i++) Assert.Contains(rows[i] + " inserted. 0 updated.", C5FileTests.Run(f, imports[i]));
            // zip and city split, phone code and local number split, 2-letter country to 3, owner checked against the users
            Assert.Equal("1058|København K|DNK|45|33123456|JD", C5FileTests.Row(db, "SELECT Zip, City, Country, PhoneCode, Phone, Owner FROM ccrm.Company WHERE CustomerKey = '10001'"));
            Assert.Equal("41103|Göteborg|SWE|46|3112345|IMPORT", C5FileTests.Row(db, "SELECT Zip, City, Country, PhoneCode, Phone, Owner FROM ccrm.Company WHERE CustomerKey = '10002'"));
            Assert.Equal("45|66112233|IMPORT|1|0", C5FileTests.Row(db, "SELECT PhoneCode, Phone, Owner, PotentialId, Priority FROM ccrm.Company WHERE CustomerKey = '10003'"));
            Assert.Equal("1250|2025-02-14", C5FileTests.Row(db, "SELECT NetAmount, DueDate FROM ccrm.FinC5Invoice WHERE InvoiceId = 5001"));
            Assert.Equal("B-200|5|645", C5FileTests.Row(db, "SELECT ProductId, Quantity, TotalNetAmount FROM ccrm.FinC5InvoiceLine WHERE InvoiceId = 5003 AND InvoiceLineId = 1"));
            Assert.Equal("49.95|ENGROS|BESLAG", C5FileTests.Row(db, "SELECT UnitPrice, ProductGroup, Book FROM ccrm.Product WHERE ReferenceId = 'A-100' AND ProductGroup = 'ENGROS'"));
            for (int i = 0; i < 4; i++) Assert.Contains("0 inserted. " + rows[i] + " updated.", C5FileTests.Run(f, imports[i]));
            f.Close();

            f = C5FileTests.Open<C5SQL>();
            Assert.Equal("C5DEMO", Db.Field<C5DS>(f, "c5DS").Connect[0].Alias);
            f.Close();
        }
    }
}
