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
using CRMManager;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace C5.Tests
{
    /// <summary>The SQL Server stand-in on a free port and a fresh folder, with a CRM database (C5CRM) and the sample C5 database (C5DEMO).</summary>
    public sealed class Db : IDisposable
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        public readonly int Port;
        private readonly Process server;

        public Db()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            string data = Path.Combine(Path.GetTempPath(), "c5tests-" + Guid.NewGuid().ToString("N"));
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Root}/bin/SqlServer/SqlServer.dll\" --port {Port} --data \"{data}\"") { UseShellExecute = false });
            FMain.ServerAndInstance = "127.0.0.1," + Port; FMain.UseIntegratedSec = false; FMain.UserName = "sa"; FMain.pv = "x"; FMain.Alias = "C5CRM";
            Type settings = typeof(FMain).Assembly.GetType("CRMManager.Properties.Settings");
            ((System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null)).Reload();
            for (int i = 0; ; i++)
                try { Script("master", "CREATE DATABASE C5CRM"); break; }
                catch (SqlException) when (i < 100) { Thread.Sleep(200); }
            Script("C5CRM", File.ReadAllText(Root + "/001_CRMManager/src/Resources/CreateDB.sql"));
            Script("master", File.ReadAllText(Root + "/stubs/c5sample.sql"));
            Script("C5CRM", "INSERT INTO ccrm.[User] (UserId) VALUES ('JD')");
            XtraMessageBoxAnswer();
        }

        /// <summary>Runs a script batch by batch (split on GO lines) against a database.</summary>
        public void Script(string database, string sql)
        {
            using (SqlConnection cn = new SqlConnection(Conn(database)))
            {
                cn.Open();
                foreach (string batch in Regex.Split(sql, @"^\s*GO\s*$", RegexOptions.Multiline).Where(b => b.Trim() != ""))
                    new SqlCommand(batch, cn).ExecuteNonQuery();
            }
        }

        public object Scalar(string sql)
        {
            using (SqlConnection cn = new SqlConnection(Conn("C5CRM"))) { cn.Open(); return new SqlCommand(sql, cn).ExecuteScalar(); }
        }

        public string Conn(string database) { return $"Data Source=127.0.0.1,{Port};Initial Catalog={database};User ID=sa;Password=x"; }

        /// <summary>Message boxes answer Yes/OK without showing.</summary>
        static void XtraMessageBoxAnswer()
        {
            DevExpress.XtraEditors.XtraMessageBox.TestAnswer = (text, caption, buttons) =>
                buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
        }

        static string FindRoot(string dir) { return File.Exists(Path.Combine(dir, "CRM.slnx")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/'))); }

        public void Dispose() { server.Kill(); server.WaitForExit(); }

        // Reflection on the forms' private members: handlers are invoked directly, as a click would.
        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }
    }
}
