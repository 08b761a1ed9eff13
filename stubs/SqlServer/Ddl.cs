// Stands in for SQL Server: tables and their constraints, the catalog (sys views, OBJECT_ID), DDL, procedures, full-text DDL, BACKUP/RESTORE.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace SqlServer;

class ColDef { public string Name, Type, Collate, Default, DefName; public bool NotNull, Identity; }
class ConDef { public string Name, Kind, Ref, Expr, OnDelete, OnUpdate; public List<string> Cols = new(), RefCols = new List<string>(); }

/// <summary>A table as SQL Server sees it. It is kept as the CREATE TABLE text SQLite stores, which reads back into this model.</summary>
class TableDef
{
    public string Schema, Name; public List<ColDef> Cols = new(); public List<ConDef> Cons = new();
    public ColDef Col(string n) => Cols.FirstOrDefault(c => c.Name.Eq(n));
    public ConDef Con(string n) => Cons.FirstOrDefault(c => c.Name != null && c.Name.Eq(n));
    public ColDef Ident => Cols.FirstOrDefault(c => c.Identity);

    public string Sql(string prefix, string qname)
    {
        var sb = new StringBuilder(prefix == "TEMP " ? "CREATE TEMP TABLE " : "CREATE TABLE " + prefix).Append(qname).Append(" (");
        var pk = Cons.FirstOrDefault(c => c.Kind == "PK"); var ic = Ident;
        bool pkOnIdent = pk != null && ic != null && pk.Cols.Count == 1 && pk.Cols[0].Eq(ic.Name);
        var parts = new List<string>();
        foreach (var c in Cols)
        {
            var s = new StringBuilder(Tr.B(c.Name));
            // Every identity column becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT, so its
            // declared type, seed and increment are dropped. For example, IDENTITY(100,5) on an
            // empty table still hands out 1, 2, 3. When the declared primary key is on another
            // column, that key becomes UNIQUE instead. SQL Server keeps the type, honours seed and
            // increment, and lets the identity column be a non-key column.
            if (c.Identity) s.Append(" INTEGER NOT NULL").Append(pkOnIdent ? " CONSTRAINT " + Tr.B(pk.Name) : "").Append(" PRIMARY KEY AUTOINCREMENT");
            else
            {
                SqlT t = null; try { t = SqlT.Parse(c.Type); } catch (SqlErr) { }
                s.Append(' ').Append(c.Type.Replace("(max)", "(-1)"));
                if (t != null && (t.IsChar || t.Tds == 0x24)) s.Append(" COLLATE ").Append(c.Collate != null ? Tr.Coll(c.Collate) : "CI");
                if (c.NotNull || pk != null && pk.Cols.Contains(c.Name, Ext.CI)) s.Append(" NOT NULL");
                if (c.Default != null) s.Append(c.DefName != null ? " CONSTRAINT " + Tr.B(c.DefName) : "").Append(" DEFAULT (").Append(c.Default).Append(')');
                if (t != null && !t.Max && (t.Tds == 0xE7 || t.Tds == 0xA7 || t.Tds == 0xA5)) s.Append($" CHECK(length({Tr.B(c.Name)})<={t.Len})");
            }
            parts.Add(s.ToString());
        }
        string L(List<string> cs) => "(" + string.Join(", ", cs.Select(Tr.B)) + ")";
        foreach (var c in Cons)
        {
            if (c == pk && pkOnIdent) continue;
            var s = "CONSTRAINT " + Tr.B(c.Name) + " ";
            parts.Add(s + c.Kind switch
            {
                "PK" => (ic != null ? "UNIQUE " : "PRIMARY KEY ") + L(c.Cols),
                "UQ" => "UNIQUE " + L(c.Cols),
                "F" => "FOREIGN KEY " + L(c.Cols) + " REFERENCES " + Tr.B(c.Ref) + " " + L(c.RefCols) + (c.OnDelete != null ? " ON DELETE " + c.OnDelete : "") + (c.OnUpdate != null ? " ON UPDATE " + c.OnUpdate : ""),
                _ => "CHECK (" + c.Expr + ")"
            });
        }
        return sb.Append(string.Join(", ", parts)).Append(')').ToString();
    }

    static readonly HashSet<string> ColKw = new(Ext.CI) {
        "COLLATE", "IDENTITY", "NOT", "NULL", "CONSTRAINT", "PRIMARY", "UNIQUE", "DEFAULT", "CHECK", "REFERENCES", "FOREIGN", "ROWGUIDCOL", "SPARSE" };
    static string Auto(string kind, string table, string col) => $"{kind}__{table}__{(col != null ? col + "__" : "")}{Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant()}";

    /// <summary>Reads column definitions and constraints. tsql: T-SQL text whose expressions get translated and
    /// unnamed constraints named; otherwise the SQLite text this class wrote.</summary>
    public void Elements(Tr tr, List<(int a, int b)> items, bool tsql)
    {
        var t = tr.t;
        string E(int a, int b) => tsql ? tr.X(a, b) : tr.Raw(a, b);
        List<string> ColList(ref int k)
        {
            while (!t[k].O("(")) k++;
            int j = tr.Match(k); var r = tr.Split(k + 1, j).Select(x => t[x.a].S).ToList(); k = j + 1; return r;
        }
        int SkipOpts(int k, int q)
        {
            while (k < q && (t[k].Is("CLUSTERED", "NONCLUSTERED", "ASC", "DESC") || t[k].Is("WITH") && k + 1 < q && t[k + 1].O("(") || t[k].Is("ON") && !(k + 1 < q && t[k + 1].Is("DELETE", "UPDATE"))))
                k = t[k].Is("WITH") ? tr.Match(k + 1) + 1 : t[k].Is("ON") ? k + 2 : k + 1;
            return k;
        }
        int Ref(int k, int q, ConDef c)
        {
            var rp = tr.ParseName(ref k);
            c.Ref = rp.Count == 1 && rp[0].Contains('.') ? rp[0] : (rp.Count > 1 ? rp[rp.Count - 2] : "dbo") + "." + rp.Last();
            if (k < q && t[k].O("(")) c.RefCols = ColList(ref k);
            while (k < q)
            {
                if (t[k].Is("ON") && k + 2 < q)
                {
                    k += 2; string act = t[k].Is("NO", "SET") ? t[k].U + " " + t[k + 1].U : t[k].U; k += act.Contains(' ') ? 2 : 1;
                    if (t[k - (act.Contains(' ') ? 3 : 2)].Is("DELETE")) c.OnDelete = act; else c.OnUpdate = act;
                }
                else if (t[k].Is("NOT") && k + 2 < q && t[k + 1].Is("FOR")) k += 3;
                else break;
            }
            return k;
        }
        foreach (var (p, q) in items)
        {
            int k = p; string name = null;
            if (t[k].Is("CONSTRAINT")) { name = t[k + 1].S; k += 2; }
            if (t[k].Is("PRIMARY", "UNIQUE", "FOREIGN", "CHECK") || t[k].Is("DEFAULT") && name != null || t[k].Is("DEFAULT") && tsql && tr.FindTop(k, q, "FOR") < q)
            {
                var c = new ConDef { Name = name };
                if (t[k].Is("PRIMARY") || t[k].Is("UNIQUE")) { c.Kind = t[k].Is("PRIMARY") ? "PK" : "UQ"; c.Cols = ColList(ref k); k = SkipOpts(k, q); }
                else if (t[k].Is("FOREIGN")) { c.Kind = "F"; c.Cols = ColList(ref k); while (!t[k].Is("REFERENCES")) k++; k = Ref(k + 1, q, c); }
                else if (t[k].Is("CHECK")) { c.Kind = "C"; while (!t[k].O("(")) k++; int j = tr.Match(k); c.Expr = E(k + 1, j); }
                else
                {
                    int fo = tr.FindTop(k + 1, q, "FOR"); var col = Col(t[fo + 1].S) ?? throw new SqlErr(1752, 16, $"Column '{t[fo + 1].S}' in table '{Name}' is invalid for creating a default constraint.");
                    if (col.Default != null) throw new SqlErr(1781, 16, $"Column already has a DEFAULT bound to it.");
                    col.Default = E(k + 1, fo); col.DefName = name ?? Auto("DF", Name, col.Name); continue;
                }
                if (c.Name == null) { if (!tsql) continue; c.Name = Auto(c.Kind == "F" ? "FK" : c.Kind == "C" ? "CK" : c.Kind, Name, c.Cols.FirstOrDefault()); }
                if (c.Kind == "PK" && Cons.Any(x => x.Kind == "PK")) throw new SqlErr(1779, 16, $"Table '{Name}' already has a primary key defined on it.");
                Cons.Add(c); continue;
            }
            var d = new ColDef { Name = t[p].S }; k = p + 1;
            if (Col(d.Name) != null) throw new SqlErr(2705, 16, $"Column names in each table must be unique. Column name '{d.Name}' in table '{Name}' is specified more than once.");
            Cols.Add(d);
            int ts = k;
            while (k < q && !(t[k].K == K.Id && ColKw.Contains(t[k].S))) k = t[k].O("(") ? tr.Match(k) + 1 : k + 1;
            d.Type = tr.TypeText(ts, k).Replace("[", "").Replace("]", "");
            if (tsql) { var st = SqlT.Parse(d.Type); d.Type = st.Name == "sysname" ? "nvarchar(128)" : d.Type.ToLowerInvariant().Replace(" ", ""); }
            string pend = null;
            while (k < q)
            {
                var w = t[k];
                if (w.Is("COLLATE")) { d.Collate = t[k + 1].S; k += 2; }
                else if (w.Is("IDENTITY")) { d.Identity = true; k++; if (k < q && t[k].O("(")) k = tr.Match(k) + 1; }
                else if (w.Is("NOT") && t[k + 1].Is("NULL")) { d.NotNull = true; k += 2; }
                else if (w.Is("NOT") && t[k + 1].Is("FOR")) k += 3;
                else if (w.Is("NULL", "ROWGUIDCOL", "SPARSE")) k++;
                else if (w.Is("CONSTRAINT")) { pend = t[k + 1].S; k += 2; }
                else if (w.Is("PRIMARY", "UNIQUE"))
                {
                    var c = new ConDef { Name = pend, Kind = w.Is("PRIMARY") ? "PK" : "UQ", Cols = { d.Name } }; pend = null;
                    k = SkipOpts(k + (w.Is("PRIMARY") ? 2 : 1), q);
                    if (k < q && t[k].Is("AUTOINCREMENT")) { d.Identity = true; k++; }
                    if (c.Name == null && !tsql) continue;
                    c.Name ??= Auto(c.Kind, Name, null);
                    if (c.Kind == "PK" && Cons.Any(x => x.Kind == "PK")) throw new SqlErr(8110, 16, $"Cannot add multiple PRIMARY KEY constraints to table '{Name}'.");
                    Cons.Add(c);
                }
                else if (w.Is("DEFAULT"))
                {
                    int e = k + 1;
                    while (e < q && !(t[e].K == K.Id && ColKw.Contains(t[e].S) && !(e == k + 1 && t[e].Is("NULL")))) e = t[e].O("(") ? tr.Match(e) + 1 : e + 1;
                    d.Default = E(k + 1, e); d.DefName = pend ?? (tsql ? Auto("DF", Name, d.Name) : null); pend = null; k = e;
                }
                else if (w.Is("CHECK"))
                {
                    int j = tr.Match(k + 1);
                    if (tsql || pend != null) Cons.Add(new ConDef { Name = pend ?? Auto("CK", Name, d.Name), Kind = "C", Expr = E(k + 2, j), Cols = { d.Name } });
                    pend = null; k = j + 1;
                }
                else if (w.Is("FOREIGN", "REFERENCES"))
                {
                    var c = new ConDef { Name = pend ?? Auto("FK", Name, d.Name), Kind = "F", Cols = { d.Name } }; pend = null;
                    while (!t[k].Is("REFERENCES")) k++;
                    k = Ref(k + 1, q, c); Cons.Add(c);
                }
                else throw tr.Syntax(k);
            }
        }
    }

    public static TableDef FromSql(string sql, string schema)
    {
        var toks = Lexer.Lex(sql); var tr = new Tr(null, null, toks);
        int k = toks.FindIndex(x => x.O("(")); var d = new TableDef { Schema = schema, Name = toks[k - 1].S };
        d.Elements(tr, tr.Split(k + 1, tr.Match(k)), false);
        return d;
    }
}

class Obj { public string Schema, Name, Type, Sql, Table; public long Id, Parent; public TableDef Def; public ConDef Con; public DateTime Created; }

/// <summary>What a database holds, read from SQLite's schema tables and the catalog tables (__procs, __ft*), cached until DDL runs.</summary>
partial class Catalog
{
    readonly Session S; int ver = -1; string db; List<Obj> objs;
    static readonly Dictionary<string, TableDef> parsed = new();
    public Catalog(Session s) { S = s; }
    /// <summary>
    /// Object ids come from a hash of schema and name. An object that is dropped and created again
    /// under the same name therefore gets the same id, whereas SQL Server allocates a new
    /// object_id.
    /// </summary>
    public static long Hash(string s) { uint h = 2166136261; foreach (char c in s.ToLowerInvariant()) { h ^= c; h *= 16777619; } return (h & 0x3FFFFFFF) + 1000; }
    public static long SchemaId(string s) => s.ToLowerInvariant() switch { "dbo" => 1, "guest" => 2, "information_schema" => 3, "sys" => 4, _ => Hash("schema:" + s) % 60000 + 5 };
    public IEnumerable<string> Schemas() => S.Attached;

    public List<Obj> Objs
    {
        get
        {
            if (ver == Server.Version && db == S.Db) return objs;
            var l = new List<Obj>();
            foreach (var s in S.Attached)
            {
                var created = File.GetCreationTime(Path.Combine(S.Srv.DbDir(S.Db), s + ".db"));
                Obj Add(string n, string type, long parent) { var o = new Obj { Schema = s, Name = n, Type = type, Id = Hash(s + "." + n), Parent = parent, Created = created }; l.Add(o); return o; }
                bool procs = false;
                foreach (var r in S.Rows($"SELECT type, name, tbl_name, sql FROM {Tr.B(s)}.sqlite_master"))
                {
                    string type = (string)r[0], name = (string)r[1];
                    if (name == "__procs") procs = true;
                    if (name.StartsWith("sqlite_") || name.StartsWith("__")) continue;
                    if (type == "table")
                    {
                        var o = Add(name, "U", 0); var sql = (string)r[3];
                        lock (parsed) if (!parsed.TryGetValue(s + sql, out o.Def)) parsed[s + sql] = o.Def = TableDef.FromSql(sql, s);
                        foreach (var c in o.Def.Cons) Add(c.Name, c.Kind, o.Id).Con = c;
                        foreach (var c in o.Def.Cols.Where(c => c.DefName != null)) Add(c.DefName, "D", o.Id).Con = new ConDef { Name = c.DefName, Kind = "D", Expr = c.Default, Cols = { c.Name } };
                    }
                    else if (type == "view") Add(name, "V", 0).Sql = (string)r[3];
                    else if (type == "index" && r[3] != null)
                    {
                        var o = new Obj { Schema = s, Type = "IX", Name = name.Substring(name.IndexOf('.') + 1), Table = (string)r[2], Sql = (string)r[3] };
                        o.Parent = Hash(s + "." + o.Table); l.Add(o);
                    }
                }
                if (procs) foreach (var r in S.Rows($"SELECT name, def, created FROM {Tr.B(s)}.[__procs]")) { var o = Add((string)r[0], "P", 0); o.Sql = (string)r[1]; o.Created = Conv.ToDate(r[2]); }
            }
            ver = Server.Version; db = S.Db; return objs = l;
        }
    }

    /// <summary>Splits "[db].[schema].[name]" into parts.</summary>
    public static List<string> Parts(string name) => Lexer.Lex(name ?? "").Where(x => x.Name || x.O(".")).Aggregate(new List<string> { null }, (l, x) => { if (x.O(".")) l.Add(null); else l[l.Count - 1] = x.S; return l; });
    public Obj Find(List<string> p, Func<Obj, bool> pred = null)
    {
        string n = p.Last(), sch = p.Count > 1 ? p[p.Count - 2] : null;
        return Objs.Where(o => o.Type != "IX" && o.Name.Eq(n) && (sch == null ? true : o.Schema.Eq(sch)) && (pred == null || pred(o)))
            .OrderBy(o => o.Schema.Eq("dbo") ? 0 : 1).FirstOrDefault();
    }
    public Obj ById(object id) => id == null ? null : Objs.FirstOrDefault(o => o.Id == Conv.ToLong(id));
    public object ObjectId(string name, string type)
    {
        var p = Parts(name);
        if (p.Last() == null) return null;
        if (p.Last().StartsWith("#"))
            return S.Rows($"SELECT 1 FROM temp.sqlite_master WHERE name = {Tr.Q(p.Last())}").Count > 0 ? Hash("tempdb." + p.Last()) : null;
        // A three-part name that points at any database other than the current one gives null
        // here. SQL Server looks the object up in that other database.
        if (p.Count > 2 && p[p.Count - 3] != null && !p[p.Count - 3].Eq(S.Db)) return null;
        return Find(p, o => type == null || o.Type.Eq(type.Trim()) || type.Trim().Eq("F") && o.Type == "F")?.Id;
    }
    public object Property(object id, string prop)
    {
        var o = ById(id); if (o == null) return null;
        return prop.ToLowerInvariant() switch
        {
            "isusertable" or "istable" => o.Type == "U" ? 1L : 0L, "isprocedure" => o.Type == "P" ? 1L : 0L, "isview" => o.Type == "V" ? 1L : 0L,
            "isforeignkey" => o.Type == "F" ? 1L : 0L, "isprimarykey" => o.Type == "PK" ? 1L : 0L, "isuniquecnst" => o.Type == "UQ" ? 1L : 0L,
            "isdefaultcnst" => o.Type == "D" ? 1L : 0L, "ischeckcnst" => o.Type == "C" ? 1L : 0L, "isconstraint" => o.Parent != 0 ? 1L : 0L,
            "tablehasidentity" => o.Def?.Ident != null ? 1L : 0L, "tablehasprimarykey" => o.Def?.Cons.Any(c => c.Kind == "PK") == true ? 1L : 0L,
            "ismsshipped" => 0L, "ownerid" => 1L, "isexecuted" => o.Type == "P" ? 1L : 0L, _ => null
        };
    }
    public TableDef Table(string schema, string name)
    {
        if (name.StartsWith("#") || name.StartsWith("@"))
        {
            var r = S.Rows($"SELECT sql FROM temp.sqlite_master WHERE type = 'table' AND name = {Tr.Q(name)}");
            if (r.Count == 0) return null;
            var d = TableDef.FromSql((string)r[0][0], "temp"); d.Name = name; return d;
        }
        return Find(schema == null ? new List<string> { name } : new List<string> { schema, name }, o => o.Type == "U")?.Def;
    }
    public TableDef Target(List<string> p) => p == null ? null : p[0].StartsWith("@") ? Table(null, "@" + p[0].Substring(1).ToLowerInvariant()) : Table(p.Count > 1 ? p[p.Count - 2] ?? "dbo" : null, p.Last());
    public object ColLength(string table, string col)
    {
        var c = Table(Parts(table).Count > 1 ? Parts(table)[^2] : null, Parts(table).Last())?.Col(col);
        if (c == null) return null;
        // An identity column reports 4 bytes even when it was declared bigint, where SQL Server's
        // COL_LENGTH gives 8.
        if (c.Identity) return 4L;
        var t = SqlT.Parse(c.Type); return MaxLen(t);
    }
    static long MaxLen(SqlT t) => t.Max ? -1 : t.Tds == 0xE7 ? t.Len * 2 : t.Tds == 0x63 || t.Tds == 0x23 || t.Tds == 0x22 ? 16 : t.Tds == 0x6A || t.Tds == 0x6C ? (t.Prec <= 9 ? 5 : t.Prec <= 19 ? 9 : t.Prec <= 28 ? 13 : 17) : t.Tds == 0x6F || t.Tds == 0x6E ? t.Len : t.Len;
}

partial class Session
{

    /// <summary>Reads "(column definitions and constraints)" at k for CREATE TABLE or DECLARE @t TABLE.</summary>
    TableDef Ddl_Parse(Tr tr, int k, bool tsql, string name)
    {
        var d = new TableDef { Name = name };
        if (!tr.t[k].O("(")) throw tr.Syntax(k);
        d.Elements(tr, tr.Split(k + 1, tr.Match(k)), tsql);
        return d;
    }

    (string schema, string name) Qualify(List<string> p)
    {
        var sch = p.Count > 1 ? p[p.Count - 2] ?? "dbo" : "dbo";
        if (p.Last().StartsWith("#")) return ("temp", p.Last());
        return (Schema(sch) ?? throw new SqlErr(2760, 16, $"The specified schema name \"{sch}\" either does not exist or you do not have permission to use it."), p.Last());
    }
    static string Prefix(string schema) => schema == "temp" ? "TEMP " : Tr.B(schema) + ".";
    void NameFree(string schema, string name)
    {
        if (schema != "temp" && Cat.Objs.Any(o => o.Type != "IX" && o.Schema.Eq(schema) && o.Name.Eq(name)))
            throw new SqlErr(2714, 16, $"There is already an object named '{name}' in the database.");
    }

    void Ddl(Tr tr, int a, int b, Frame f)
    {
        var t = tr.t; int k = a + 1; string verb = t[a].U; curFrame = f;
        bool orAlter = t[k].Is("OR") && t[k + 1].Is("ALTER"); if (orAlter) k += 2;
        var what = t[k].U;
        if (what == "UNIQUE" || what == "CLUSTERED" || what == "NONCLUSTERED") what = "INDEX";
        // In this stub, CREATE VIEW, FUNCTION, TRIGGER, TYPE and SYNONYM fail with error 50000.
        // LOGIN, USER, ROLE, STATISTICS and ALTER INDEX statements do nothing. SQL Server carries
        // all of them out.
        if (verb == "CREATE" && what == "INDEX") CreateIndex(tr, a, b);
        else if (verb == "BACKUP") Backup(tr, k, b);
        else if (verb == "RESTORE") Restore(tr, k, b);
        else if (what == "FULLTEXT") Fulltext(tr, verb, k + 1, b);
        else if (what == "PROC" || what == "PROCEDURE") { if (verb == "DROP") DropObjs(tr, k + 1, b, "P", "procedure"); else CreateProc(tr, k, b, verb == "ALTER" && !orAlter, verb == "CREATE" && !orAlter); }
        else if (what == "LOGIN" || what == "USER" || what == "ROLE" || what == "STATISTICS") { }
        else if (verb == "CREATE" && what == "TABLE")
        {
            k++; var (sch, name) = Qualify(tr.ParseName(ref k)); NameFree(sch, name);
            var d = Ddl_Parse(tr, k, true, name); d.Schema = sch;
            foreach (var c in d.Cons) NameFree(sch, c.Name);
            if (d.Ident != null && !SqlT.Parse(d.Ident.Type).IsNum) throw new SqlErr(2749, 16, $"Identity column '{d.Ident.Name}' must be of data type int, bigint, smallint, tinyint, or decimal or numeric with a scale of 0, and constrained to be nonnullable.");
            Exec(d.Sql(Prefix(sch), Tr.B(name)));
        }
        else if (verb == "ALTER" && what == "TABLE") AlterTable(tr, k + 1, b);
        else if (verb == "DROP" && what == "TABLE") DropObjs(tr, k + 1, b, "U", "table");
        else if (verb == "TRUNCATE")
        {
            k++; var d = Cat.Target(tr.ParseName(ref k)) ?? throw new SqlErr(4701, 16, $"Cannot find the object \"{t[a + 2].S}\" because it does not exist or you do not have permissions.");
            Exec($"DELETE FROM {Prefix(d.Schema).Replace("TEMP ", "temp.")}{Tr.B(d.Name)}");
            // The identity counter is reset only for permanent tables. After TRUNCATE on a #temp
            // table, new rows keep counting from the old highest value, whereas SQL Server reseeds
            // the identity of any truncated table.
            if (d.Ident != null && d.Schema != "temp") Exec($"DELETE FROM {Tr.B(d.Schema)}.sqlite_sequence WHERE name = {Tr.Q(d.Name)}");
        }
        else if (verb == "DROP" && what == "INDEX") DropIndex(tr, k + 1, b);
        else if (what == "SCHEMA") Schema_(tr, verb, k + 1);
        else if (what == "DATABASE")
        {
            k++; bool ifx = verb == "DROP" && t[k].Is("IF") && t[k + 1].Is("EXISTS"); if (ifx) k += 2;
            if (verb == "CREATE") Srv.CreateDb(t[k].S);
            else if (verb == "DROP") foreach (var (p, q) in tr.Split(k, b)) { if (!ifx || Srv.FindDb(t[p].S) != null) Srv.DropDb(t[p].S, this); }
            else AlterDb(tr, k, b);
        }
        else if (what == "VIEW" || what == "FUNCTION" || what == "TRIGGER" || what == "TYPE" || what == "SYNONYM")
            throw new SqlErr(50000, 16, $"{verb} {what} is not supported by this server.");
        else if (verb == "ALTER" && what == "INDEX") { }
        else throw tr.Syntax(k);
        Server.Changed(); Sync(true);
    }

    void AlterDb(Tr tr, int k, int b)
    {
        var t = tr.t; var db = Srv.FindDb(t[k].S) ?? throw new SqlErr(5011, 14, $"User does not have permission to alter database '{t[k].S}', the database does not exist, or the database is not in a state that allows access checks.");
        // Only SET SINGLE_USER and SET OFFLINE have an effect, and all they do is end the
        // database's other sessions. The database is not put into those states, and every other
        // ALTER DATABASE option is ignored, unlike in SQL Server.
        if (t[k + 1].Is("SET") && t[k + 2].Is("SINGLE_USER", "OFFLINE")) Srv.Kill(db, this);
    }

    void Schema_(Tr tr, string verb, int k)
    {
        var name = tr.t[k].S; var dir = Srv.DbDir(Db);
        // CREATE and DROP SCHEMA are refused inside a transaction, although SQL Server allows both
        // there.
        if (TranCount > 0) throw new SqlErr(50000, 16, $"{verb} SCHEMA is not supported inside a transaction by this server.");
        if (verb == "CREATE")
        {
            if (IsSchema(name) || name.Eq("sys") || name.Eq("INFORMATION_SCHEMA")) throw new SqlErr(2714, 16, $"There is already an object named '{name}' in the database.");
            File.Create(Path.Combine(dir, name + ".db")).Dispose();
        }
        else if (verb == "DROP")
        {
            var s = Schema(name) ?? throw new SqlErr(3701, 11, $"Cannot drop the schema '{name}', because it does not exist or you do not have permission.");
            var used = Cat.Objs.FirstOrDefault(o => o.Schema == s);
            if (s == "dbo" || used != null) throw new SqlErr(3729, 16, $"Cannot drop schema '{s}' because it is being referenced by object '{used?.Name ?? s}'.");
            Exec($"DETACH DATABASE {Tr.B(s)}"); Attached.Remove(s); File.Delete(Path.Combine(dir, s + ".db"));
        }
    }

    void CreateIndex(Tr tr, int a, int b)
    {
        var t = tr.t; int k = a + 1; bool uniq = false;
        while (!t[k].Is("INDEX")) uniq |= t[k++].Is("UNIQUE");
        var ix = t[++k].S; k++;
        if (!t[k++].Is("ON")) throw tr.Syntax(k - 1);
        var parts = tr.ParseName(ref k);
        var d = Cat.Target(parts) ?? throw new SqlErr(1088, 16, $"Cannot find the object \"{string.Join(".", parts)}\" because it does not exist or you do not have permissions.");
        int j = tr.Match(k);
        var cols = tr.Split(k + 1, j).Select(x =>
        {
            var c = d.Col(t[x.a].S) ?? throw new SqlErr(1911, 16, $"Column name '{t[x.a].S}' does not exist in the target table or view.");
            return Tr.B(c.Name) + (x.b > x.a + 1 && t[x.a + 1].Is("DESC") ? " DESC" : "");
        });
        int w = tr.FindTop(j + 1, b, "WHERE"), we = tr.FindTop(w, b, "WITH", "ON");
        if (Cat.Objs.Any(o => o.Type == "IX" && o.Schema == d.Schema && o.Table.Eq(d.Name) && o.Name.Eq(ix)))
            throw new SqlErr(1913, 16, $"The operation failed because an index or statistics with name '{ix}' already exists on table '{d.Schema}.{d.Name}'.");
        // The index becomes a plain SQLite index. CLUSTERED/NONCLUSTERED, INCLUDE columns, and
        // WITH or ON options are dropped, so a CREATE UNIQUE CLUSTERED INDEX neither orders the
        // table nor covers extra columns as it would in SQL Server.
        Exec($"CREATE {(uniq ? "UNIQUE " : "")}INDEX {Prefix(d.Schema).Replace("TEMP ", "temp.")}{Tr.B(d.Name + "." + ix)} ON {Tr.B(d.Name)} ({string.Join(", ", cols)}){(w < b ? " WHERE " + tr.X(w + 1, we) : "")}");
    }

    void DropIndex(Tr tr, int k, int b)
    {
        var t = tr.t; bool ifx = t[k].Is("IF") && t[k + 1].Is("EXISTS"); if (ifx) k += 2;
        foreach (var (p, q) in tr.Split(k, b))
        {
            int i = p; var n = tr.ParseName(ref i); List<string> tp;
            if (i < q && t[i].Is("ON")) { i++; tp = tr.ParseName(ref i); } else { tp = n.Take(n.Count - 1).ToList(); n = n.Skip(n.Count - 1).ToList(); }
            var d = Cat.Target(tp);
            var o = d == null ? null : Cat.Objs.FirstOrDefault(x => x.Type == "IX" && x.Schema == d.Schema && x.Table.Eq(d.Name) && x.Name.Eq(n[0]));
            if (o == null) { if (ifx) continue; throw new SqlErr(3701, 11, $"Cannot drop the index '{string.Join(".", tp)}.{n[0]}', because it does not exist or you do not have permission."); }
            Exec($"DROP INDEX {Tr.B(o.Schema)}.{Tr.B(o.Table + "." + o.Name)}");
        }
    }

    /// <summary>DROP TABLE/PROCEDURE [IF EXISTS] a, b: each must exist; a table referenced by a foreign key can't go.</summary>
    void DropObjs(Tr tr, int k, int b, string type, string word)
    {
        var t = tr.t; bool ifx = t[k].Is("IF") && t[k + 1].Is("EXISTS"); if (ifx) k += 2;
        foreach (var (p, q) in tr.Split(k, b))
        {
            int i = p; var parts = tr.ParseName(ref i);
            if (parts.Last().StartsWith("#"))
            {
                if (Cat.Table(null, parts.Last()) != null) Exec($"DROP TABLE temp.{Tr.B(parts.Last())}");
                else if (!ifx) throw new SqlErr(3701, 11, $"Cannot drop the table '{parts.Last()}', because it does not exist or you do not have permission.");
                continue;
            }
            var o = Cat.Find(parts, x => x.Type == type);
            if (o == null) { if (ifx) continue; throw new SqlErr(3701, 11, $"Cannot drop the {word} '{string.Join(".", parts)}', because it does not exist or you do not have permission."); }
            if (type == "P") { Exec($"DELETE FROM {Tr.B(o.Schema)}.[__procs] WHERE name = {Tr.Q(o.Name)}"); continue; }
            var refd = Cat.Objs.FirstOrDefault(x => x.Type == "F" && x.Parent != o.Id && x.Con.Ref.Eq(o.Schema + "." + o.Name));
            if (refd != null) throw new SqlErr(3726, 16, $"Could not drop object '{o.Schema}.{o.Name}' because it is referenced by a FOREIGN KEY constraint.");
            Exec($"DROP TABLE {Tr.B(o.Schema)}.{Tr.B(o.Name)}");
            FtExec($"DELETE FROM [dbo].[__ftidx] WHERE tbl = {Tr.Q(o.Schema + "." + o.Name)}");
            Server.Changed();
        }
    }

    // ---- ALTER TABLE ----
    void AlterTable(Tr tr, int k, int b)
    {
        var t = tr.t; var parts = tr.ParseName(ref k);
        var old = Cat.Target(parts) ?? throw new SqlErr(4902, 16, $"Cannot find the object \"{string.Join(".", parts)}\" because it does not exist or you do not have permissions.");
        var d = TableDef.FromSql(Rows($"SELECT sql FROM {(old.Schema == "temp" ? "temp" : Tr.B(old.Schema))}.sqlite_master WHERE type = 'table' AND name = {Tr.Q(old.Name)}")[0][0] as string, old.Schema);
        d.Name = old.Name;
        var keep = d.Cols.Select(c => c.Name).ToList();
        if (t[k].Is("WITH") && t[k + 1].Is("CHECK", "NOCHECK")) k += 2;
        // SET, ENABLE, DISABLE and REBUILD return without doing anything. ALTER TABLE t DISABLE
        // TRIGGER ALL, for example, changes nothing, where SQL Server would apply it.
        if (t[k].Is("SET", "ENABLE", "DISABLE") || t[k].Is("REBUILD")) return;
        if (t[k].Is("CHECK", "NOCHECK"))
        {
            foreach (var (p, q) in tr.Split(k + 2, b))
                if (!t[p].Is("ALL") && d.Con(t[p].S) == null) throw new SqlErr(4917, 16, $"Constraint '{t[p].S}' does not exist.");
            // CHECK or NOCHECK CONSTRAINT only verifies that each named constraint exists. Unlike
            // SQL Server, it does not turn enforcement of the constraint on or off.
            return;
        }
        if (t[k].Is("ADD"))
        {
            int n = d.Cons.Count; var items = tr.Split(k + 1, b);
            d.Elements(tr, items, true);
            foreach (var c in d.Cons.Skip(n))
            {
                NameFree(d.Schema, c.Name);
                if (c.Kind == "F" && Cat.Table(c.Ref.Split('.')[0], c.Ref.Split('.')[1]) == null)
                    throw new SqlErr(1767, 16, $"Foreign key '{c.Name}' references invalid table '{c.Ref}'.");
                foreach (var col in c.Cols) if (d.Col(col) == null) throw new SqlErr(1911, 16, $"Column name '{col}' does not exist in the target table or view.");
            }
        }
        else if (t[k].Is("DROP"))
        {
            bool column = false;
            foreach (var (p0, q) in tr.Split(k + 1, b))
            {
                int p = p0;
                if (t[p].Is("COLUMN")) { column = true; p++; } else if (t[p].Is("CONSTRAINT")) { column = false; p++; }
                if (t[p].Is("IF") && t[p + 1].Is("EXISTS")) p += 2;
                var name = t[p].S;
                if (column)
                {
                    var c = d.Col(name) ?? throw new SqlErr(4924, 16, $"ALTER TABLE DROP COLUMN failed because column '{name}' does not exist in table '{d.Name}'.");
                    var dep = c.DefName ?? d.Cons.FirstOrDefault(x => x.Cols.Contains(c.Name, Ext.CI))?.Name
                        ?? Cat.Objs.FirstOrDefault(o => o.Type == "IX" && o.Schema == d.Schema && o.Table.Eq(d.Name) && o.Sql.Contains(Tr.B(c.Name)))?.Name;
                    if (dep != null)
                    {
                        Out.Msg(true, 5074, 1, 16, $"The object '{dep}' is dependent on column '{c.Name}'.", Server.Name, "", 1);
                        throw new SqlErr(4922, 16, $"ALTER TABLE DROP COLUMN {c.Name} failed because one or more objects access this column.");
                    }
                    d.Cols.Remove(c); keep.Remove(c.Name);
                }
                else
                {
                    var con = d.Con(name); var dc = d.Cols.FirstOrDefault(c => c.DefName != null && c.DefName.Eq(name));
                    if (con == null && dc == null)
                    {
                        Out.Msg(true, 3728, 1, 16, $"'{name}' is not a constraint.", Server.Name, "", 1);
                        throw new SqlErr(3727, 16, "Could not drop constraint. See previous errors.");
                    }
                    if (con != null) d.Cons.Remove(con); else { dc.Default = dc.DefName = null; }
                }
            }
        }
        else if (t[k].Is("ALTER") && t[k + 1].Is("COLUMN"))
        {
            var c = d.Col(t[k + 2].S) ?? throw new SqlErr(4924, 16, $"ALTER TABLE ALTER COLUMN failed because column '{t[k + 2].S}' does not exist in table '{d.Name}'.");
            var nd = new TableDef { Name = d.Name }; nd.Elements(tr, new List<(int, int)> { (k + 2, b) }, true);
            var n = nd.Cols[0]; c.Type = n.Type; c.NotNull = n.NotNull; c.Collate = n.Collate ?? c.Collate;
        }
        else throw tr.Syntax(k);
        Rebuild(d, keep);
    }

    /// <summary>Recreates a table from its new definition, copying the kept columns and its indexes.</summary>
    void Rebuild(TableDef d, List<string> keep)
    {
        string s = d.Schema == "temp" ? "temp" : Tr.B(d.Schema), cols = string.Join(", ", keep.Select(Tr.B));
        var idx = Rows($"SELECT sql FROM {s}.sqlite_master WHERE type = 'index' AND tbl_name = {Tr.Q(d.Name)} AND sql IS NOT NULL").Select(r => (string)r[0]).ToList();
        Exec("SAVEPOINT rebuild");
        try
        {
            Exec(d.Sql(Prefix(d.Schema), "[__rebuild]"));
            Exec($"INSERT INTO {s}.[__rebuild] ({cols}) SELECT {cols} FROM {s}.{Tr.B(d.Name)}");
            Exec($"DROP TABLE {s}.{Tr.B(d.Name)}");
            Exec($"ALTER TABLE {s}.[__rebuild] RENAME TO {Tr.B(d.Name)}");
            foreach (var sql in idx) { var p = sql.IndexOf("INDEX ", StringComparison.OrdinalIgnoreCase) + 6; Exec(sql.Substring(0, p) + s + "." + sql.Substring(p)); }
            Exec("RELEASE rebuild");
        }
        catch { Exec("ROLLBACK TO rebuild"); Exec("RELEASE rebuild"); throw; }
    }

    // ---- procedures ----
    void CreateProc(Tr tr, int k, int b, bool mustExist, bool mustNotExist)
    {
        var t = tr.t; var src = ((Toks)t).Src; int n = k + 1;
        var (sch, name) = Qualify(tr.ParseName(ref n));
        var text = src.Substring(t[k].Pos).TrimEnd();
        ParseProc(text);
        var old = Cat.Find(new List<string> { sch, name }, o => o.Type == "P");
        if (old == null && mustExist) throw new SqlErr(208, 16, $"Invalid object name '{sch}.{name}'.");
        if (mustNotExist) NameFree(sch, name);
        Exec($"CREATE TABLE IF NOT EXISTS {Tr.B(sch)}.[__procs] (name TEXT PRIMARY KEY COLLATE NOCASE, def TEXT, created TEXT)");
        Run($"INSERT OR REPLACE INTO {Tr.B(sch)}.[__procs] VALUES (@n, @d, @c)", null, new Frame
        {
            Vars = { ["n"] = new Var { V = name }, ["d"] = new Var { V = text }, ["c"] = new Var { V = (old?.Created ?? DateTime.Now).ToString(Conv.DF) } }
        });
    }

    // ---- full-text catalogs and indexes (kept in dbo.__ftcat / dbo.__ftidx) ----
    List<object[]> FtExec(string sql, Frame f = null)
    {
        Exec("CREATE TABLE IF NOT EXISTS [dbo].[__ftcat] (name TEXT PRIMARY KEY COLLATE NOCASE, isdefault INT, accent INT)");
        Exec("CREATE TABLE IF NOT EXISTS [dbo].[__ftidx] (tbl TEXT PRIMARY KEY COLLATE NOCASE, catalog TEXT, keyidx TEXT, cols TEXT)");
        return Run(sql, null, f ?? new Frame()).Rows;
    }
    void Fulltext(Tr tr, string verb, int k, int b)
    {
        var t = tr.t;
        if (t[k].Is("CATALOG"))
        {
            var name = t[k + 1].S; bool exists = FtExec($"SELECT 1 FROM [dbo].[__ftcat] WHERE name = {Tr.Q(name)}").Count > 0;
            if (verb == "CREATE")
            {
                if (exists) throw new SqlErr(7689, 16, $"Full-text catalog '{name}' already exists in database '{Db}'.");
                bool def = tr.FindTop(k, b, "DEFAULT") < b, accent = !(tr.FindTop(k, b, "OFF") < b);
                if (def) FtExec("UPDATE [dbo].[__ftcat] SET isdefault = 0");
                FtExec($"INSERT INTO [dbo].[__ftcat] VALUES ({Tr.Q(name)}, {(def ? 1 : 0)}, {(accent ? 1 : 0)})");
                return;
            }
            if (!exists) throw new SqlErr(7641, 16, $"Full-text catalog '{name}' does not exist in database '{Db}' or user does not have permission to perform this action.");
            if (verb == "DROP")
            {
                if (FtExec($"SELECT 1 FROM [dbo].[__ftidx] WHERE catalog = {Tr.Q(name)}").Count > 0) throw new SqlErr(7613, 16, $"Cannot drop full-text catalog '{name}' because it contains a full-text index.");
                FtExec($"DELETE FROM [dbo].[__ftcat] WHERE name = {Tr.Q(name)}");
            }
            else if (tr.FindTop(k, b, "DEFAULT") < b) { FtExec("UPDATE [dbo].[__ftcat] SET isdefault = 0"); FtExec($"UPDATE [dbo].[__ftcat] SET isdefault = 1 WHERE name = {Tr.Q(name)}"); }
            return;
        }
        if (!t[k].Is("INDEX") || !t[k + 1].Is("ON")) throw tr.Syntax(k);
        int i = k + 2; var parts = tr.ParseName(ref i);
        var d = Cat.Target(parts) ?? throw new SqlErr(1088, 16, $"Cannot find the object \"{string.Join(".", parts)}\" because it does not exist or you do not have permissions.");
        var key = d.Schema + "." + d.Name; var cur = FtExec($"SELECT cols FROM [dbo].[__ftidx] WHERE tbl = {Tr.Q(key)}");
        if (verb != "CREATE" && cur.Count == 0) throw new SqlErr(7642, 16, $"A full-text index for table or indexed view '{key}' has not been created.");
        List<string> Cols(int p) => tr.Split(p + 1, tr.Match(p)).Select(x => d.Col(t[x.a].S)?.Name ?? throw new SqlErr(7601, 16, $"Cannot use a CONTAINS or FREETEXT predicate on column '{t[x.a].S}' because it is not full-text indexed.")).ToList();
        if (verb == "DROP") FtExec($"DELETE FROM [dbo].[__ftidx] WHERE tbl = {Tr.Q(key)}");
        else if (verb == "CREATE")
        {
            if (cur.Count > 0) throw new SqlErr(7652, 16, $"A full-text index for table or indexed view '{key}' has already been created.");
            var cols = t[i].O("(") ? Cols(i) : new List<string>();
            int ki = tr.FindTop(i, b, "KEY"); var keyIdx = t[ki + 2].S;
            if (!d.Cons.Any(c => (c.Kind == "PK" || c.Kind == "UQ") && c.Name.Eq(keyIdx)) && !Cat.Objs.Any(o => o.Type == "IX" && o.Table.Eq(d.Name) && o.Name.Eq(keyIdx) && o.Sql.StartsWith("CREATE UNIQUE", StringComparison.OrdinalIgnoreCase)))
                throw new SqlErr(7653, 16, $"'{keyIdx}' is not a valid index to enforce a full-text search key.");
            int on = tr.FindTop(ki, b, "ON"); string cat = null;
            if (on < b) cat = t[on + 1].O("(") ? t[on + 2].S : t[on + 1].S;
            cat = cat == null ? FtExec("SELECT name FROM [dbo].[__ftcat] WHERE isdefault = 1").Select(r => (string)r[0]).FirstOrDefault() : FtExec($"SELECT name FROM [dbo].[__ftcat] WHERE name = {Tr.Q(cat)}").Select(r => (string)r[0]).FirstOrDefault();
            if (cat == null) throw new SqlErr(9967, 16, "A default full-text catalog does not exist in database '" + Db + "' or user does not have permission to perform this action.");
            FtExec($"INSERT INTO [dbo].[__ftidx] VALUES ({Tr.Q(key)}, {Tr.Q(cat)}, {Tr.Q(keyIdx)}, {Tr.Q(string.Join(",", cols))})");
        }
        else if (t[i].Is("ADD", "DROP") && t[i + 1].O("("))
        {
            var cols = ((string)cur[0][0]).Split(',', StringSplitOptions.RemoveEmptyEntries).ToList(); var ch = Cols(i + 1);
            cols = t[i].Is("ADD") ? cols.Union(ch, Ext.CI).ToList() : cols.Except(ch, Ext.CI).ToList();
            FtExec($"UPDATE [dbo].[__ftidx] SET cols = {Tr.Q(string.Join(",", cols))} WHERE tbl = {Tr.Q(key)}");
        }
    }

    // ---- BACKUP / RESTORE: a backup file is a zip of the database folder ----
    string Disk(Tr tr, int k, int b)
    {
        int i = tr.FindTop(k, b, "DISK");
        if (i >= b) throw new SqlErr(3206, 16, "No entry in sysdevices for backup device. Update sysdevices and rerun statement.");
        return Conv.ToStr(Scalar(tr, i + 2, tr.FindTop(i, b, "WITH"), curFrame));
    }
    Frame curFrame;

    void Backup(Tr tr, int k, int b)
    {
        // Only BACKUP DATABASE is accepted. BACKUP LOG, which SQL Server also runs, fails here
        // with error 50000.
        var t = tr.t; if (!t[k].Is("DATABASE")) throw new SqlErr(50000, 16, "Only BACKUP DATABASE is supported by this server.");
        var name = t[k + 1].K == K.Var ? Conv.ToStr(curFrame?.Get(t[k + 1].S)?.V) : t[k + 1].S;
        var db = Srv.FindDb(name) ?? throw new SqlErr(911, 16, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        if (TranCount > 0) throw new SqlErr(3021, 16, "Cannot perform a backup or restore operation within a transaction.");
        var file = Disk(tr, k, b);
        try
        {
            if (File.Exists(file)) File.Delete(file);
            using var z = ZipFile.Open(file, ZipArchiveMode.Create);
            // The backup file is a zip holding a "database" entry with the database name plus the
            // folder's .db files. It is not SQL Server's backup format, so only this stub's
            // RESTORE can read it.
            using (var e = z.CreateEntry("database").Open()) e.Write(Encoding.UTF8.GetBytes(db));
            foreach (var f in Directory.GetFiles(Srv.DbDir(db), "*.db"))
                using (var src = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) using (var dst = z.CreateEntry(Path.GetFileName(f)).Open()) src.CopyTo(dst);
        }
        catch (IOException e) { Out.Msg(true, 3201, 1, 16, $"Cannot open backup device '{file}'. Operating system error ({e.Message}).", Server.Name, "", 1); throw new SqlErr(3013, 16, "BACKUP DATABASE is terminating abnormally."); }
        catch (UnauthorizedAccessException e) { Out.Msg(true, 3201, 1, 16, $"Cannot open backup device '{file}'. Operating system error ({e.Message}).", Server.Name, "", 1); throw new SqlErr(3013, 16, "BACKUP DATABASE is terminating abnormally."); }
        long pages = Math.Max(1, Directory.GetFiles(Srv.DbDir(db), "*.db").Sum(f => new FileInfo(f).Length) / 8192);
        Info(4035, $"Processed {pages} pages for database '{db}', file '{db}' on file 1.");
        // The reported duration is always 0.010 seconds, and the page count is derived from the
        // file sizes divided by 8192. SQL Server reports what it actually processed and how long
        // it took.
        Info(3014, $"BACKUP DATABASE successfully processed {pages} pages in 0.010 seconds ({pages * 8192 / 10240.0:0.000} MB/sec).");
    }

    void Restore(Tr tr, int k, int b)
    {
        var t = tr.t;
        var file = Disk(tr, k, b);
        if (!File.Exists(file)) { Out.Msg(true, 3201, 1, 16, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).", Server.Name, "", 1); throw new SqlErr(3013, 16, "RESTORE DATABASE is terminating abnormally."); }
        using var z = ZipFile.OpenRead(file);
        var orig = new StreamReader(z.GetEntry("database").Open()).ReadToEnd();
        // Only RESTORE DATABASE is accepted, so RESTORE LOG, FILELISTONLY, HEADERONLY and
        // VERIFYONLY fail with error 50000. SQL Server supports all of them.
        if (!t[k].Is("DATABASE")) throw new SqlErr(50000, 16, "Only RESTORE DATABASE is supported by this server.");
        var name = t[k + 1].K == K.Var ? Conv.ToStr(curFrame?.Get(t[k + 1].S)?.V) : t[k + 1].S;
        var db = Srv.FindDb(name);
        // REPLACE is the only WITH option read. MOVE, NORECOVERY, STATS and the others are
        // ignored, and the files always go back into this server's folder for the database, unlike
        // SQL Server, which honours them.
        bool replace = tr.FindTop(k, b, "REPLACE") < b;
        if (db != null && !replace && !orig.Eq(db))
        {
            Out.Msg(true, 3154, 1, 16, $"The backup set holds a backup of a database other than the existing '{db}' database.", Server.Name, "", 1);
            throw new SqlErr(3013, 16, "RESTORE DATABASE is terminating abnormally.");
        }
        if (db != null && db.Eq(Db)) throw new SqlErr(3102, 16, $"RESTORE cannot process database '{db}' because it is in use by this session. It is recommended that the master database be used when performing this operation.");
        if (db != null) { Srv.Kill(db, this); foreach (var f in Directory.GetFiles(Srv.DbDir(db))) File.Delete(f); }
        else { Srv.CreateDb(name); db = Srv.FindDb(name); foreach (var f in Directory.GetFiles(Srv.DbDir(db))) File.Delete(f); }
        foreach (var e in z.Entries.Where(e => e.Name.EndsWith(".db"))) e.ExtractToFile(Path.Combine(Srv.DbDir(db), e.Name), true);
        long pages = Math.Max(1, z.Entries.Sum(e => e.Length) / 8192);
        Info(4035, $"Processed {pages} pages for database '{db}', file '{db}' on file 1.");
        Info(3014, $"RESTORE DATABASE successfully processed {pages} pages in 0.010 seconds ({pages * 8192 / 10240.0:0.000} MB/sec).");
    }
}
