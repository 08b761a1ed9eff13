// Stands in for SQL Server: rewrites T-SQL queries and DML as SQLite SQL (names, functions, operators, TOP, UPDATE/DELETE ... FROM).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServer;

/// <summary>Translates a range of T-SQL tokens. Collects the variables it reads, the system views it needs,
/// and for a SELECT its assignments, INTO target and column types known from the text.</summary>
class Tr
{
    readonly Session S; readonly Frame F; public readonly List<Tok> t;
    public readonly HashSet<string> Vars = new(), Sys = new HashSet<string>();
    public List<string> Assign = new(), Target, Cols;
    public List<SqlT> Hints; public List<bool> Named; public string Into;
    public Tr(Session s, Frame f, List<Tok> toks) { S = s; F = f; t = toks; }

    static readonly HashSet<string> Kw = new(Ext.CI) {
        "ADD", "ALL", "ALTER", "AND", "ANY", "AS", "ASC", "BETWEEN", "BY", "CASE", "CHECK", "COLLATE", "CONSTRAINT", "CREATE", "CROSS", "DEFAULT", "DELETE", "DESC", "DISTINCT",
        "DROP", "ELSE", "END", "ESCAPE", "EXCEPT", "EXISTS", "FOR", "FOREIGN", "FROM", "FULL", "GROUP", "HAVING", "IN", "INNER", "INSERT", "INTERSECT", "INTO", "IS", "JOIN",
        "KEY", "LEFT", "LIKE", "NOT", "ON", "OR", "ORDER", "OUTER", "OVER", "PARTITION", "PRIMARY", "REFERENCES", "RIGHT", "SELECT", "SET", "SOME", "TABLE", "THEN", "TOP",
        "UNION", "UNIQUE", "UPDATE", "VALUES", "WHEN", "WHERE", "WITH", "APPLY", "OPTION", "OUTPUT", "UNBOUNDED", "PRECEDING", "FOLLOWING", "NULL" };
    static readonly Dictionary<string, string> Map = new Dictionary<string, string> {
        ["isnull"] = "ifnull", ["len"] = "tsql_len", ["datalength"] = "tsql_datalength", ["newid"] = "tsql_newid", ["newsequentialid"] = "tsql_newid", ["charindex"] = "tsql_charindex",
        ["substring"] = "substr", ["left"] = "tsql_left", ["right"] = "tsql_right", ["concat"] = "tsql_concat",
        ["isnumeric"] = "tsql_isnumeric", ["count_big"] = "count", ["ceiling"] = "ceil", ["log"] = "ln",
        ["ascii"] = "unicode", ["nchar"] = "char", ["getdate"] = "tsql_getdate(0", ["sysdatetime"] = "tsql_getdate(0", ["current_timestamp"] = "tsql_getdate(0",
        ["getutcdate"] = "tsql_getdate(1", ["sysutcdatetime"] = "tsql_getdate(1" };
    static readonly HashSet<string> Compat = new(Ext.CI) { "sysobjects", "sysdatabases", "syscolumns", "sysindexes", "sysusers" };

    public bool IsKw(Tok k) => k.K == K.Id && Kw.Contains(k.S);
    public int Match(int k) => Parser.Match(t, k);
    public static string Q(string s) => "'" + s.Replace("'", "''") + "'";
    public static string B(string n) => n.Contains(']') ? "\"" + n.Replace("\"", "\"\"") + "\"" : "[" + n + "]";
    public SqlErr Syntax(int k) => Parser.Syntax(t, k);

    int CaseEnd(int k)
    {
        for (int d = 0; k < t.Count; k++) { if (t[k].Is("CASE")) d++; else if (t[k].Is("END") && --d == 0) return k; }
        throw Syntax(k);
    }
    /// <summary>Index of the first token in [a,b) at nesting depth 0 that is one of the words (or b).</summary>
    public int FindTop(int a, int b, params string[] words)
    {
        for (int k = a, d = 0; k < b; k++)
        {
            var w = t[k];
            if (w.O("(") || w.Is("CASE")) d++; else if (w.O(")") || w.Is("END") && d > 0) d--;
            else if (d == 0 && (words.Length == 1 && words[0].Length == 1 ? w.O(words[0]) : w.Is(words))) return k;
        }
        return b;
    }
    public List<(int a, int b)> Split(int a, int b)
    {
        var r = new List<(int, int)>(); if (a >= b) return r;
        for (int s = a; ;) { int c = FindTop(s, b, ","); r.Add((s, c)); if (c >= b) break; s = c + 1; }
        return r;
    }
    public string TypeText(int a, int b)
    {
        var sb = new StringBuilder();
        for (int k = a; k < b; k++) { if (k > a && t[k].Name && t[k - 1].Name) sb.Append(' '); sb.Append(t[k].S); }
        return sb.ToString();
    }
    public string Raw(int a, int b) => string.Join(" ", t.Skip(a).Take(b - a).Select(k => k.K == K.Str ? Q(k.S) : k.K == K.QId ? B(k.S) : k.K == K.Bin ? "X'" + k.S + "'" : k.S));

    static readonly string[] Cmp = { "=", "<", ">", "<=", ">=", "<>", "!=", "!<", "!>", ",", ";" };
    bool Boundary(int k) => t[k].K == K.Op ? Cmp.Contains(t[k].S) : IsKw(t[k]) && !t[k].Is("CASE") && !t[k].Is("NULL") && !(t[k].Is("LEFT", "RIGHT") && k + 1 < t.Count && t[k + 1].O("("));
    int Next(int k)
    {
        var w = t[k];
        if (w.O("(")) return Match(k) + 1;
        if (w.Is("CASE")) return CaseEnd(k) + 1;
        if (w.Name && k + 1 < t.Count && t[k + 1].O("(")) return Match(k + 1) + 1;
        if (w.Name) { k++; while (k + 1 < t.Count && t[k].O(".") && (t[k + 1].Name || t[k + 1].O("*") || t[k + 1].O("."))) k += t[k + 1].O(".") ? 1 : 2; return k; }
        return k + 1;
    }
    static bool OperandEnd(Tok w) => w.K != K.Op || w.O(")");

    /// <summary>Translates any expression or clause text.</summary>
    public string X(int a, int b)
    {
        var sb = new StringBuilder();
        for (int i = a; i < b;)
        {
            if (Boundary(i)) { i = Unit(i, b, sb); continue; }
            int s = i; while (i < b && !Boundary(i)) i = Math.Min(Next(i), b);
            sb.Append(' ').Append(Term(s, i, "+-"));
        }
        return sb.ToString().TrimStart();
    }

    /// <summary>An operand chain: "+" and "-", then "/" and "%", go through functions with T-SQL's meaning
    /// (text concatenation, date arithmetic, divide-by-zero error).</summary>
    string Term(int a, int b, string ops)
    {
        var at = new List<int>(); bool prev = false;
        for (int i = a; i < b;)
        {
            if (prev && t[i].K == K.Op && t[i].S.Length == 1 && ops.Contains(t[i].S)) { at.Add(i); prev = false; i++; continue; }
            int nx = Math.Min(Next(i), b); prev = OperandEnd(t[nx - 1]); i = nx;
        }
        if (ops == "+-" && at.Count == 0) return Term(a, b, "*/%");
        if (ops != "+-" && at.All(o => t[o].O("*")))
        {
            var sb = new StringBuilder();
            for (int k = a; k < b;) k = Unit(k, b, sb);
            return sb.ToString().TrimStart();
        }
        string acc = Term(a, at[0], ops);
        for (int o = 0; o < at.Count; o++)
        {
            string op = t[at[o]].S, r = Term(at[o] + 1, o + 1 < at.Count ? at[o + 1] : b, ops);
            acc = op == "*" ? $"({acc}) * ({r})" : op == "/" || op == "%" ? $"tsql_div({acc}, {r}, {(op == "%" ? 1 : 0)})" : $"tsql_{(op == "+" ? "add" : "sub")}({acc}, {r})";
        }
        return acc;
    }

    int Unit(int i, int b, StringBuilder sb)
    {
        var k = t[i]; string o;
        switch (k.K)
        {
            case K.Op:
                if (k.O("("))
                {
                    int j = Match(i);
                    if (j == i + 1 && i > 0 && t[i - 1].Is("IN")) throw Syntax(j); // SQL Server has no empty IN list
                    sb.Append(" (").Append(i + 1 < j && t[i + 1].Is("SELECT", "WITH") ? Query(i + 1, j) : X(i + 1, j)).Append(')');
                    return j + 1;
                }
                o = k.S == "!<" ? ">=" : k.S == "!>" ? "<=" : k.S; break;
            case K.Str: o = Q(k.S); break;
            case K.Num: o = k.S; break;
            case K.Bin: o = "X'" + (k.S.Length % 2 == 1 ? "0" : "") + k.S + "'"; break;
            case K.Var: o = VarRef(k.S); break;
            case K.SVar: o = SysVar(k.S); break;
            default:
                if (k.Is("CASE")) { int j = CaseEnd(i); sb.Append(" CASE ").Append(X(i + 1, j)).Append(" END"); return j + 1; }
                if (k.K == K.Id && i + 1 < t.Count && t[i + 1].O("(") && (!IsKw(k) || k.Is("LEFT", "RIGHT"))) return Func(i, sb);
                if (IsKw(k))
                {
                    if (k.Is("WITH", "OPTION") && i + 1 < b && t[i + 1].O("(")) return Match(i + 1) + 1;
                    if (k.Is("COLLATE")) { sb.Append(" COLLATE ").Append(Coll(t[i + 1].S)); return i + 2; }
                    o = k.U; break;
                }
                var parts = new List<string> { k.S }; bool quoted = k.K == K.QId; int n = i + 1;
                while (n < t.Count && t[n].O("."))
                {
                    n++;
                    if (n < t.Count && (t[n].Name || t[n].O("*"))) parts.Add(t[n++].S); else parts.Add(null);
                }
                sb.Append(' ').Append(Name(parts, quoted));
                return n;
        }
        sb.Append(' ').Append(o); return i + 1;
    }
    public static string Coll(string c) => c.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 || c.IndexOf("_BIN", StringComparison.OrdinalIgnoreCase) >= 0 ? "BINARY" : "CI";

    string VarRef(string name)
    {
        var v = name.Substring(1).ToLowerInvariant();
        if (S.TableVars.Contains(v)) return "[@" + v + "]";
        Vars.Add(v); return "@" + v;
    }
    string SysVar(string name)
    {
        switch (name.ToLowerInvariant())
        {
            case "@@identity": Vars.Add("__identity"); return "@__identity";
            case "@@rowcount": Vars.Add("__rowcount"); return "@__rowcount";
            case "@@error": Vars.Add("__error"); return "@__error";
            case "@@trancount": Vars.Add("__trancount"); return "@__trancount";
            case "@@nestlevel": Vars.Add("__nestlevel"); return "@__nestlevel";
            // @@FETCH_STATUS is always -1 in this stub, as if no row had been fetched, while SQL
            // Server reports the outcome of the last FETCH, 0 when it succeeded.
            case "@@fetch_status": return "-1";
            case "@@spid": return S.Spid.ToString();
            case "@@servername": return Q(Server.Name);
            // The version text here is a fixed string, whereas SQL Server's @@VERSION describes
            // the edition and build actually running.
            case "@@version": return "'Microsoft SQL Server 2019 (RTM) - 15.0.2000.5 (X64) Express Edition (64-bit) (SQLite stand-in)'";
            case "@@language": return "'us_english'";
            // @@DATEFIRST is fixed at 7 in this stub even after SET DATEFIRST or SET LANGUAGE,
            // which change it in SQL Server.
            case "@@datefirst": return "7";
            // Any other @@ name becomes 0 here, where SQL Server raises an error for a global
            // variable it does not know.
            default: return "0";
        }
    }

    /// <summary>A dotted name: schema-qualified tables map to attached SQLite schemas, sys/INFORMATION_SCHEMA views to
    /// temporary tables, names in another database to that database's attached files.</summary>
    public string Name(List<string> p, bool quoted)
    {
        if (p.Count == 1)
        {
            if (!quoted && p[0].Eq("current_timestamp")) return "tsql_getdate(0)";
            if (Compat.Contains(p[0])) return SysName("sys." + p[0]);
            return B(p[0]);
        }
        if (p.Count >= 3 && p[0] != null && !S.IsSchema(p[0]))
        {
            if (p[0].Eq("tempdb")) return B(p.Last());
            var db = S.Srv.FindDb(p[0]);
            if (db != null)
            {
                var rest = p.Skip(1).ToList(); rest[0] ??= "dbo";
                if (db.Eq(S.Db) || IsSysSchema(rest[0]) || rest.Count == 2 && Compat.Contains(rest[1])) p = rest;
                else return string.Join(".", new[] { B(S.Foreign(db, rest[0])) }.Concat(rest.Skip(1).Select(x => x == "*" ? x : B(x))));
            }
        }
        p[0] ??= "dbo";
        if (IsSysSchema(p[0]) || p[0].Eq("dbo") && Compat.Contains(p[1]))
            return string.Join(".", new[] { SysName((IsSysSchema(p[0]) ? p[0] : "sys") + "." + p[1]) }.Concat(p.Skip(2).Select(x => x == "*" ? x : B(x))));
        return string.Join(".", p.Select(x => x == "*" ? x : B(x ?? "dbo")));
    }
    static bool IsSysSchema(string s) => s.Eq("sys") || s.Eq("information_schema");
    string SysName(string n) { n = n.ToLowerInvariant(); Sys.Add(n); return B(n); }

    /// <summary>Reads a dotted name at k (table, procedure) and returns its parts.</summary>
    public List<string> ParseName(ref int k)
    {
        if (t[k].K == K.Var) return new List<string> { t[k++].S };
        if (!t[k].Name) throw Syntax(k);
        var p = new List<string> { t[k++].S };
        while (k < t.Count && t[k].O(".")) { k++; if (k < t.Count && t[k].Name) p.Add(t[k++].S); else p.Add(null); }
        return p;
    }
    /// <summary>The SQLite form of a table name (table variables and temporary tables included).</summary>
    public string TableRef(List<string> p) => p[0].StartsWith("@") ? VarRef(p[0]) : Name(new List<string>(p), false);

    int Func(int i, StringBuilder sb)
    {
        string n = t[i].S.ToLowerInvariant(); int j = Match(i + 1); var args = Split(i + 2, j);
        string A(int k) => X(args[k].a, args[k].b);
        string o;
        switch (n)
        {
            case "cast":
                int asI = FindTop(i + 2, j, "AS");
                o = $"tsql_cast({X(i + 2, asI)}, {Q(TypeText(asI + 1, j))})"; break;
            case "convert":
                o = $"tsql_convert({Q(TypeText(args[0].a, args[0].b))}, {A(1)}, {(args.Count > 2 ? A(2) : "NULL")})"; break;
            case "dateadd": case "datediff": case "datepart":
                o = $"tsql_{n}({Q(t[args[0].a].S)}, {string.Join(", ", args.Skip(1).Select(r => X(r.a, r.b)))})"; break;
            case "year": case "month": case "day": o = $"tsql_datepart('{n}', {A(0)})"; break;
            case "scope_identity": Vars.Add("__identity"); o = "@__identity"; break;
            default:
                o = Map.TryGetValue(n, out var m) && m.EndsWith("(0") || m?.EndsWith("(1") == true ? m + ")" : (m ?? t[i].S) + "(" + string.Join(", ", args.Select(r => X(r.a, r.b))) + ")"; break;
        }
        sb.Append(' ').Append(o); return j + 1;
    }

    /// <summary>A query: WITH common table expressions, UNION/EXCEPT/INTERSECT of SELECTs.</summary>
    public string Query(int a, int b, bool outer = false)
    {
        var sb = new StringBuilder(); int i = a;
        if (t[i].Is("WITH"))
        {
            sb.Append("WITH"); i++;
            while (true)
            {
                sb.Append(' ').Append(B(t[i++].S));
                if (t[i].O("(")) { int j0 = Match(i); sb.Append(" (").Append(X(i + 1, j0)).Append(')'); i = j0 + 1; }
                if (!t[i].Is("AS")) throw Syntax(i);
                int j = Match(i + 1); sb.Append(" AS (").Append(Query(i + 2, j)).Append(')'); i = j + 1;
                if (t[i].O(",")) { sb.Append(','); i++; } else break;
            }
            sb.Append(' ');
        }
        var cuts = new List<int>();
        for (int k = i; (k = FindTop(k, b, "UNION", "EXCEPT", "INTERSECT")) < b; k++) cuts.Add(k);
        if (cuts.Count == 0) return sb.Append(Select(i, b, outer, false)).ToString();
        int s = i;
        foreach (var c in cuts.Append(b))
        {
            bool par = t[s].O("(") && Match(s) == c - 1;
            sb.Append(par ? "SELECT * FROM (" + Query(s + 1, c - 1) + ")" : Select(s, c, outer && s == i, true));
            if (c < b) { sb.Append(' ').Append(t[c].U); s = c + 1; if (t[s].Is("ALL")) { sb.Append(" ALL"); s++; } sb.Append(' '); }
        }
        return sb.ToString();
    }

    string Select(int a, int b, bool outer, bool member)
    {
        if (!t[a].Is("SELECT")) throw Syntax(a);
        var sb = new StringBuilder("SELECT"); int i = a + 1; string limit = null;
        if (t[i].Is("DISTINCT", "ALL")) sb.Append(' ').Append(t[i++].U);
        if (i < b && t[i].Is("TOP"))
        {
            i++;
            if (t[i].O("(")) { int j = Match(i); limit = X(i + 1, j); i = j + 1; } else limit = X(i, ++i);
            // TOP n PERCENT drops the limit entirely in this stub, so every row comes back, while
            // SQL Server returns that percentage of the rows.
            if (i < b && t[i].Is("PERCENT")) { i++; limit = null; }
            // WITH TIES is skipped here, so rows that tie with the last one are cut off at the
            // limit, whereas SQL Server returns them as well.
            if (i < b && t[i].Is("WITH") && t[i + 1].Is("TIES")) i += 2;
        }
        int end = FindTop(i, b, "FROM", "INTO", "WHERE", "GROUP", "ORDER", "HAVING", "OPTION", "FOR");
        var items = Split(i, end);
        if (outer) { Hints = new List<SqlT>(); Named = new List<bool>(); }
        for (int n = 0; n < items.Count; n++)
        {
            var (p, q) = items[n];
            if (n > 0) sb.Append(',');
            if (outer && t[p].K == K.Var && p + 1 < q && t[p + 1].O("=")) { Assign.Add(t[p].S.Substring(1).ToLowerInvariant()); sb.Append(' ').Append(X(p + 2, q)); continue; }
            if ((t[p].Name || t[p].K == K.Str) && p + 2 < q && t[p + 1].O("=")) { sb.Append(' ').Append(X(p + 2, q)).Append(" AS ").Append(B(t[p].S)); if (outer) Hint(p + 2, q, true); continue; }
            int asI = FindTop(p, q, "AS"), core = asI < q ? asI : q - p > 1 && (t[q - 1].Name || t[q - 1].K == K.Str) && !t[q - 2].O(".") && !t[q - 2].Is("COLLATE") && !IsKw(t[q - 1]) ? q - 1 : q;
            sb.Append(' ').Append(X(p, core)).Append(core < q ? " AS " + B(t[q - 1].S) : "");
            if (outer) Hint(p, core, core < q || Next(p) == q && t[p].Name && !(q > p + 1 && t[p + 1].O("(")));
        }
        i = end;
        if (outer && i < b && t[i].Is("INTO")) { i++; Into = TableRef(ParseName(ref i)); }
        sb.Append(' ').Append(X(i, b));
        if (limit != null) { sb.Append(" LIMIT ").Append(limit); if (member) return "SELECT * FROM (" + sb + ")"; }
        return sb.ToString();
    }

    /// <summary>The type a select item has by its text (variables, CAST/CONVERT, known functions).</summary>
    void Hint(int p, int q, bool named = true)
    {
        if (Hints == null || q <= p) return;
        if (Named.Count == Hints.Count) Named.Add(named);
        SqlT h = null; var w = t[p];
        if (w.O("*") || FindTop(p, q, "*") < q && t[q - 1].O("*")) { Hints = null; Named = null; return; }
        if (q - p == 1 && w.K == K.Var) h = F?.Get(w.S.Substring(1))?.T;
        else if (q - p == 1 && w.K == K.SVar) h = w.S.ToLowerInvariant() switch { "@@identity" => SqlT.Parse("numeric(38,0)"), "@@rowcount" or "@@error" or "@@trancount" or "@@spid" or "@@nestlevel" => SqlT.Parse("int"), _ => null };
        else if (w.K == K.Id && p + 1 < q && t[p + 1].O("(") && Match(p + 1) == q - 1)
        {
            var args = Split(p + 2, q - 1);
            switch (w.S.ToLowerInvariant())
            {
                case "cast": h = SqlT.Parse(TypeText(FindTop(p + 2, q - 1, "AS") + 1, q - 1), true); break;
                case "convert": h = SqlT.Parse(TypeText(args[0].a, args[0].b), true); break;
                case "getdate": case "getutcdate": case "sysdatetime": case "dateadd": h = SqlT.Parse("datetime"); break;
                case "scope_identity": h = SqlT.Parse("numeric(38,0)"); break;
                case "count": case "len": case "charindex": case "datediff": case "datepart": case "year": case "month": case "day": case "object_id": h = SqlT.Parse("int"); break;
                case "count_big": h = SqlT.Parse("bigint"); break;
                case "newid": h = SqlT.Parse("uniqueidentifier"); break;
                case "isnull": case "coalesce": var c = Hints.Count; Hint(args[0].a, args[0].b); if (Hints == null) return; h = Hints[c]; Hints.RemoveAt(c); break;
            }
        }
        Hints.Add(h);
    }

    /// <summary>INSERT [INTO] t [(cols)] [OUTPUT ...] {VALUES ...|SELECT ...|DEFAULT VALUES}.</summary>
    public string Insert(int a, int b)
    {
        int i = a + 1; if (t[i].Is("INTO")) i++;
        Target = ParseName(ref i); var sb = new StringBuilder("INSERT INTO ").Append(TableRef(Target));
        if (t[i].O("(") && !t[i + 1].Is("SELECT", "WITH"))
        {
            int j = Match(i); Cols = Split(i + 1, j).Select(r => t[r.b - 1].S).ToList();
            sb.Append(" (").Append(X(i + 1, j)).Append(')'); i = j + 1;
        }
        if (t[i].Is("VALUES"))
        {
            var def = S.Cat.Target(Target); var cols = Cols ?? def?.Cols.Where(c => !c.Identity).Select(c => c.Name).ToList();
            sb.Append(" VALUES ").Append(string.Join(", ", Split(i + 1, b).Select(r => !t[r.a].O("(") ? X(r.a, r.b)
                : "(" + string.Join(", ", Split(r.a + 1, r.b - 1).Select((e, k) => Typed(def, cols != null && k < cols.Count ? cols[k] : null, X(e.a, e.b)))) + ")")));
        }
        else if (t[i].Is("DEFAULT")) sb.Append(" DEFAULT VALUES");
        else if (t[i].Is("SELECT", "WITH")) sb.Append(' ').Append(Query(i, b));
        else if (t[i].O("(")) sb.Append(' ').Append(Query(i + 1, Match(i)));
        else throw Syntax(i);
        return sb.ToString();
    }

    /// <summary>A value going into a column: numbers, bits, dates and uniqueidentifiers are converted as SQL Server converts them.</summary>
    static string Typed(TableDef d, string col, string e)
    {
        var c = col == null ? null : d?.Col(col);
        if (c == null || c.Identity) return e;
        var st = SqlT.Parse(c.Type);
        return st.IsDate || st.IsNum || st.Tds == 0x24 ? $"tsql_cast({e}, {Q(st.ToString())})" : e;
    }

    /// <summary>UPDATE t SET ... [FROM ...] [WHERE ...]; with FROM, the joined rows are found by rowid.</summary>
    public string Update(int a, int b)
    {
        int i = a + 1;
        // SQL Server accepts UPDATE TOP (n) and updates that many rows; this stub rejects it with
        // an error.
        if (t[i].Is("TOP")) throw new SqlErr(50000, 16, "UPDATE TOP is not supported by this server.");
        Target = ParseName(ref i);
        if (!t[i].Is("SET")) throw Syntax(i);
        int setEnd = FindTop(i + 1, b, "FROM", "WHERE", "OPTION"), from = FindTop(setEnd, b, "FROM"), where = FindTop(setEnd, b, "WHERE"), stop = FindTop(setEnd, b, "OPTION");
        var sets = Split(i + 1, setEnd).Select(r =>
        {
            int eq = FindTop(r.a, r.b, "=");
            // Assignments to variables in SET (SET @v = col, or @v = col = expr) are refused here,
            // though SQL Server accepts them in an UPDATE.
            if (eq >= r.b || t[r.a].K == K.Var) throw new SqlErr(50000, 16, "Only column = expression assignments are supported in UPDATE ... SET by this server.");
            return (col: t[eq - 1].S, e: (eq + 1, r.b));
        }).ToList();
        int whereEnd = stop, fromEnd = Math.Min(where, stop);
        string W() => where < b ? " WHERE " + X(where + 1, whereEnd) : "";
        if (from >= b || !FindRef(from + 1, fromEnd, out var real, out var alias))
            return "UPDATE " + TableRef(Target) + " SET " + string.Join(", ", sets.Select(s => B(s.col) + " = " + Typed(S.Cat.Target(Target), s.col, X(s.e.Item1, s.e.Item2))))
                + (from < b ? " FROM " + X(from + 1, fromEnd) : "") + W();
        string f = " FROM " + X(from + 1, fromEnd), cond = where < b ? "(" + X(where + 1, whereEnd) + ") AND " : "";
        return $"UPDATE {real} AS [__u] SET " + string.Join(", ", sets.Select(s => $"{B(s.col)} = (SELECT {X(s.e.Item1, s.e.Item2)}{f} WHERE {cond}{alias}.rowid = [__u].rowid)"))
            + $" WHERE [__u].rowid IN (SELECT {alias}.rowid{f}{W()})";
    }

    /// <summary>DELETE [FROM] t [FROM ...] [WHERE ...]; with a second FROM, the joined rows are found by rowid.</summary>
    public string Delete(int a, int b)
    {
        int i = a + 1;
        // DELETE TOP (n) is refused here, whereas SQL Server deletes that many rows.
        if (t[i].Is("TOP")) throw new SqlErr(50000, 16, "DELETE TOP is not supported by this server.");
        if (t[i].Is("FROM")) i++;
        Target = ParseName(ref i);
        int stop = FindTop(i, b, "OPTION");
        if (i < stop && t[i].Is("FROM"))
        {
            int where = FindTop(i, stop, "WHERE");
            if (!FindRef(i + 1, where, out var real, out var alias)) throw new SqlErr(4104, 16, $"The multi-part identifier \"{string.Join(".", Target)}\" could not be bound.");
            return $"DELETE FROM {real} WHERE rowid IN (SELECT {alias}.rowid FROM {X(i + 1, where)}{(where < stop ? " WHERE " + X(where + 1, stop) : "")})";
        }
        if (i < stop && (t[i].Is("AS") || t[i].Name && !t[i].Is("WHERE"))) throw Syntax(i);
        return "DELETE FROM " + TableRef(Target) + " " + X(i, stop);
    }

    /// <summary>Finds the FROM-clause table that the UPDATE/DELETE target names (by alias or by table name).</summary>
    bool FindRef(int a, int b, out string real, out string alias)
    {
        real = alias = null; string tgt = Target.Last();
        for (int k = a; k < b;)
        {
            if (t[k].O("(")) { k = Match(k) + 1; continue; }
            if (!(k == a || t[k - 1].O(",") || t[k - 1].Is("JOIN")) || !t[k].Name && t[k].K != K.Var) { k = Next(k); continue; }
            int s = k; var parts = ParseName(ref k); string al = null;
            if (k < b && t[k].Is("AS")) k++;
            if (k < b && t[k].Name && !IsKw(t[k])) al = t[k++].S;
            bool hit = Target.Count == 1 ? Ext.Eq(al ?? parts.Last(), tgt)
                : al == null && string.Join(".", parts).Eq(string.Join(".", Target));
            if (hit) { real = TableRef(parts); alias = B(al ?? parts.Last()); if (parts[0].StartsWith("@")) alias = real; return true; }
        }
        return false;
    }
}
