// Stands in for SQL Server: the catalog views (sys.*, INFORMATION_SCHEMA.*), filled from the catalog into temporary tables when a query names them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServer;

partial class Catalog
{
    const string ObjCols = "name nvarchar(128), object_id int, principal_id int, schema_id int, parent_object_id int, type char(2), type_desc nvarchar(60), create_date datetime, modify_date datetime, is_ms_shipped bit";
    static readonly Dictionary<string, int> TypeIds = new Dictionary<string, int> {
        ["int"] = 56, ["bigint"] = 127, ["smallint"] = 52, ["tinyint"] = 48, ["bit"] = 104, ["decimal"] = 106, ["numeric"] = 108, ["money"] = 60, ["smallmoney"] = 122, ["float"] = 62,
        ["real"] = 59, ["datetime"] = 61, ["smalldatetime"] = 58, ["date"] = 40, ["time"] = 41, ["datetime2"] = 42, ["datetimeoffset"] = 43, ["uniqueidentifier"] = 36, ["nvarchar"] = 231,
        ["nchar"] = 239, ["varchar"] = 167, ["char"] = 175, ["ntext"] = 99, ["text"] = 35, ["image"] = 34, ["varbinary"] = 165, ["binary"] = 173, ["timestamp"] = 189, ["xml"] = 241, ["sql_variant"] = 98 };
    /// <summary>
    /// Any type code not listed here shows up in type_desc unchanged. SQL Server gives every object
    /// type a descriptive name.
    /// </summary>
    static string Desc(string type) => type switch
    {
        "U" => "USER_TABLE", "V" => "VIEW", "P" => "SQL_STORED_PROCEDURE", "PK" => "PRIMARY_KEY_CONSTRAINT", "UQ" => "UNIQUE_CONSTRAINT",
        "F" => "FOREIGN_KEY_CONSTRAINT", "C" => "CHECK_CONSTRAINT", "D" => "DEFAULT_CONSTRAINT", _ => type
    };
    /// <summary>
    /// modify_date always repeats create_date here. SQL Server moves modify_date forward when an
    /// object is altered.
    /// </summary>
    static object[] O(Obj o, params object[] more) =>
        new object[] { o.Name, o.Id, null, SchemaId(o.Schema), o.Parent, o.Type, Desc(o.Type), o.Created, o.Created, 0L }.Concat(more).ToArray();
    static SqlT TypeOf(ColDef c) => SqlT.Parse(c.Identity ? "int" : c.Type);
    IEnumerable<(Obj t, ColDef c, int id, SqlT st)> Columns() =>
        Objs.Where(o => o.Type == "U").SelectMany(o => o.Def.Cols.Select((c, i) => (o, c, i + 1, TypeOf(c))));
    List<object[]> Ft(string sql) => S.Rows("SELECT 1 FROM [dbo].sqlite_master WHERE name = '__ftidx'").Count == 0 ? new List<object[]>() : S.Rows(sql);
    static readonly string[] Unique = { "PK", "UQ" };

    Dictionary<string, (string cols, Func<IEnumerable<object[]>> rows)> Views() => new Dictionary<string, (string, Func<IEnumerable<object[]>>)>
    {
        // Compatibility level, collation, access mode, state, recovery model and the full-text
        // flag are the same fixed values for every database. SQL Server reports each database's
        // own settings.
        ["sys.databases"] = ("name nvarchar(128), database_id int, create_date datetime, compatibility_level tinyint, collation_name nvarchar(128), user_access_desc nvarchar(60), state tinyint, state_desc nvarchar(60), recovery_model_desc nvarchar(60), is_fulltext_enabled bit, is_read_only bit",
            () => S.Srv.Databases().Select(d => new object[] { d, S.Srv.DbId(d), S.Srv.Created(d), 150L, "SQL_Latin1_General_CP1_CI_AS", "MULTI_USER", 0L, "ONLINE", "SIMPLE", 1L, 0L })),
        ["sys.sysdatabases"] = ("name nvarchar(128), dbid smallint, crdate datetime, filename nvarchar(260)",
            () => S.Srv.Databases().Select(d => new object[] { d, S.Srv.DbId(d), S.Srv.Created(d), S.Srv.DbDir(d) })),
        ["sys.schemas"] = ("name nvarchar(128), schema_id int, principal_id int",
            () => Schemas().Concat(new[] { "guest", "INFORMATION_SCHEMA", "sys" }).Select(s => new object[] { s, SchemaId(s), 1L })),
        ["sys.objects"] = (ObjCols, () => Objs.Where(o => o.Type != "IX").Select(o => O(o))),
        ["sys.tables"] = (ObjCols, () => Objs.Where(o => o.Type == "U").Select(o => O(o))),
        ["sys.procedures"] = (ObjCols, () => Objs.Where(o => o.Type == "P").Select(o => O(o))),
        ["sys.foreign_keys"] = (ObjCols + ", referenced_object_id int, delete_referential_action_desc nvarchar(60), update_referential_action_desc nvarchar(60), is_disabled bit",
            () => Objs.Where(o => o.Type == "F").Select(o => O(o, Hash(o.Con.Ref), (o.Con.OnDelete ?? "NO_ACTION").Replace(' ', '_'), (o.Con.OnUpdate ?? "NO_ACTION").Replace(' ', '_'), 0L))),
        ["sys.default_constraints"] = (ObjCols + ", parent_column_id int, definition nvarchar(4000)",
            () => Objs.Where(o => o.Type == "D").Select(o => O(o, (long)ById(o.Parent).Def.Cols.FindIndex(c => c.Name == o.Con.Cols[0]) + 1, "(" + o.Con.Expr + ")"))),
        ["sys.sysobjects"] = ("name nvarchar(128), id int, xtype char(2), type char(2), uid smallint, parent_obj int, crdate datetime",
            () => Objs.Where(o => o.Type != "IX").Select(o => new object[] { o.Name, o.Id, o.Type == "PK" ? "K" : o.Type, o.Type == "PK" ? "K" : o.Type, SchemaId(o.Schema), o.Parent, o.Created })),
        ["sys.columns"] = ("object_id int, name nvarchar(128), column_id int, system_type_id tinyint, user_type_id int, max_length smallint, precision tinyint, scale tinyint, is_nullable bit, is_identity bit, is_computed bit, collation_name nvarchar(128), default_object_id int",
            () => Columns().Select(x => new object[] { x.t.Id, x.c.Name, (long)x.id, (long)TypeIds[x.st.Name], (long)TypeIds[x.st.Name], MaxLen(x.st), (long)(x.st.Tds == 0x26 ? (x.st.Len == 8 ? 19 : x.st.Len == 4 ? 10 : x.st.Len == 2 ? 5 : 3) : x.st.Prec), (long)x.st.Scale,
                x.c.NotNull || x.c.Identity || x.t.Def.Cons.Any(k => k.Kind == "PK" && k.Cols.Contains(x.c.Name, Ext.CI)) ? 0L : 1L, x.c.Identity ? 1L : 0L, 0L,
                x.st.IsChar ? "SQL_Latin1_General_CP1_CI_AS" : null, x.c.DefName != null ? Hash(x.t.Schema + "." + x.c.DefName) : 0L })),
        ["sys.indexes"] = ("object_id int, name nvarchar(128), index_id int, type tinyint, type_desc nvarchar(60), is_unique bit, is_primary_key bit, is_unique_constraint bit, is_disabled bit",
            () => Objs.Where(o => o.Type == "U").SelectMany(o =>
            {
                var l = new List<object[]>(); long id = 2;
                if (!o.Def.Cons.Any(c => c.Kind == "PK")) l.Add(new object[] { o.Id, null, 0L, 0L, "HEAP", 0L, 0L, 0L, 0L });
                foreach (var c in o.Def.Cons.Where(c => Unique.Contains(c.Kind))) l.Add(new object[] { o.Id, c.Name, c.Kind == "PK" ? 1L : id++, c.Kind == "PK" ? 1L : 2L, c.Kind == "PK" ? "CLUSTERED" : "NONCLUSTERED", 1L, c.Kind == "PK" ? 1L : 0L, c.Kind == "UQ" ? 1L : 0L, 0L });
                foreach (var x in Objs.Where(x => x.Type == "IX" && x.Parent == o.Id)) l.Add(new object[] { o.Id, x.Name, id++, 2L, "NONCLUSTERED", x.Sql.StartsWith("CREATE UNIQUE", StringComparison.OrdinalIgnoreCase) ? 1L : 0L, 0L, 0L, 0L });
                return l;
            })),
        ["sys.fulltext_catalogs"] = ("fulltext_catalog_id int, name nvarchar(128), path nvarchar(260), is_default bit, is_accent_sensitivity_on bit",
            () => Ft("SELECT name, isdefault, accent FROM [dbo].[__ftcat]").Select(r => new object[] { Hash("ftcat:" + r[0]) % 60000 + 5, r[0], null, r[1], r[2] })),
        ["sys.fulltext_indexes"] = ("object_id int, unique_index_id int, fulltext_catalog_id int, is_enabled bit, change_tracking_state char(1), change_tracking_state_desc nvarchar(60)",
            () => Ft("SELECT tbl, catalog FROM [dbo].[__ftidx]").Select(r => new object[] { Hash((string)r[0]), 1L, Hash("ftcat:" + r[1]) % 60000 + 5, 1L, "A", "AUTO" })),
        ["information_schema.tables"] = ("TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), TABLE_TYPE varchar(10)",
            () => Objs.Where(o => o.Type == "U" || o.Type == "V").Select(o => new object[] { S.Db, o.Schema, o.Name, o.Type == "U" ? "BASE TABLE" : "VIEW" })),
        ["information_schema.columns"] = ("TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), COLUMN_NAME nvarchar(128), ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar(4000), IS_NULLABLE varchar(3), DATA_TYPE nvarchar(128), CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION tinyint, NUMERIC_SCALE int",
            () => Columns().Select(x => new object[] { S.Db, x.t.Schema, x.t.Name, x.c.Name, (long)x.id, x.c.Default == null ? null : "(" + x.c.Default + ")",
                x.c.NotNull || x.c.Identity ? "NO" : "YES", x.st.Name, x.st.IsChar || x.st.Tds == 0xA5 ? (x.st.Max ? -1L : x.st.Len) : null, x.st.Tds == 0x6A || x.st.Tds == 0x6C ? (long)x.st.Prec : null, x.st.Tds == 0x6A || x.st.Tds == 0x6C ? (long)x.st.Scale : null })),
    };

    /// <summary>(Re)fills the temporary tables behind the catalog views a statement names.</summary>
    public void Materialize(IEnumerable<string> names)
    {
        var views = Views();
        foreach (var n in names)
        {
            if (!views.TryGetValue(n, out var v)) throw new SqlErr(208, 16, $"Invalid object name '{n}'.", true);
            var cols = v.cols.Split(", ");
            S.Exec($"DROP TABLE IF EXISTS temp.{Tr.B(n)}");
            S.Exec($"CREATE TEMP TABLE {Tr.B(n)} ({string.Join(", ", cols.Select(c => c.Contains("char") ? c + " COLLATE CI" : c))})");
            var ins = $"INSERT INTO temp.{Tr.B(n)} VALUES ({string.Join(",", cols.Select((c, i) => "@p" + i))})";
            var f = new Frame();
            foreach (var row in v.rows())
            {
                for (int i = 0; i < cols.Length; i++) f.Vars["p" + i] = new Var { V = row[i] };
                S.Run(ins, null, f);
            }
        }
    }
}
