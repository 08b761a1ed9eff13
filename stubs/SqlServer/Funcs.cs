// Stands in for SQL Server: its value conversions and built-in functions, registered as SQLite functions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer;

/// <summary>
/// Maps SQL Server behaviour onto SQLite. Conv converts between the text, integer and real values
/// SQLite holds and SQL Server types. Funcs builds T-SQL operators and built-in functions on those
/// conversions, and Register installs them on one connection, binding the catalog and error
/// functions to the Session passed in. Failures are raised as SqlErr, which also keeps the latest
/// error per thread.
/// </summary>
static class Ext
{
    public static bool Eq(this string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    public static readonly StringComparer CI = StringComparer.OrdinalIgnoreCase;
}

/// <summary>A SQL Server error: number, class (severity), state; Abort ends the batch.</summary>
class SqlErr : Exception
{
    public int Num, Class, State = 1; public bool Abort;
    [ThreadStatic] public static SqlErr Last;
    public SqlErr(int num, int cls, string msg, bool abort = false) : base(msg) { Num = num; Class = cls; Abort = abort; Last = this; }
}

/// <summary>Conversions between the values SQLite holds, .NET values and SQL Server types.
/// Dates are held as text "yyyy-MM-dd HH:mm:ss.fff", uniqueidentifiers as upper-case text, bits as 0/1.</summary>
static class Conv
{
    public static readonly CultureInfo IC = CultureInfo.InvariantCulture;
    public const string DF = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly Regex Canon = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");
    public static bool IsCanonDate(string s) => s.Length == 23 && Canon.IsMatch(s);
    static string Kind(object v) => v is string ? "nvarchar" : v is double ? "float" : "int";
    static SqlErr Fail(object v, string to) => new SqlErr(245, 16, $"Conversion failed when converting the {Kind(v)} value '{v}' to data type {to}.");

    public static long ToLong(object v)
    {
        switch (v)
        {
            case long l: return l;
            case double d: return (long)Math.Truncate(d);
            case decimal m: return (long)Math.Truncate(m);
            case bool b: return b ? 1 : 0;
            case DateTime dt: return (dt - new DateTime(1900, 1, 1)).Days;
            case string s:
                var t = s.Trim();
                if (long.TryParse(t, NumberStyles.AllowLeadingSign, IC, out var r)) return r;
                if (t == "") return 0;
                if (IsCanonDate(s)) return ToLong(ToDate(s));
                throw Fail(s, "int");
        }
        return Convert.ToInt64(v, IC);
    }
    public static double ToDbl(object v)
    {
        if (v is string s)
        {
            if (double.TryParse(s.Trim(), NumberStyles.Float, IC, out var d)) return d;
            if (s.Trim() == "") return 0;
            throw new SqlErr(8114, 16, "Error converting data type nvarchar to float.");
        }
        if (v is DateTime dt) return (dt - new DateTime(1900, 1, 1)).TotalDays;
        return Convert.ToDouble(v, IC);
    }
    public static decimal ToDec(object v)
    {
        if (v is string s)
        {
            if (decimal.TryParse(s.Trim(), NumberStyles.Float, IC, out var d)) return d;
            throw new SqlErr(8114, 16, "Error converting data type nvarchar to numeric.");
        }
        if (v is double f) return (decimal)f;
        return Convert.ToDecimal(v, IC);
    }
    public static bool ToBool(object v) => v is string s ? (s.Trim().ToLowerInvariant() switch { "true" => true, "false" => false, _ => ToLong(s) != 0 }) : v is bool b ? b : ToDbl(v) != 0;
    static readonly string[] Formats = { "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss",
        "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ssZ", "MM/dd/yyyy", "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt", "HH:mm:ss", "HH:mm:ss.FFFFFFF", "MMM d yyyy h:mmtt" };
    public static DateTime ToDate(object v)
    {
        switch (v)
        {
            case DateTime d: return d;
            case string s:
                s = s.Trim();
                if (DateTime.TryParseExact(s, DF, IC, DateTimeStyles.None, out var r) || DateTime.TryParseExact(s, Formats, IC, DateTimeStyles.AllowWhiteSpaces, out r)
                    || DateTime.TryParse(s, IC, DateTimeStyles.AllowWhiteSpaces, out r)) return r;
                if (s == "") return new DateTime(1900, 1, 1);
                throw new SqlErr(241, 16, "Conversion failed when converting date and/or time from character string.");
            case long: case double:
                var days = ToDbl(v);
                if (days < -53690 || days > 2958463) throw new SqlErr(8115, 16, "Arithmetic overflow error converting expression to data type datetime.");
                return new DateTime(1900, 1, 1).AddDays(days);
        }
        throw new SqlErr(529, 16, "Explicit conversion to data type datetime is not allowed.");
    }
    public static Guid ToGuid(object v)
    {
        if (v is Guid g) return g;
        if (v is byte[] b && b.Length == 16) return new Guid(b);
        if (v is string s && Guid.TryParse(s, out g)) return g;
        throw new SqlErr(8169, 16, "Conversion failed when converting from a character string to uniqueidentifier.");
    }
    public static byte[] ToBytes(object v) => v switch
    {
        byte[] b => b,
        string s => SqlT.Ansi.GetBytes(s),
        long l => BitConverter.GetBytes(l).Reverse().ToArray(),
        Guid g => g.ToByteArray(),
        _ => SqlT.Ansi.GetBytes(ToStr(v))
    };
    public static string ToStr(object v) => v switch
    {
        null => null,
        string s => s,
        double d => d.ToString("R", IC),
        DateTime dt => dt.ToString(DF, IC),
        Guid g => g.ToString().ToUpperInvariant(),
        byte[] b => "0x" + Convert.ToHexString(b),
        bool b => b ? "1" : "0",
        IFormattable f => f.ToString(null, IC),
        _ => v.ToString()
    };

    /// <summary>A .NET value (parameter) in the form SQLite holds it.</summary>
    public static object ToDb(object v) => v switch
    {
        null or DBNull => null,
        bool b => b ? 1L : 0L,
        int or short or byte or sbyte or ushort or uint => Convert.ToInt64(v),
        float f => (double)f,
        decimal m => m == Math.Truncate(m) && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m,
        DateTime d => d.ToString(DF, IC),
        Guid g => g.ToString().ToUpperInvariant(),
        TimeSpan ts => ts.ToString(),
        _ => v
    };

    /// <summary>A value converted to a SQL Server type, in the form SQLite holds it (CAST, variable and parameter assignment).</summary>
    public static object Coerce(object v, SqlT t)
    {
        if (v is DBNull || v == null || t == null) return v is DBNull ? null : v;
        switch (t.Tds)
        {
            case 0x26:
                long l = ToLong(v);
                long max = t.Len == 1 ? 255 : t.Len == 2 ? short.MaxValue : t.Len == 4 ? int.MaxValue : long.MaxValue;
                if (l > max || l < (t.Len == 1 ? 0 : -max - 1)) throw new SqlErr(8115, 16, $"Arithmetic overflow error converting expression to data type {t.Name}.");
                return l;
            case 0x68: return ToBool(v) ? 1L : 0L;
            case 0x6D: return t.Len == 4 ? (double)(float)ToDbl(v) : ToDbl(v);
            case 0x6A: case 0x6C: case 0x6E:
                var m = Math.Round(ToDec(v), t.Tds == 0x6E ? 4 : t.Scale, MidpointRounding.AwayFromZero);
                return m == Math.Truncate(m) && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m;
            case 0x6F: case 0x2A: case 0x2B: return ToDate(v).ToString(DF, IC);
            case 0x28: return ToDate(v).Date.ToString(DF, IC);
            case 0x29: return ToDate(v).ToString("HH:mm:ss.fffffff", IC);
            case 0x24: return ToGuid(v).ToString().ToUpperInvariant();
            case 0xA5: case 0x22: var b = ToBytes(v); return t.Max || t.Tds == 0x22 || b.Length <= t.Len ? b : b.Take(t.Len).ToArray();
            default: var s = ToStr(v); return t.Max || t.Len >= s.Length ? s : s.Substring(0, t.Len);
        }
    }

    static readonly Dictionary<int, string> Styles = new Dictionary<int, string> {
        [1] = "MM/dd/yy", [101] = "MM/dd/yyyy", [2] = "yy.MM.dd", [102] = "yyyy.MM.dd", [3] = "dd/MM/yy", [103] = "dd/MM/yyyy", [4] = "dd.MM.yy", [104] = "dd.MM.yyyy",
        [5] = "dd-MM-yy", [105] = "dd-MM-yyyy", [106] = "dd MMM yyyy", [108] = "HH:mm:ss", [8] = "HH:mm:ss", [110] = "MM-dd-yyyy", [111] = "yyyy/MM/dd", [112] = "yyyyMMdd",
        [20] = "yyyy-MM-dd HH:mm:ss", [120] = "yyyy-MM-dd HH:mm:ss", [21] = DF, [121] = DF, [126] = "yyyy-MM-ddTHH:mm:ss.fff", [23] = "yyyy-MM-dd" };
    /// <summary>CONVERT(type, value, style): styles format dates into text and read text as dates.</summary>
    public static object Convert3(string type, object v, object style)
    {
        var t = SqlT.Parse(type, true);
        if (v == null) return null;
        int st = style == null ? -1 : (int)ToLong(style);
        if (st >= 0 && t.IsChar && v is string s0 && IsCanonDate(s0))
        {
            var d = ToDate(s0);
            // Any style missing from the table, including SQL Server styles such as 109 or 113,
            // gets the style 0 layout here; SQL Server gives each of those styles its own layout.
            var txt = Styles.TryGetValue(st, out var f) ? d.ToString(f, IC) : d.ToString("MMM", IC) + " " + d.Day.ToString().PadLeft(2) + d.ToString(" yyyy h:mmtt", IC);
            return Coerce(txt, t);
        }
        if (st >= 0 && t.IsDate && v is string s1 && Styles.TryGetValue(st, out var f1) && DateTime.TryParseExact(s1.Trim(), f1, IC, DateTimeStyles.None, out var d1)) return Coerce(d1, t);
        return Coerce(v, t);
    }

    static string Part(object p) => (ToStr(p) ?? "").ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month", "dy" or "y" or "dayofyear" => "dayofyear",
        "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week", "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "ms", var x => throw new SqlErr(155, 15, $"'{x}' is not a recognized datepart option.")
    };
    public static object DateAdd(object part, object n, object d)
    {
        if (n == null || d == null) return null;
        var x = ToDate(d); double k = ToDbl(n); int i = (int)Math.Truncate(k);
        x = Part(part) switch
        {
            "year" => x.AddYears(i), "quarter" => x.AddMonths(3 * i), "month" => x.AddMonths(i), "week" => x.AddDays(7 * i), "hour" => x.AddHours(i),
            "minute" => x.AddMinutes(i), "second" => x.AddSeconds(i), "ms" => x.AddMilliseconds(i), _ => x.AddDays(i)
        };
        return x.ToString(DF, IC);
    }
    public static object DateDiff(object part, object a, object b)
    {
        if (a == null || b == null) return null;
        DateTime x = ToDate(a), y = ToDate(b);
        return Part(part) switch
        {
            "year" => y.Year - x.Year, "quarter" => (y.Year * 4 + (y.Month - 1) / 3) - (x.Year * 4 + (x.Month - 1) / 3), "month" => (y.Year * 12 + y.Month) - (x.Year * 12 + x.Month),
            "week" => (long)(Math.Floor((y.Date - DateTime.MinValue).Days / 7.0) - Math.Floor((x.Date - DateTime.MinValue).Days / 7.0)),
            "hour" => (long)(y.Ticks / TimeSpan.TicksPerHour - x.Ticks / TimeSpan.TicksPerHour), "minute" => (long)(y.Ticks / TimeSpan.TicksPerMinute - x.Ticks / TimeSpan.TicksPerMinute),
            "second" => (long)(y.Ticks / TimeSpan.TicksPerSecond - x.Ticks / TimeSpan.TicksPerSecond), "ms" => (long)(y.Ticks / TimeSpan.TicksPerMillisecond - x.Ticks / TimeSpan.TicksPerMillisecond),
            _ => (long)(y.Date - x.Date).Days
        };
    }
    public static object DatePart(object part, object d)
    {
        if (d == null) return null;
        var x = ToDate(d);
        // Week and weekday always take Sunday as the first day here; SQL Server's DATEPART follows
        // the SET DATEFIRST setting.
        return Part(part) switch
        {
            "year" => x.Year, "quarter" => (x.Month - 1) / 3 + 1, "month" => x.Month, "dayofyear" => x.DayOfYear, "day" => x.Day,
            "week" => (x.DayOfYear + (int)new DateTime(x.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "weekday" => (int)x.DayOfWeek + 1,
            "hour" => x.Hour, "minute" => x.Minute, "second" => x.Second, _ => (long)x.Millisecond
        };
    }
}

/// <summary>The SQLite functions that the translated T-SQL calls.</summary>
static class Funcs
{
    static object N(object v) => v is DBNull ? null : v;
    static object Num(object v, object other)
    {
        if (v is not string s) return v;
        s = s.Trim();
        if (long.TryParse(s, NumberStyles.AllowLeadingSign, Conv.IC, out var l)) return l;
        if (double.TryParse(s, NumberStyles.Float, Conv.IC, out var d)) return d;
        throw new SqlErr(245, 16, $"Conversion failed when converting the varchar value '{s}' to data type {(other is double ? "float" : "int")}.");
    }
    /// <summary>T-SQL "+" and "-": text joins text, a date moves by days, anything else is arithmetic.</summary>
    public static object Add(object a, object b, int sign)
    {
        a = N(a); b = N(b);
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb)
        {
            if (sign > 0) return sa + sb;
            if (Conv.IsCanonDate(sa) && Conv.IsCanonDate(sb)) return new DateTime(1900, 1, 1).Add(Conv.ToDate(sa) - Conv.ToDate(sb)).ToString(Conv.DF, Conv.IC);
            throw new SqlErr(8117, 16, "Operand data type varchar is invalid for subtract operator.");
        }
        if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
        if (a is string da && Conv.IsCanonDate(da)) return Conv.ToDate(da).AddDays(sign * Conv.ToDbl(b)).ToString(Conv.DF, Conv.IC);
        if (b is string db && Conv.IsCanonDate(db) && sign > 0) return Conv.ToDate(db).AddDays(Conv.ToDbl(a)).ToString(Conv.DF, Conv.IC);
        a = Num(a, b); b = Num(b, a);
        if (a is long x && b is long y) return sign > 0 ? x + y : x - y;
        return sign > 0 ? Conv.ToDbl(a) + Conv.ToDbl(b) : Conv.ToDbl(a) - Conv.ToDbl(b);
    }

    static readonly Dictionary<string, Regex> likeCache = new();
    /// <summary>T-SQL LIKE: % _ [set] [^set], case-insensitive.</summary>
    public static object Like(object pat, object val, object esc)
    {
        if (pat is DBNull || val is DBNull) return null;
        string p = Conv.ToStr(pat), e = esc is string es && es.Length > 0 ? es : null, key = p + "\u0001" + e;
        Regex re;
        lock (likeCache)
            if (!likeCache.TryGetValue(key, out re))
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < p.Length; i++)
                {
                    char c = p[i];
                    if (e != null && c == e[0] && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
                    else if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[' && p.IndexOf(']', i + 1) > i)
                    {
                        int j = p.IndexOf(']', i + 1); var set = p.Substring(i + 1, j - i - 1); i = j;
                        sb.Append('[').Append(set.StartsWith("^") ? "^" + set.Substring(1).Replace("\\", "\\\\") : set.Replace("\\", "\\\\")).Append(']');
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                // Matching here is always case-insensitive; SQL Server's LIKE follows the
                // collation of the column or database.
                likeCache[key] = re = new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            }
        return re.IsMatch(Conv.ToStr(val)) ? 1L : 0L;
    }

    public static void Register(SqliteConnection c, Session s)
    {
        c.CreateCollation("CI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), Conv.IC, CompareOptions.IgnoreCase));
        c.CreateFunction("tsql_add", (object a, object b) => Add(a, b, 1), true);
        c.CreateFunction("tsql_sub", (object a, object b) => Add(a, b, -1), true);
        c.CreateFunction("tsql_div", (object a, object b, long mod) =>
        {
            if (N(a) == null || N(b) == null) return null;
            if (Conv.ToDbl(b) == 0) throw new SqlErr(8134, 16, "Divide by zero error encountered.");
            if (a is long x && b is long y) return mod != 0 ? x % y : x / y;
            return mod != 0 ? Conv.ToDbl(a) % Conv.ToDbl(b) : (object)(Conv.ToDbl(a) / Conv.ToDbl(b));
        }, true);
        c.CreateFunction("tsql_cast", (object v, string t) => Conv.Coerce(N(v), SqlT.Parse(t, true)), true);
        c.CreateFunction("tsql_convert", (string t, object v, object st) => Conv.Convert3(t, N(v), N(st)), true);
        c.CreateFunction("tsql_dateadd", (object p, object n, object d) => Conv.DateAdd(p, N(n), N(d)), true);
        c.CreateFunction("tsql_datediff", (object p, object a, object b) => Conv.DateDiff(p, N(a), N(b)), true);
        c.CreateFunction("tsql_datepart", (object p, object d) => Conv.DatePart(p, N(d)), true);
        c.CreateFunction("tsql_getdate", (long utc) => (utc != 0 ? DateTime.UtcNow : DateTime.Now).ToString(Conv.DF, Conv.IC));
        c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("tsql_len", (object v) => N(v) == null ? null : (object)(long)Conv.ToStr(v).TrimEnd(' ').Length, true);
        c.CreateFunction("tsql_datalength", (object v) => N(v) switch { null => null, byte[] b => (object)(long)b.Length, string x => (long)x.Length * 2, double => 8L, _ => 4L }, true);
        // This search always ignores case, and an empty search string gives the start position.
        // SQL Server's CHARINDEX follows the collation and returns 0 for an empty search string.
        c.CreateFunction("tsql_charindex", (object[] a) => N(a[0]) == null || N(a[1]) == null ? null : (object)(long)(Conv.ToStr(a[1]).IndexOf(Conv.ToStr(a[0]), Math.Max(0, a.Length > 2 && N(a[2]) != null ? (int)Conv.ToLong(a[2]) - 1 : 0), StringComparison.InvariantCultureIgnoreCase) + 1), true);
        // A negative length gives an empty string here and in tsql_right below; SQL Server's LEFT
        // and RIGHT raise an invalid length error.
        c.CreateFunction("tsql_left", (object v, object n) => N(v) == null || N(n) == null ? null : new string(Conv.ToStr(v).Take((int)Math.Max(0, Conv.ToLong(n))).ToArray()), true);
        c.CreateFunction("tsql_right", (object v, object n) => { if (N(v) == null || N(n) == null) return null; var x = Conv.ToStr(v); return x.Substring(Math.Max(0, x.Length - (int)Math.Max(0, Conv.ToLong(n)))); }, true);
        c.CreateFunction("tsql_concat", (object[] a) => string.Concat(a.Select(x => Conv.ToStr(N(x)) ?? "")), true);
        c.CreateFunction("upper", (object v) => N(v) == null ? null : Conv.ToStr(v).ToUpperInvariant(), true);
        c.CreateFunction("lower", (object v) => N(v) == null ? null : Conv.ToStr(v).ToLowerInvariant(), true);
        c.CreateFunction("tsql_isnumeric", (object v) => N(v) is string x ? (double.TryParse(x.Trim(), NumberStyles.Any, Conv.IC, out _) ? 1L : 0L) : N(v) == null ? 0L : 1L, true);
        c.CreateFunction("like", (object p, object v) => Like(p, v, null), true);
        c.CreateFunction("like", (object p, object v, object e) => Like(p, v, e), true);
        // Functions that read the session and its catalog.
        c.CreateFunction("object_id", (object[] a) => s.Cat.ObjectId(Conv.ToStr(N(a[0])), a.Length > 1 ? Conv.ToStr(N(a[1])) : null));
        c.CreateFunction("object_name", (object id) => s.Cat.ById(N(id))?.Name);
        c.CreateFunction("object_schema_name", (object id) => s.Cat.ById(N(id))?.Schema);
        c.CreateFunction("objectproperty", (object id, string p) => s.Cat.Property(N(id), p));
        c.CreateFunction("col_length", (string t, string col) => s.Cat.ColLength(t, col));
        c.CreateFunction("db_name", (object[] a) => a.Length == 0 || N(a[0]) == null ? s.Db : s.Srv.DbName((int)Conv.ToLong(a[0])));
        c.CreateFunction("db_id", (object[] a) => s.Srv.DbId(a.Length == 0 ? s.Db : Conv.ToStr(N(a[0]))));
        // These ignore any argument and always return the session login; SQL Server's SUSER_SNAME
        // and SUSER_NAME return the login for the id given.
        foreach (var n in new[] { "suser_sname", "suser_name", "system_user" }) c.CreateFunction(n, (object[] a) => s.Login);
        // This always returns dbo and ignores any argument; SQL Server returns the user for the id
        // given, or the current user.
        c.CreateFunction("user_name", (object[] a) => "dbo");
        c.CreateFunction("host_name", () => s.Host);
        // The instance name, version and edition are fixed values here; SQL Server reports those
        // of the running server.
        c.CreateFunction("serverproperty", (string p) => p.ToLowerInvariant() switch
        {
            "servername" => (object)Server.Name, "instancename" => "SQLEXPRESS", "productversion" => "15.0.2000.5", "edition" => "Express Edition (64-bit)", "isfulltextinstalled" => 1L, _ => null
        });
        // Here error_line is always 1 and error_procedure is always null; SQL Server reports the
        // line and the procedure where the caught error was raised.
        foreach (var n in new[] { "error_number", "error_message", "error_severity", "error_state", "error_line", "error_procedure" })
            c.CreateFunction<object>(n, () => s.Caught == null ? null : n switch
            {
                "error_number" => (object)s.Caught.Num, "error_message" => s.Caught.Message, "error_severity" => s.Caught.Class, "error_state" => s.Caught.State, "error_line" => (object)1L, _ => null
            });
    }
}
