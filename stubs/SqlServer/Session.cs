// Stands in for SQL Server: one connection's session, which runs T-SQL batches, RPCs and stored procedures on SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServer;

/// <summary>
/// Runs one client connection's T-SQL on an in-memory SQLite connection that has one file attached
/// per schema. Open and Sync attach the files. Batch lexes and parses the text, Run and Exec walk
/// the statements, and Exec1 hands each kind to a handler. The handler translates it and runs it
/// through Run(sql, ...), which binds variables from the Frame. MapErr turns SQLite's error texts
/// into SQL Server error numbers, and results, messages and DONE tokens go out through Out, while
/// all handlers share session state such as TranCount, Identity, RowCount and Error.
/// </summary>
class Var { public SqlT T; public object V; }

/// <summary>A variable scope: a batch, a procedure call or dynamic SQL.</summary>
class Frame
{
    public Dictionary<string, Var> Vars = new();
    public string Proc; public bool InProc; public int Return;
    public Var Get(string n) => Vars.TryGetValue(n.TrimStart('@').ToLowerInvariant(), out var v) ? v : null;
    public void Set(string n, SqlT t, object v) => Vars[n.TrimStart('@').ToLowerInvariant()] = new Var { T = t, V = Conv.Coerce(v, t) };
}

class Result { public string[] Names, Decl, Origin; public List<object[]> Rows = new(); public long Changes; }
class Abort : Exception { }
enum Flow { Next, Break, Continue, Return }

partial class Session
{
    public Server Srv; public SqliteConnection Conn; public TdsOut Out; public Catalog Cat;
    public string Db, LoginDb, Login, Host, App; public int Spid;
    public bool NoCount, FmtOnly, Killed, Browse; public Action Close; public object Identity; public long RowCount; public int Error, TranCount, NestLevel, TryDepth;
    public string IdentityInsert; public SqlErr Caught;
    public readonly HashSet<string> TableVars = new();
    public List<string> Attached = new();
    readonly Dictionary<string, string> foreign = new(Ext.CI);
    int seen = -1; long tranId;

    public Session(Server srv) { Srv = srv; Cat = new Catalog(this); }

    // ---- databases and SQLite connection ----
    /// <summary>Opens a SQLite connection for a database: one attached file per schema, dbo first.</summary>
    public void Open(string db)
    {
        var dir = Srv.DbDir(db) ?? throw new SqlErr(911, 16, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        Conn?.Dispose();
        Conn = new SqliteConnection("Data Source=:memory:;Pooling=False"); Conn.Open();
        Funcs.Register(Conn, this);
        // A locked file is waited on for 30 seconds and then reported by MapErr as error 1222,
        // unlike SQL Server, whose default LOCK_TIMEOUT of -1 waits without limit.
        raw.sqlite3_busy_timeout(Conn.Handle, 30000);
        // With foreign_keys off, SQLite enforces no FOREIGN KEY constraint here, unlike SQL
        // Server, which rejects a row that breaks one with error 547.
        Exec("PRAGMA foreign_keys=OFF"); Exec("PRAGMA legacy_alter_table=ON");
        Db = Path.GetFileName(dir); Attached.Clear(); foreign.Clear(); TableVars.Clear(); TranCount = 0;
        Sync(true);
    }
    /// <summary>Attaches schema files that other sessions created since the last batch.</summary>
    public void Sync(bool force = false)
    {
        if (!force && seen == Server.Version) return;
        seen = Server.Version;
        var dir = Srv.DbDir(Db); if (dir == null || TranCount > 0) return;
        var files = Directory.GetFiles(dir, "*.db").Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(n => n == "dbo" ? "" : n.ToLowerInvariant()).ToList();
        foreach (var s in Attached.Where(a => !files.Contains(a, Ext.CI)).ToList()) { Exec($"DETACH DATABASE {Tr.B(s)}"); Attached.Remove(s); }
        foreach (var s in files.Where(f => !Attached.Contains(f, Ext.CI)))
        { Exec($"ATTACH DATABASE {Tr.Q(Path.Combine(dir, s + ".db"))} AS {Tr.B(s)}"); Exec($"PRAGMA {Tr.B(s)}.synchronous=OFF"); Attached.Add(s); }
    }
    public bool IsSchema(string s) => Attached.Contains(s, Ext.CI);
    public string Schema(string s) => Attached.FirstOrDefault(a => a.Eq(s));
    /// <summary>Attaches a schema of another database for three-part names.</summary>
    public string Foreign(string db, string schema)
    {
        var alias = db + "." + schema;
        if (foreign.TryGetValue(alias, out var a)) return a;
        var f = Path.Combine(Srv.DbDir(db), schema + ".db");
        if (!File.Exists(f)) throw new SqlErr(208, 16, $"Invalid object name '{alias}'.", true);
        Exec($"ATTACH DATABASE {Tr.Q(f)} AS {Tr.B(alias)}"); return foreign[alias] = alias;
    }
    public void Use(string db)
    {
        if (TranCount > 0 && !db.Eq(Db)) throw new SqlErr(3902, 16, "USE is not allowed while a transaction is open on this server.");
        var old = Db; Open(db);
        Out.Env(1, Db, old ?? "master");
        Info(5701, $"Changed database context to '{Db}'.");
    }
    /// <summary>Connection pooling's reset: back to the login database, no transaction, temp tables, variables or SET options.</summary>
    public void Reset()
    {
        var old = Db; Open(LoginDb ?? "master");
        NoCount = FmtOnly = false; Identity = null; IdentityInsert = null; RowCount = Error = 0;
        Out.EnvB(18, new byte[0], new byte[0]);
        if (old != Db) Out.Env(1, Db, old);
    }

    // ---- running SQLite ----
    public void Exec(string sql) { var r = Run(sql, null, null); }
    public List<object[]> Rows(string sql) => Run(sql, null, null).Rows;

    /// <summary>Runs one SQLite statement, binding @names from the frame (and @__ session values).</summary>
    public Result Run(string sql, Tr tr, Frame f, List<string> target = null, string verb = null)
    {
        if (tr != null && tr.Sys.Count > 0) Cat.Materialize(tr.Sys);
        var db = Conn.Handle; var r = new Result();
        SqlErr.Last = null;
        if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != 0) throw MapErr(raw.sqlite3_errmsg(db).utf8_to_string(), target, verb);
        using (st)
        {
            for (int k = 1, n = raw.sqlite3_bind_parameter_count(st); k <= n; k++)
            {
                var name = raw.sqlite3_bind_parameter_name(st, k).utf8_to_string().Substring(1);
                object v = name switch
                {
                    "__identity" => Identity, "__rowcount" => RowCount, "__error" => (long)Error, "__trancount" => (long)TranCount, "__nestlevel" => (long)NestLevel,
                    _ => (f?.Get(name) ?? throw new SqlErr(137, 15, $"Must declare the scalar variable \"@{name}\".", true)).V
                };
                Bind(st, k, v);
            }
            int nc = raw.sqlite3_column_count(st);
            r.Names = new string[nc]; r.Decl = new string[nc]; r.Origin = new string[nc];
            for (int c = 0; c < nc; c++)
            {
                r.Names[c] = raw.sqlite3_column_name(st, c).utf8_to_string(); r.Decl[c] = raw.sqlite3_column_decltype(st, c).utf8_to_string();
                var tbl = raw.sqlite3_column_table_name(st, c).utf8_to_string();
                if (tbl != null) r.Origin[c] = raw.sqlite3_column_database_name(st, c).utf8_to_string() + "." + tbl + "." + raw.sqlite3_column_origin_name(st, c).utf8_to_string();
            }
            int rc;
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var row = new object[nc];
                for (int c = 0; c < nc; c++)
                    row[c] = raw.sqlite3_column_type(st, c) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, c), raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, c),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, c).utf8_to_string(), raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, c).ToArray(), _ => null
                    };
                r.Rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw MapErr(raw.sqlite3_errmsg(db).utf8_to_string(), target, verb);
            r.Changes = raw.sqlite3_changes(db);
        }
        return r;
    }
    static void Bind(sqlite3_stmt st, int k, object v)
    {
        switch (Conv.ToDb(v))
        {
            case null: raw.sqlite3_bind_null(st, k); break;
            case long l: raw.sqlite3_bind_int64(st, k, l); break;
            case double d: raw.sqlite3_bind_double(st, k, d); break;
            case byte[] b: raw.sqlite3_bind_blob(st, k, b); break;
            case var o: raw.sqlite3_bind_text(st, k, Conv.ToStr(o)); break;
        }
    }

    /// <summary>SQLite's error text as the SQL Server error the client expects.</summary>
    SqlErr MapErr(string m, List<string> target, string verb)
    {
        if (SqlErr.Last != null && m == SqlErr.Last.Message) return SqlErr.Last;
        Match x; verb ??= "INSERT";
        string Obj(string table) => (target != null && target.Count > 1 ? target[target.Count - 2] ?? "dbo" : "dbo") + "." + table;
        if ((x = Regex.Match(m, @"^UNIQUE constraint failed: (.*)$")).Success)
        {
            var parts = x.Groups[1].Value.Split(", ").Select(p => p.Split('.')).ToList(); var table = parts[0][0];
            var def = Cat.Table(target != null && target.Count > 1 ? target[target.Count - 2] : null, table);
            var con = def?.Cons.FirstOrDefault(c => (c.Kind == "PK" || c.Kind == "UQ") && c.Cols.Select(z => z.ToLowerInvariant()).OrderBy(z => z).SequenceEqual(parts.Select(p => p[1].ToLowerInvariant()).OrderBy(z => z)));
            var ident = def?.Cols.FirstOrDefault(c => c.Identity);
            if (con != null || ident != null && parts.Count == 1 && ident.Name.Eq(parts[0][1]))
                return new SqlErr(2627, 14, $"Violation of {(con?.Kind == "UQ" ? "UNIQUE KEY" : "PRIMARY KEY")} constraint '{con?.Name ?? "PK__" + table}'. Cannot insert duplicate key in object '{Obj(table)}'.");
            var ix = Cat.Objs.FirstOrDefault(o => o.Type == "IX" && o.Table?.Eq(table) == true);
            return new SqlErr(2601, 14, $"Cannot insert duplicate key row in object '{Obj(table)}' with unique index '{ix?.Name ?? "?"}'.");
        }
        if ((x = Regex.Match(m, @"^NOT NULL constraint failed: ([^.]+)\.(.*)$")).Success)
            return new SqlErr(515, 16, $"Cannot insert the value NULL into column '{x.Groups[2]}', table '{Db}.{Obj(x.Groups[1].Value)}'; column does not allow nulls. {verb} fails.");
        if (m.StartsWith("CHECK constraint failed: length(")) return new SqlErr(8152, 16, "String or binary data would be truncated.");
        if ((x = Regex.Match(m, @"^CHECK constraint failed: (.*)$")).Success)
            return new SqlErr(547, 16, $"The {verb} statement conflicted with the CHECK constraint \"{x.Groups[1]}\". The conflict occurred in database \"{Db}\", table \"{Obj(target?.Last() ?? "")}\".");
        if ((x = Regex.Match(m, @"^no such table: (.*)$")).Success) return new SqlErr(208, 16, $"Invalid object name '{x.Groups[1].Value.Replace("main.", "")}'.", true);
        if ((x = Regex.Match(m, @"^(no such column: |table \S+ has no column named )(.*)$")).Success) return new SqlErr(207, 16, $"Invalid column name '{x.Groups[2].Value.Split('.').Last()}'.", true);
        if (m.Contains("values were supplied") || m.Contains(" values for ")) return new SqlErr(213, 16, "Column name or number of supplied values does not match table definition.", true);
        if ((x = Regex.Match(m, @"^no such function: (.*)$")).Success) return new SqlErr(195, 15, $"'{x.Groups[1]}' is not a recognized built-in function name.", true);
        if ((x = Regex.Match(m, @"^ambiguous column name: (.*)$")).Success) return new SqlErr(209, 16, $"Ambiguous column name '{x.Groups[1].Value.Split('.').Last()}'.", true);
        if ((x = Regex.Match(m, @"^(table|view) (.*) already exists$")).Success) return new SqlErr(2714, 16, $"There is already an object named '{x.Groups[2].Value.Trim('"', '[', ']')}' in the database.");
        if ((x = Regex.Match(m, @"^index (.*) already exists$")).Success) return new SqlErr(1913, 16, $"The operation failed because an index or statistics with name '{x.Groups[1].Value.Trim('"', '[', ']').Split('.').Last()}' already exists.");
        if ((x = Regex.Match(m, "^near \"(.*)\": syntax error$")).Success) return new SqlErr(102, 15, $"Incorrect syntax near '{x.Groups[1]}'.", true);
        if (m.Contains("database is locked")) return new SqlErr(1222, 16, "Lock request time out period exceeded.");
        // Any SQLite message not matched above reaches the client as error 50000 with SQLite's own
        // text, where SQL Server would raise its own numbered error.
        return new SqlErr(50000, 16, m);
    }

    // ---- messages ----
    public void Info(int num, string text, Frame f = null, int line = 1) => Out.Msg(false, num, 1, 0, text, Server.Name, f?.Proc ?? "", line);
    void Report(SqlErr e, Frame f, int line)
    {
        Error = e.Num;
        Out.Msg(e.Class > 10, e.Num, e.State, e.Class, e.Message, Server.Name, f?.Proc ?? "", line);
        if (e.Class > 10) Out.Done(f?.InProc == true ? (byte)0xFF : (byte)0xFD, TdsOut.Error, 0, 0);
        if (e.Num == 2627 || e.Num == 2601 || e.Num == 515 || e.Num == 547 || e.Num == 8152) Info(3621, "The statement has been terminated.", f, line);
    }
    void Done(Frame f, ushort cmd, long count, bool counted = true) => Out.Done(f.InProc ? (byte)0xFF : (byte)0xFD, (ushort)(counted && !NoCount ? TdsOut.Count : 0), cmd, count);

    // ---- batches ----
    /// <summary>Runs a SQL batch (the text of a SQLBatch request, EXEC('...') or sp_executesql).</summary>
    public void Batch(string text, Frame f)
    {
        Sync();
        List<Tok> toks; List<Stmt> list;
        try { toks = Lexer.Lex(text); list = new Parser(toks).Batch(); }
        catch (SqlErr e) { if (TryDepth > 0) throw; Report(e, f, 1); return; }
        try { Run(list, f, toks); }
        catch (Abort) { }
    }

    public Flow Run(List<Stmt> list, Frame f, List<Tok> t)
    {
        foreach (var s in list)
        {
            if (Killed) throw new Abort();
            var r = Exec(s, f, t);
            if (r != Flow.Next) return r;
        }
        return Flow.Next;
    }

    Flow Exec(Stmt s, Frame f, List<Tok> t)
    {
        try { return Exec1(s, f, t); }
        catch (Exception ex) when (ex is not Abort && ex is not SqlErr || ex is SqlErr && TryDepth == 0)
        {
            var e = ex as SqlErr ?? new SqlErr(102, 15, $"Incorrect syntax near '{t[s.A]}': this server could not run the statement ({ex.GetType().Name}: {ex.Message}).", true);
            if (TryDepth > 0) throw e;
            Report(e, f, s.Line);
            if (e.Abort) throw new Abort();
            return Flow.Next;
        }
    }

    Flow Exec1(Stmt s, Frame f, List<Tok> t)
    {
        var tr = new Tr(this, f, t); int a = s.A, b = s.B;
        switch (s.K)
        {
            case "BLOCK": return Run(s.Body, f, t);
            case "IF": return Bool(tr, a, b, f) ? Exec(s.Then, f, t) : s.Else != null ? Exec(s.Else, f, t) : Flow.Next;
            case "WHILE":
                while (Bool(new Tr(this, f, t), a, b, f))
                {
                    var r = Exec(s.Then, f, t);
                    if (r == Flow.Break) break; if (r == Flow.Return) return r;
                }
                return Flow.Next;
            case "TRY":
                TryDepth++;
                try { var r = Run(s.Body, f, t); TryDepth--; return r; }
                catch (SqlErr e) { TryDepth--; Caught = e; Error = e.Num; return Run(s.Catch, f, t); }
                catch { TryDepth--; throw; }
            // These statements are accepted and do nothing here, unlike SQL Server, where WAITFOR
            // delays the batch, GRANT, REVOKE and DENY change permissions, and CHECKPOINT writes
            // dirty pages.
            case "LABEL": case "GRANT": case "REVOKE": case "DENY": case "CHECKPOINT": case "DBCC": case "WAITFOR": return Flow.Next;
            case "BREAK": return Flow.Break;
            case "CONTINUE": return Flow.Continue;
            case "RETURN":
                if (a + 1 < b) f.Return = (int)Conv.ToLong(Scalar(tr, a + 1, b, f));
                return Flow.Return;
            case "SELECT": case "WITH": Select(tr, a, b, f); break;
            case "INSERT": case "UPDATE": case "DELETE": Dml(tr, s.K, a, b, f); break;
            case "DECLARE": Declare(tr, a, b, f); break;
            case "SET": Set(tr, a, b, f); break;
            case "PRINT": Out.Msg(false, 0, 1, 0, Conv.ToStr(Scalar(tr, a + 1, b, f)) ?? "", Server.Name, f.Proc ?? "", s.Line); break;
            case "EXEC": ExecStmt(tr, a, b, f); break;
            case "USE": Use(t[a + 1].S); break;
            case "BEGIN": case "COMMIT": case "ROLLBACK": case "SAVE":
                Tran(s.K == "BEGIN" ? 5 : s.K == "COMMIT" ? 7 : s.K == "ROLLBACK" ? 8 : 9, a + 1 < b && t[a + 1].Is("TRAN", "TRANSACTION", "WORK") ? (a + 2 < b ? t[a + 2].S : null) : null); break;
            case "RAISERROR": case "THROW": Raise(tr, a, b, f, s.Line); break;
            case "CREATE": case "ALTER": case "DROP": case "TRUNCATE": case "BACKUP": case "RESTORE": Ddl(tr, a, b, f); break;
            default: throw new SqlErr(156, 15, $"Incorrect syntax near the keyword '{t[a].S}': {s.K} is not supported by this server.", true);
        }
        return Flow.Next;
    }

    bool Bool(Tr tr, int a, int b, Frame f) => Conv.ToLong(Run("SELECT CASE WHEN (" + tr.X(a, b) + ") THEN 1 ELSE 0 END", tr, f).Rows[0][0]) == 1;
    public object Scalar(Tr tr, int a, int b, Frame f) => Run("SELECT " + tr.X(a, b), tr, f).Rows[0][0];

    // ---- statements ----
    void Select(Tr tr, int a, int b, Frame f)
    {
        var sql = tr.Query(a, b, true);
        var r = Run(sql, tr, f, null, "SELECT");
        if (tr.Assign.Count > 0)
        {
            if (r.Rows.Count > 0)
                for (int c = 0; c < tr.Assign.Count; c++)
                {
                    var v = f.Get(tr.Assign[c]) ?? throw new SqlErr(137, 15, $"Must declare the scalar variable \"@{tr.Assign[c]}\".", true);
                    v.V = Conv.Coerce(r.Rows.Last()[c], v.T);
                }
            RowCount = r.Rows.Count; Error = 0; return;
        }
        var cols = Describe(r, tr.Hints, tr.Named);
        if (tr.Into != null)
        {
            var def = new TableDef { Cols = cols.Select(c => new ColDef { Name = c.Name, Type = c.T.ToString() }).ToList() };
            bool temp = tr.Into.StartsWith("[#");
            Exec(def.Sql(temp ? "TEMP " : "", tr.Into));
            var ins = $"INSERT INTO {tr.Into} VALUES ({string.Join(",", cols.Select((c, i) => "@p" + i))})";
            var fr = new Frame();
            foreach (var row in r.Rows) { for (int i = 0; i < cols.Count; i++) fr.Vars["p" + i] = new Var { V = row[i] }; Run(ins, null, fr); }
            Server.Changed(); RowCount = r.Rows.Count; Error = 0; Done(f, 0xC1, r.Rows.Count); return;
        }
        Out.Result(cols, FmtOnly ? new List<object[]>() : r.Rows, Browse ? KeyInfo(r, cols) : null);
        RowCount = r.Rows.Count; Error = 0;
        Done(f, 0xC1, r.Rows.Count);
    }

    /// <summary>Base tables and key columns of a result (SET NO_BROWSETABLE ON, CommandBehavior.KeyInfo): TABNAME and COLINFO tokens.</summary>
    byte[] KeyInfo(Result r, List<Col> cols)
    {
        var tables = r.Origin.Where(o => o != null).Select(o => o.Substring(0, o.LastIndexOf('.'))).Distinct().ToList();
        var tab = new MemoryStream(); var w = new BinaryWriter(tab);
        void Str(BinaryWriter b, string s, bool wide) { if (wide) b.Write((ushort)s.Length); else b.Write((byte)s.Length); b.Write(System.Text.Encoding.Unicode.GetBytes(s)); }
        foreach (var t in tables) { w.Write((byte)2); foreach (var p in t.Split('.')) Str(w, p, true); }
        var info = new MemoryStream(); var iw = new BinaryWriter(info);
        for (int c = 0; c < cols.Count; c++)
        {
            var o = r.Origin[c]?.Split('.'); iw.Write((byte)(c + 1)); iw.Write((byte)(o == null ? 0 : tables.IndexOf(o[0] + "." + o[1]) + 1));
            if (o == null) { iw.Write((byte)0x04); continue; }
            var d = Cat.Table(o[0], o[1]); bool ident = d?.Col(o[2])?.Identity == true;
            if (ident) cols[c].Flags |= 0x10;
            bool key = d?.Cons.Any(k => k.Kind == "PK" && k.Cols.Contains(o[2], Ext.CI)) == true || ident && d.Cons.All(k => k.Kind != "PK");
            iw.Write((byte)(0x20 | (key ? 0x08 : 0))); Str(iw, o[2], false);
        }
        w.Flush(); iw.Flush();
        return new byte[] { 0xA4, (byte)tab.Length, (byte)(tab.Length >> 8) }.Concat(tab.ToArray()).Concat(new byte[] { 0xA5, (byte)info.Length, (byte)(info.Length >> 8) }).Concat(info.ToArray()).ToArray();
    }

    /// <summary>Result column types: the declared type of a table column, else what the text says, else what the values are.</summary>
    public static List<Col> Describe(Result r, List<SqlT> hints, List<bool> named = null)
    {
        var cols = new List<Col>();
        for (int c = 0; c < r.Names.Length; c++)
        {
            SqlT t = null;
            if (!string.IsNullOrEmpty(r.Decl[c])) try { t = SqlT.Parse(r.Decl[c]); } catch (SqlErr) { }
            t ??= hints != null && hints.Count == r.Names.Length ? hints[c] : null;
            t ??= SqlT.Infer(r.Rows, c);
            if ((t.Tds == 0xE7 || t.Tds == 0xA7 || t.Tds == 0xA5) && !t.Max)
            {
                int len = r.Rows.Select(x => x[c] is byte[] bb ? bb.Length : Conv.ToStr(x[c])?.Length ?? 0).DefaultIfEmpty(0).Max();
                if (len > t.Len) t = SqlT.Parse((t.Tds == 0xE7 ? "nvarchar" : t.Tds == 0xA7 ? "varchar" : "varbinary") + (len > (t.Tds == 0xE7 ? 4000 : 8000) ? "(max)" : t.Tds == 0xE7 ? "(4000)" : "(8000)"));
            }
            cols.Add(new Col(named != null && named.Count == r.Names.Length && !named[c] ? "" : r.Names[c], t));
        }
        return cols;
    }

    void Dml(Tr tr, string kind, int a, int b, Frame f)
    {
        var sql = kind == "INSERT" ? tr.Insert(a, b) : kind == "UPDATE" ? tr.Update(a, b) : tr.Delete(a, b);
        if (FmtOnly) return;
        var def = Cat.Target(tr.Target);
        var ident = def?.Cols.FirstOrDefault(c => c.Identity);
        if (kind == "INSERT" && ident != null && tr.Cols != null && tr.Cols.Contains(ident.Name, Ext.CI)
            && !Ext.Eq(IdentityInsert, def.Schema + "." + def.Name))
            throw new SqlErr(544, 16, $"Cannot insert explicit value for identity column in table '{def.Name}' when IDENTITY_INSERT is set to OFF.");
        var r = Run(sql, tr, f, tr.Target, kind);
        if (kind == "INSERT" && ident != null && r.Changes > 0) Identity = raw.sqlite3_last_insert_rowid(Conn.Handle);
        RowCount = r.Changes; Error = 0;
        Done(f, kind == "INSERT" ? (ushort)0xC3 : kind == "DELETE" ? (ushort)0xC4 : (ushort)0xC5, r.Changes);
    }

    void Declare(Tr tr, int a, int b, Frame f)
    {
        var t = tr.t;
        foreach (var (p, q) in tr.Split(a + 1, b))
        {
            if (t[p].K != K.Var) throw tr.Syntax(p);
            var name = t[p].S.Substring(1).ToLowerInvariant(); int k = p + 1;
            if (k < q && t[k].Is("AS")) k++;
            // Cursor variables raise an error here, unlike SQL Server, which supports DECLARE
            // @name CURSOR.
            if (t[k].Is("CURSOR")) throw new SqlErr(50000, 16, "Cursors are not supported by this server.");
            if (t[k].Is("TABLE"))
            {
                var def = Ddl_Parse(tr, k + 1, true, "@" + name);
                Exec($"DROP TABLE IF EXISTS temp.[@{name}]"); Exec(def.Sql("TEMP ", "[@" + name + "]")); TableVars.Add(name); continue;
            }
            int eq = tr.FindTop(k, q, "=");
            f.Set(name, SqlT.Parse(tr.TypeText(k, eq)), eq < q ? Scalar(tr, eq + 1, q, f) : null);
        }
    }

    void Set(Tr tr, int a, int b, Frame f)
    {
        var t = tr.t;
        if (t[a + 1].K == K.Var)
        {
            var v = f.Get(t[a + 1].S) ?? throw new SqlErr(137, 15, $"Must declare the scalar variable \"{t[a + 1].S}\".", true);
            var op = t[a + 2].S;
            object val = Scalar(tr, a + 3, b, f);
            if (op != "=")
            {
                var cur = v.V;
                val = op switch
                {
                    "+=" => Funcs.Add(cur, val, 1), "-=" => Funcs.Add(cur, val, -1),
                    _ => Run($"SELECT @__a {op.TrimEnd('=')} @__b", null, new Frame { Vars = { ["__a"] = new Var { V = cur }, ["__b"] = new Var { V = val } } }).Rows[0][0]
                };
            }
            v.V = Conv.Coerce(val, v.T); return;
        }
        // SET options other than NOCOUNT, NO_BROWSETABLE, FMTONLY and IDENTITY_INSERT fall through
        // with no effect, unlike SQL Server, which applies settings such as XACT_ABORT or
        // ANSI_NULLS.
        string opt = t[a + 1].U, on = t[b - 1].U;
        if (opt == "NOCOUNT") NoCount = on == "ON";
        else if (opt == "NO_BROWSETABLE") Browse = on == "ON";
        else if (opt == "FMTONLY") FmtOnly = on == "ON";
        else if (opt == "IDENTITY_INSERT")
        {
            int k = a + 2; var def = Cat.Target(tr.ParseName(ref k)) ?? throw new SqlErr(208, 16, $"Invalid object name '{t[a + 2].S}'.", true);
            IdentityInsert = on == "ON" ? def.Schema + "." + def.Name : null;
        }
    }

    void Raise(Tr tr, int a, int b, Frame f, int line)
    {
        var args = tr.Split(a + 1 < b && tr.t[a + 1].O("(") ? a + 2 : a + 1, a + 1 < b && tr.t[a + 1].O("(") ? tr.Match(a + 1) : b);
        // With no arguments, both THROW and RAISERROR rethrow the last caught error; in SQL Server
        // only THROW can rethrow, and RAISERROR without arguments is a syntax error.
        if (args.Count == 0) { if (Caught != null) throw Caught; throw new SqlErr(10704, 16, "To rethrow an error, a THROW statement must be used inside a CATCH block."); }
        var vals = args.Select(x => Scalar(tr, x.a, x.b, f)).ToList();
        if (tr.t[a].Is("THROW")) throw new SqlErr((int)Conv.ToLong(vals[0]), 16, Conv.ToStr(vals[1])) { State = (int)Conv.ToLong(vals[2]) };
        string msg = Conv.ToStr(vals[0]); int n = 3;
        // Only the argument is substituted, so flags, width and precision in a specifier are
        // ignored, whereas SQL Server pads and truncates by them; for example,
        // RAISERROR('n=%5d',10,1,42) prints n=42 here, not n=   42.
        msg = Regex.Replace(msg, @"%[-+ 0#]*\d*(\.\d+)?(l|h)?[dsiuxXo]", m => n < vals.Count ? Conv.ToStr(vals[n++]) : "(null)");
        // The first argument is always used as message text under number 50000, unlike SQL Server,
        // where an integer first argument looks up that message number in sys.messages.
        var e = new SqlErr(50000, (int)Conv.ToLong(vals[1]), msg) { State = vals.Count > 2 ? (int)Conv.ToLong(vals[2]) : 1 };
        if (e.Class <= 10) Out.Msg(false, 50000, e.State, e.Class, msg, Server.Name, f.Proc ?? "", line);
        else throw e;
    }

    /// <summary>BEGIN/COMMIT/ROLLBACK/SAVE TRANSACTION, from T-SQL or from a transaction manager request.</summary>
    public void Tran(int req, string name)
    {
        byte[] Id() => BitConverter.GetBytes(tranId);
        switch (req)
        {
            case 5:
                if (TranCount++ == 0) { Exec("BEGIN"); tranId = Spid * 1000000L + Environment.TickCount % 1000000; Out.EnvB(8, Id(), new byte[0]); }
                break;
            case 7:
                if (TranCount == 0) throw new SqlErr(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--TranCount == 0) { Exec("COMMIT"); Out.EnvB(9, new byte[0], Id()); }
                break;
            case 8:
                if (TranCount == 0) throw new SqlErr(3903, 16, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (name != null && !name.StartsWith("@") && Rows("SELECT 1").Count > 0 && saves.Contains(name.ToLowerInvariant())) { Exec($"ROLLBACK TO {Tr.B(name)}"); break; }
                Exec("ROLLBACK"); TranCount = 0; saves.Clear(); Out.EnvB(10, new byte[0], Id());
                break;
            case 9:
                if (TranCount == 0) throw new SqlErr(628, 16, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                Exec($"SAVEPOINT {Tr.B(name)}"); saves.Add(name.ToLowerInvariant()); break;
        }
    }
    readonly HashSet<string> saves = new();
}
