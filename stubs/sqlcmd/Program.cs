// Stands in for SQL Server's sqlcmd utility: runs a script against a server through System.Data.SqlClient,
// batches split on GO lines, and writes messages, errors, result sets and row counts to the -o file (or stdout).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

static class Program
{
    static int Main(string[] args)
    {
        string server = "localhost", db = null, input = null, output = null, query = null;
        string user = null, pass = null; bool abortOnError = false;
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            // Options this loop does not know are skipped silently, where sqlcmd reports an
            // unexpected argument.
            if (a.Length < 2 || a[0] != '-' && a[0] != '/') continue;
            char k = a[1];
            if (k == 'E') continue;
            if (k == 'b') { abortOnError = true; continue; }
            string v = a.Length > 2 ? a.Substring(2) : i + 1 < args.Length ? args[++i] : "";
            switch (k)
            {
                case 'S': server = v; break;
                case 'd': db = v; break;
                case 'i': input = v; break;
                case 'o': output = v; break;
                case 'U': user = v; break;
                case 'P': pass = v; break;
                case 'Q': case 'q': query = v; break;
            }
        }
        // Mono's Process.Start drops the backslash of ".\SQLEXPRESS" when it splits an argument string.
        if (!server.Contains("\\") && server.Length > 10 && server.EndsWith("SQLEXPRESS", StringComparison.OrdinalIgnoreCase))
            server = server.Substring(0, server.Length - 10) + "\\" + server.Substring(server.Length - 10);
        // SqlClient can't sign in with Windows authentication here, so without -U a SQL login is used.
        var csb = new SqlConnectionStringBuilder
        {
            DataSource = server, Pooling = false,
            UserID = user ?? Environment.GetEnvironmentVariable("SQLCMDUSER") ?? Environment.UserName,
            Password = pass ?? Environment.GetEnvironmentVariable("SQLCMDPASSWORD") ?? ""
        };
        if (db != null) csb.InitialCatalog = db;
        var w = output != null ? new StreamWriter(output, false, new UTF8Encoding(false)) : Console.Out;
        int rc = 0;
        try
        {
            var script = query ?? File.ReadAllText(input);
            using (var c = new SqlConnection(csb.ConnectionString))
            {
                c.FireInfoMessageEventOnUserErrors = true;
                c.InfoMessage += (s, e) =>
                {
                    foreach (SqlError er in e.Errors)
                    {
                        // The exit code becomes 1 on any error above level 10 even without -b,
                        // whereas sqlcmd returns 0 for query errors unless -b is given.
                        if (er.Class > 10) { rc = 1; w.WriteLine(Header(er)); }
                        w.WriteLine(er.Message);
                    }
                };
                c.Open();
                foreach (var batch in Batches(script))
                {
                    var cmd = new SqlCommand(batch, c) { CommandTimeout = 0 };
                    // A result set's count arrives while its last row is read: it is written after the rows.
                    var pending = new List<string>(); bool reading = false;
                    cmd.StatementCompleted += (s, e) => { var m = $"({e.RecordCount} rows affected)"; if (reading) pending.Add(m); else w.WriteLine(m); };
                    using (var r = cmd.ExecuteReader())
                        do
                        {
                            if (r.FieldCount == 0) continue;
                            reading = true; Print(r, w); reading = false;
                            pending.ForEach(w.WriteLine); pending.Clear();
                        } while (r.NextResult());
                    if (rc != 0 && abortOnError) break;
                }
            }
        }
        catch (SqlException e)
        {
            foreach (SqlError er in e.Errors) { w.WriteLine(Header(er)); w.WriteLine(er.Message); }
            rc = 1;
        }
        catch (IOException e) { w.WriteLine("Sqlcmd: Error: " + e.Message); rc = 1; }
        w.Flush();
        if (output != null) w.Close();
        return rc;
    }

    static string Header(SqlError e) =>
        $"Msg {e.Number}, Level {e.Class}, State {e.State}, Server {e.Server}, {(string.IsNullOrEmpty(e.Procedure) ? "" : "Procedure " + e.Procedure + ", ")}Line {e.LineNumber}";

    /// <summary>The script's batches: a line holding only GO (optionally with a count) ends a batch.</summary>
    static IEnumerable<string> Batches(string script)
    {
        var sb = new StringBuilder();
        foreach (var line in script.Replace("\r\n", "\n").Split('\n'))
        {
            var m = Regex.Match(line, @"^\s*GO\s*(\d*)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) { sb.Append(line).Append('\n'); continue; }
            for (int n = m.Groups[1].Value == "" ? 1 : int.Parse(m.Groups[1].Value); n > 0; n--) if (sb.ToString().Trim() != "") yield return sb.ToString();
            sb.Clear();
        }
        if (sb.ToString().Trim() != "") yield return sb.ToString();
    }

    static void Print(SqlDataReader r, TextWriter w)
    {
        var rows = new List<string[]>();
        while (r.Read())
            rows.Add(Enumerable.Range(0, r.FieldCount).Select(i => r.IsDBNull(i) ? "NULL" : r.GetValue(i) is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff")
                : r.GetValue(i) is byte[] b ? "0x" + BitConverter.ToString(b).Replace("-", "") : r.GetValue(i) is bool f ? (f ? "1" : "0") : Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        // Columns here are as wide as their longest name or value, while sqlcmd pads each column
        // to the display width of its declared type.
        var width = Enumerable.Range(0, r.FieldCount).Select(i => Math.Max(r.GetName(i).Length, rows.Select(x => x[i].Length).DefaultIfEmpty(0).Max())).ToArray();
        w.WriteLine(string.Join(" ", Enumerable.Range(0, r.FieldCount).Select(i => r.GetName(i).PadRight(width[i]))).TrimEnd());
        w.WriteLine(string.Join(" ", width.Select(x => new string('-', x))));
        foreach (var row in rows) w.WriteLine(string.Join(" ", row.Select((v, i) => v.PadRight(width[i]))).TrimEnd());
        w.WriteLine();
    }
}
