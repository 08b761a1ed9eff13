using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CRMManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Db.Tests
{
    /// <summary>The SQL Server stand-in on a free port with a fresh data folder; FMain logged on to it.</summary>
    public sealed class Server : IDisposable
    {
        public static string Root;
        private readonly Process process;

        public Server()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "CRM.slnx"))) Root = Path.GetDirectoryName(Root);
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string data = Path.Combine(Path.GetTempPath(), "db-tests-" + Guid.NewGuid().ToString("N"));
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(Root, "bin/SqlServer/SqlServer.dll") + "\" --port " + port + " --data \"" + data + "\"") { UseShellExecute = false });
            FMain.ServerAndInstance = "127.0.0.1," + port;
            FMain.UseIntegratedSec = false;
            FMain.UserName = "sa";
            FMain.pv = "secret";
            Environment.SetEnvironmentVariable("SQLCMDUSER", "sa");
            Environment.SetEnvironmentVariable("SQLCMDPASSWORD", "secret");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs/bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            for (int i = 0; ; i++)
            {
                try { T.Scalar("master", "SELECT 1"); break; }
                catch (SqlException) { if (i > 100) throw; System.Threading.Thread.Sleep(200); }
            }
        }

        public void Dispose()
        {
            process.Kill();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<Server> { }

    /// <summary>Helpers: SQL on the stand-in, private members of the forms, answers to message boxes and file dialogs.</summary>
    public static class T
    {
        static int count;
        static readonly Type settings = typeof(FMain).Assembly.GetType("CRMManager.Properties.Settings");

        public static string ConnectionString(string db)
        {
            return (string)settings.GetMethod("ConnectionString", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(string) }, null).Invoke(null, new object[] { db });
        }

        public static object Scalar(string db, string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString(db)))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>On the current database, FMain.Alias.</summary>
        public static object Q(string sql, params object[] args) { return Scalar(FMain.Alias, sql, args); }

        public static object Get(object o, string field)
        {
            return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Runs a handler (object sender, EventArgs-like e) of the form as its control would.</summary>
        public static void Call(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, null });
        }

        /// <summary>A new database made by the New database wizard, which switches the settings to it.</summary>
        public static string NewDb()
        {
            string name = "crm" + ++count;
            var w = new CRMManager.Wizards.WizCreateDatabase();
            ((Control)Get(w, "textEditName")).Text = name;
            Call(w, "simpleButtonCreate_Click");
            Assert.Equal(name, FMain.Alias);
            settings.GetMethod("Reload").Invoke(settings.GetProperty("Default").GetValue(null), null);
            return name;
        }

        /// <summary>The main form, not shown (so no logon), with its handle made for the script windows.</summary>
        public static FMain Main(bool withSqlCmd = true)
        {
            FMain f = new FMain();
            f.CreateControl();
            ((DevExpress.XtraBars.BarEditItem)Get(f, "barEditItemUseSqlCmd")).EditValue = withSqlCmd;
            return f;
        }

        /// <summary>The messages of the last script window FMain opened.</summary>
        public static List<string> ScriptMessages(FMain f)
        {
            var ds = (fScriptDS)Get(f.MdiChildren.Last(), "fScriptDS");
            return ds.Messages.Rows.Cast<System.Data.DataRow>().Select(r => r["Message"].ToString()).ToList();
        }

        /// <summary>Each test starts with no message box expected: one fails the test instead of waiting for a user.</summary>
        public static void NoBoxes()
        {
            DevExpress.XtraEditors.XtraMessageBox.TestAnswer = (text, caption, buttons) => { throw new InvalidOperationException("Message box: " + text); };
        }

        /// <summary>Message boxes shown from now on, each answered with the given result.</summary>
        public static List<string> Boxes(DialogResult answer = DialogResult.OK)
        {
            List<string> shown = new List<string>();
            DevExpress.XtraEditors.XtraMessageBox.TestAnswer = (text, caption, buttons) => { shown.Add(text); return answer; };
            return shown;
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        static readonly Queue<string> paths = new Queue<string>();
        static Timer dialogs;
        static System.Threading.Thread owner;

        /// <summary>Answers the next file dialog with the path, as a user typing it and pressing Save or Open once
        /// the dialog has listed its folder (Mono's dialog hangs on an answer while it is still listing).</summary>
        public static void FileDialog(string path)
        {
            paths.Enqueue(path);
            // a WinForms timer ticks in the message loop of the thread that made it
            if (dialogs != null && owner == System.Threading.Thread.CurrentThread) return;
            if (dialogs != null) dialogs.Stop();
            owner = System.Threading.Thread.CurrentThread;
            Form answered = null;
            int seen = 0, count = -1;
            dialogs = new Timer { Interval = 200 };
            dialogs.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().FullName.Contains("DialogForm"));
                if (f == null || f == answered || paths.Count == 0) return;
                int n = All(f).OfType<ListView>().First().Items.Count;
                seen = n == count ? seen + 1 : 1;
                count = n;
                if (seen < 4) return;
                answered = f;
                seen = 0;
                All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = paths.Dequeue();
                All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
            dialogs.Start();
        }
    }
}
