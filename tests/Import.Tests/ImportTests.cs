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
        public static readonly string Root = Up(AppDomain.CurrentDomain.BaseDirectory);
        static readonly string CreateDB = File.ReadAllText(Path.Combine(Root, "001_CRMManager/src/Resources/CreateDB.sql"));
        readonly Process server;

        static string Up(string d) => File.Exists(Path.Combine(d, "CRM.slnx")) ? d : Up(Path.GetDirectoryName(d.TrimEnd('/')));

        public Crm()
        {
            string data = Path.Combine(Path.GetTempPath(), "imp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Root}/bin/SqlServer/SqlServer.dll\" --port {port} --data \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(200);
            FMain.ServerAndInstance = "127.0.0.1," + port;
            FMain.UseIntegratedSec = false;
            FMain.UserName = FMain.pv = "test";
            Run("CREATE DATABASE IMP", "master");
            FMain.Alias = "IMP";
            foreach (string batch in Regex.Split(CreateDB, @"^GO\s*$", RegexOptions.Multiline).Where(b => b.Trim() != "")) Run(batch);
            Environment.SetEnvironmentVariable("ODBCSYSINI", Path.Combine(Root, "stubs/odbc"));
            FormImport.DataFileName = Path.Combine(data, "old.mdb");
            using (OdbcConnection c = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};Database=" + FormImport.DataFileName))
            {
                c.Open();
                foreach (string s in Regex.Split(File.ReadAllText(Path.Combine(Root, "stubs/odbc/oldcrm.sql")), @";\s*$", RegexOptions.Multiline).Where(s => s.Trim() != ""))
                    new OdbcCommand(s, c).ExecuteNonQuery();
            }
        }

        static bool Listening(int port)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; }
        }

        static SqlConnection Open(string db)
        {
            SqlConnection c = new SqlConnection($"Data Source={FMain.ServerAndInstance};Initial Catalog={db};User ID=test;Password=test");
            c.Open();
            return c;
        }

        public static void Run(string sql, string db = "IMP")
        {
            using (SqlConnection c = Open(db)) new SqlCommand(sql, c).ExecuteNonQuery();
        }

        /// <summary>The rows, ";" between rows and "," between values.</summary>
        public static string Query(string sql)
        {
            using (SqlConnection c = Open("IMP"))
            using (SqlDataReader r = new SqlCommand(sql, c).ExecuteReader())
            {
                var rows = new System.Collections.Generic.List<string>();
                while (r.Read()) rows.Add(string.Join(",", Enumerable.Range(0, r.FieldCount).Select(i => Text(r.GetValue(i)))));
                return string.Join(";", rows);
            }
        }

        static string Text(object v) => v is DateTime d ? d.ToString(d.TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm") : v is bool b ? (b ? "1" : "0")
            : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Empties the tables CreateDB makes, but the version.</summary>
        public void Clear()
        {
            foreach (Match m in Regex.Matches(CreateDB, @"CREATE TABLE (\S+)").Cast<Match>().Where(m => !m.Groups[1].Value.Contains("DBVersion")))
                Run("DELETE FROM " + m.Groups[1].Value);
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    public class ImportTests : IClassFixture<Crm>
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public ImportTests(Crm crm) => crm.Clear();

        // Runs a test on a thread of its own, where the forms and dialogs it opens live.
        static void Ui(Action test)
        {
            Exception error = null;
            Thread t = new Thread(() => { try { test(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        static object Field(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

        // Opens the form as FMain does; the file dialog it shows is answered with the file, or cancelled for null.
        static FormImport Open(string file)
        {
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is FormImport));
                if (dialog == null) return;
                answer.Stop();
                if (file != null) All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(dialog).OfType<Button>().First(b => b.Text == (file == null ? "Cancel" : "Open")).PerformClick();
            };
            answer.Start();
            FormImport form = new FormImport();
            form.Show();
            return form;
        }

        static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();

        // Clicks a button (on its tab page) or a bar item of the form, or runs one of its steps that has neither.
        static void Click(FormImport form, string name)
        {
            object o = form.GetType().GetField(name, Any)?.GetValue(form);
            if (o is Control c) ((TabControl)c.Parent.Parent).SelectedTab = (TabPage)c.Parent;
            if (o != null) o.GetType().GetMethod("PerformClick").Invoke(o, null);
            else form.GetType().GetMethod(name, Any).Invoke(form, null);
        }

        [Fact]
        public void OpeningAsksForTheFileAndLoadsItsUsers() => Ui(() =>
        {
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
            MethodInfo m = typeof(FormImport).GetMethod(rule, Any) ?? typeof(utilities).GetMethod(rule);
            Assert.Equal(expected, m.Invoke(form, new object[] { value }));
            form.Close();
        });

        [Theory]
        [InlineData("simpleButton4", "SELECT * FROM ccrm.[User] ORDER BY UserId", "", 0)]
        public void Step(string clicks, string query, string expected, int errors) => Ui(() =>
        {
            FormImport form = Open(FormImport.DataFileName);
            foreach (string name in clicks.Split(' ')) Click(form, name);
            Assert.Equal(expected, Crm.Query(query));
            Assert.Equal(errors, (int)Field(form, "ExCount"));
            form.Close();
        });
    }
}
