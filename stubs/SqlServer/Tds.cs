// Stands in for SQL Server: the TDS 7.x wire format (packets, tokens, data types) that System.Data.SqlClient speaks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServer;

/// <summary>A SQL Server data type as declared (name, length, precision, scale) with its TDS type byte.</summary>
class SqlT
{
    public string Name = "int"; public byte Tds = 0x26; public int Len = 4; public byte Prec, Scale; public bool Max;
    public static readonly Encoding Ansi;
    static SqlT() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); Ansi = Encoding.GetEncoding(1252); }
    public bool IsChar => Tds == 0xE7 || Tds == 0xA7 || Tds == 0x63 || Tds == 0x23;
    public bool IsUni => Tds == 0xE7 || Tds == 0x63;
    public bool IsDate => Tds == 0x6F || Tds == 0x28;
    public bool IsNum => Tds == 0x26 || Tds == 0x68 || Tds == 0x6D || Tds == 0x6A || Tds == 0x6C || Tds == 0x6E;
    public override string ToString() => Name + (IsChar && Tds != 0x63 && Tds != 0x23 || Tds == 0xA5 ? "(" + (Max ? "max" : Len.ToString()) + ")" : Tds == 0x6A || Tds == 0x6C ? $"({Prec},{Scale})" : "");

    /// <summary>Parses a declared type such as "nvarchar(50)", "[decimal](18, 2)", "varchar(max)" or "INTEGER".</summary>
    public static SqlT Parse(string decl, bool cast = false)
    {
        if (decl == null) return null;
        string s = decl.Replace("[", "").Replace("]", "").Trim().ToLowerInvariant(), a = null, b = null;
        int p = s.IndexOf('(');
        if (p > 0) { var args = s.Substring(p + 1).TrimEnd(')', ' ').Split(','); a = args[0].Trim(); if (args.Length > 1) b = args[1].Trim(); s = s.Substring(0, p).Trim(); }
        var t = new SqlT { Name = s };
        if (a == "-1") a = "max";
        int n = a == null || a == "max" ? -1 : int.Parse(a);
        switch (s)
        {
            case "integer": case "int": t.Name = "int"; break;
            case "bigint": t.Len = 8; break;
            case "smallint": t.Len = 2; break;
            case "tinyint": t.Len = 1; break;
            case "bit": t.Tds = 0x68; t.Len = 1; break;
            case "float": case "double": t.Name = "float"; t.Tds = 0x6D; t.Len = n > 0 && n <= 24 ? 4 : 8; if (t.Len == 4) t.Name = "real"; break;
            case "real": t.Tds = 0x6D; break;
            case "decimal": case "numeric": case "dec":
                t.Tds = s == "numeric" ? (byte)0x6C : (byte)0x6A; t.Name = s == "dec" ? "decimal" : s; t.Len = 17;
                t.Prec = (byte)(n > 0 ? n : 18); t.Scale = (byte)(b == null ? 0 : int.Parse(b)); break;
            // smallmoney gets the 8-byte money length here. SQL Server sends smallmoney as a
            // 4-byte value.
            case "money": case "smallmoney": t.Tds = 0x6E; t.Len = 8; break;
            // All of these go out as 8-byte datetime. SQL Server sends smalldatetime in 4 bytes
            // and has wire types of its own for datetime2, datetimeoffset and time for clients
            // that support them.
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": case "time": t.Tds = 0x6F; t.Len = 8; break;
            case "date": t.Tds = 0x28; t.Len = 3; break;
            case "uniqueidentifier": t.Tds = 0x24; t.Len = 16; break;
            // xml, sql_variant and hierarchyid are treated as nvarchar here. SQL Server has its
            // own wire types for them.
            case "nvarchar": case "nchar": case "sysname": case "xml": case "sql_variant": case "hierarchyid":
                t.Tds = 0xE7; t.Len = s == "sysname" ? 128 : n > 0 ? n : a == null ? (cast ? 30 : 1) : 4000; t.Max = a == "max" || s == "xml" || s == "sql_variant";
                if (s != "nchar") t.Name = "nvarchar"; break;
            case "varchar": case "char": case "character":
                t.Tds = 0xA7; t.Len = n > 0 ? n : a == null ? (cast ? 30 : 1) : 8000; t.Max = a == "max"; if (s == "character") t.Name = "char"; break;
            case "ntext": t.Tds = 0x63; t.Len = int.MaxValue; break;
            case "text": t.Tds = 0x23; t.Len = int.MaxValue; break;
            case "image": t.Tds = 0x22; t.Len = int.MaxValue; break;
            case "varbinary": case "binary": case "timestamp": case "rowversion":
                // varbinary without a length gets 8 and binary in a CAST gets 1. SQL Server gives
                // both a length of 1 in a declaration and 30 in a CAST.
                t.Tds = 0xA5; t.Len = n > 0 ? n : s == "binary" && a == null ? 1 : 8; t.Max = a == "max"; if (s == "rowversion") t.Name = "timestamp"; break;
            default: throw new SqlErr(2715, 16, $"Column, parameter, or variable: Cannot find data type {s}.");
        }
        return t;
    }

    /// <summary>The type a result column gets from the values it holds when no declared type is known.</summary>
    public static SqlT Infer(List<object[]> rows, int c)
    {
        bool str = false, dbl = false, lng = false, bin = false, dt = true, big = false; int len = 1;
        foreach (var r in rows)
        {
            var v = r[c];
            if (v == null) continue;
            if (v is string s) { str = true; len = Math.Max(len, s.Length); if (dt && !Conv.IsCanonDate(s)) dt = false; }
            else if (v is double) dbl = true;
            else if (v is long l) { lng = true; if (l > int.MaxValue || l < int.MinValue) big = true; }
            else if (v is byte[] bb) { bin = true; len = Math.Max(len, bb.Length); }
        }
        if (str) return dt && !dbl && !lng && !bin ? Parse("datetime") : Parse(len > 4000 ? "nvarchar(max)" : "nvarchar(4000)");
        if (bin) return Parse(len > 8000 ? "varbinary(max)" : "varbinary(8000)");
        if (dbl) return Parse("float");
        return Parse(big ? "bigint" : "int");
    }
}

/// <summary>A result column: its name and type.</summary>
class Col { public string Name; public SqlT T; public ushort Flags = 0x0009; public Col(string n, SqlT t) { Name = n; T = t; } }

/// <summary>Builds one response: a stream of TDS tokens that is then cut into packets.</summary>
class TdsOut
{
    readonly MemoryStream ms = new MemoryStream();
    readonly BinaryWriter w;
    long lastDone = -1;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    public TdsOut() { w = new BinaryWriter(ms); }

    void BVar(string s) { s ??= ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVar(string s) { s ??= ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    void Token(byte tok, Action<BinaryWriter> body)
    {
        var m = new MemoryStream(); var bw = new BinaryWriter(m); body(bw); bw.Flush();
        w.Write(tok); w.Write((ushort)m.Length); w.Write(m.ToArray());
    }
    static void BV(BinaryWriter b, string s) { s ??= ""; b.Write((byte)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }

    public void Env(byte type, string nv, string ov) => Token(0xE3, b => { b.Write(type); BV(b, nv); BV(b, ov); });
    public void EnvB(byte type, byte[] nv, byte[] ov) => Token(0xE3, b => { b.Write(type); b.Write((byte)nv.Length); b.Write(nv); b.Write((byte)ov.Length); b.Write(ov); });

    public void Msg(bool err, int num, int state, int cls, string text, string server, string proc, int line) => Token(err ? (byte)0xAA : (byte)0xAB, b =>
    {
        b.Write(num); b.Write((byte)state); b.Write((byte)cls);
        b.Write((ushort)text.Length); b.Write(Encoding.Unicode.GetBytes(text)); BV(b, server); BV(b, proc); b.Write(line);
    });

    public void LoginAck(uint tdsVersion) => Token(0xAD, b =>
    {
        b.Write((byte)1); b.Write((byte)(tdsVersion >> 24)); b.Write((byte)(tdsVersion >> 16)); b.Write((byte)(tdsVersion >> 8)); b.Write((byte)tdsVersion);
        // The program version in LOGINACK is a fixed value here. SQL Server sends its own build.
        BV(b, "Microsoft SQL Server"); b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
    });

    public const ushort More = 1, Error = 2, Count = 0x10, Attn = 0x20;
    public void Done(byte tok, ushort status, ushort cmd, long count)
    {
        lastDone = ms.Position; w.Write(tok); w.Write((ushort)(status | More)); w.Write(cmd); w.Write(count);
    }
    public void ReturnStatus(int v) { w.Write((byte)0x79); w.Write(v); }
    public void ReturnValue(int ord, string name, SqlT t, object v)
    {
        w.Write((byte)0xAC); w.Write((ushort)ord); BVar(name); w.Write((byte)1); w.Write(0); w.Write((ushort)1); TypeInfo(t); Value(t, v);
    }

    public void ColMeta(List<Col> cols)
    {
        w.Write((byte)0x81); w.Write((ushort)cols.Count);
        foreach (var c in cols)
        {
            w.Write(c.T.Name == "timestamp" ? 80 : 0); w.Write(c.Flags); TypeInfo(c.T);
            // Text, ntext and image columns always name a one-part table "t" here. SQL Server
            // sends the real table name.
            if (c.T.Tds == 0x63 || c.T.Tds == 0x23 || c.T.Tds == 0x22) { w.Write((byte)1); UsVar("t"); }
            BVar(c.Name);
        }
    }
    /// <summary>A result set; a value that doesn't convert to its column's type leaves nothing written.</summary>
    public void Result(List<Col> cols, List<object[]> rows, byte[] keyInfo = null)
    {
        w.Flush(); long pos = ms.Position;
        try { ColMeta(cols); if (keyInfo != null) w.Write(keyInfo); foreach (var r in rows) Row(cols, r); }
        catch { w.Flush(); ms.SetLength(pos); throw; }
    }
    void Row(List<Col> cols, object[] vals) { w.Write((byte)0xD1); for (int i = 0; i < cols.Count; i++) Value(cols[i].T, vals[i]); }

    void TypeInfo(SqlT t)
    {
        w.Write(t.Tds);
        switch (t.Tds)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: w.Write((byte)t.Len); break;
            // Decimal and numeric are declared 17 bytes long for every precision. SQL Server sizes
            // them by precision as 5, 9, 13 or 17 bytes.
            case 0x6A: case 0x6C: w.Write((byte)17); w.Write(t.Prec); w.Write(t.Scale); break;
            // Every character column carries the same fixed collation. SQL Server sends each
            // column's own collation.
            case 0xE7: case 0xA7: w.Write((ushort)(t.Max ? 0xFFFF : Math.Min(8000, t.Len * (t.IsUni ? 2 : 1)))); w.Write(Collation); break;
            case 0xA5: w.Write((ushort)(t.Max ? 0xFFFF : Math.Min(8000, t.Len))); break;
            case 0x63: case 0x23: w.Write(int.MaxValue); w.Write(Collation); break;
            case 0x22: w.Write(int.MaxValue); break;
        }
    }

    static readonly DateTime D1900 = new DateTime(1900, 1, 1);

    void Value(SqlT t, object v)
    {
        if (v is DBNull) v = null;
        switch (t.Tds)
        {
            case 0x26:
                if (v == null) { w.Write((byte)0); break; }
                long l = Conv.ToLong(v); w.Write((byte)t.Len);
                if (t.Len == 1) w.Write((byte)l); else if (t.Len == 2) w.Write((short)l); else if (t.Len == 4) w.Write((int)l); else w.Write(l);
                break;
            case 0x68: if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Conv.ToBool(v) ? 1 : 0)); } break;
            case 0x6D:
                if (v == null) { w.Write((byte)0); break; }
                w.Write((byte)t.Len); if (t.Len == 4) w.Write((float)Conv.ToDbl(v)); else w.Write(Conv.ToDbl(v)); break;
            case 0x6A: case 0x6C:
                {
                    if (v == null) { w.Write((byte)0); break; }
                    decimal d = Math.Round(Conv.ToDec(v), t.Scale, MidpointRounding.AwayFromZero);
                    var bytes = BigInteger.Parse(Math.Abs(d).ToString("F" + t.Scale, Conv.IC).Replace(".", "")).ToByteArray(); w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1));
                    for (int i = 0; i < 16; i++) w.Write(i < bytes.Length ? bytes[i] : (byte)0);
                    break;
                }
            case 0x6E:
                {
                    if (v == null) { w.Write((byte)0); break; }
                    long m = (long)Math.Round(Conv.ToDec(v) * 10000m); w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((int)m);
                    break;
                }
            case 0x6F:
                {
                    if (v == null) { w.Write((byte)0); break; }
                    var d = Conv.ToDate(v); w.Write((byte)8);
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond); int days = (d.Date - D1900).Days;
                    if (ticks >= 300L * 86400) { ticks = 0; days++; }
                    w.Write(days); w.Write((uint)ticks); break;
                }
            case 0x28:
                if (v == null) { w.Write((byte)0); break; }
                int days3 = (Conv.ToDate(v).Date - DateTime.MinValue).Days; w.Write((byte)3); w.Write((byte)days3); w.Write((byte)(days3 >> 8)); w.Write((byte)(days3 >> 16));
                break;
            case 0x24: if (v == null) w.Write((byte)0); else { w.Write((byte)16); w.Write(Conv.ToGuid(v).ToByteArray()); } break;
            case 0xE7: case 0xA7: case 0xA5:
                {
                    byte[] b = v == null ? null : t.Tds == 0xA5 ? Conv.ToBytes(v) : (t.IsUni ? Encoding.Unicode : SqlT.Ansi).GetBytes(Conv.ToStr(v));
                    if (t.Max)
                    {
                        if (b == null) { w.Write(ulong.MaxValue); break; }
                        w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0);
                    }
                    else if (b == null) w.Write((ushort)0xFFFF);
                    else { w.Write((ushort)b.Length); w.Write(b); }
                    break;
                }
            case 0x63: case 0x23: case 0x22:
                {
                    if (v == null) { w.Write((byte)0); break; }
                    byte[] b = t.Tds == 0x22 ? Conv.ToBytes(v) : (t.Tds == 0x63 ? Encoding.Unicode : SqlT.Ansi).GetBytes(Conv.ToStr(v));
                    // The text pointer and timestamp ahead of each text, ntext or image value are
                    // all zeros here, not a real pointer.
                    w.Write((byte)16); w.Write(new byte[16]); w.Write(new byte[8]); w.Write(b.Length); w.Write(b);
                    break;
                }
        }
    }

    /// <summary>The finished token stream; the last DONE loses its "more" bit, and a response without one gets a final DONE.</summary>
    public byte[] Finish()
    {
        w.Flush();
        if (lastDone < 0 || lastDone + 13 != ms.Length) { Done(0xFD, 0, 0, 0); w.Flush(); }
        var a = ms.ToArray(); a[lastDone + 1] &= 0xFE; return a;
    }
}

/// <summary>Reads TDS values out of a request (RPC parameters, login, transaction requests).</summary>
class TdsIn
{
    readonly byte[] d; public int P;
    public TdsIn(byte[] data, int pos = 0) { d = data; P = pos; }
    public bool End => P >= d.Length;
    public byte Peek => d[P];
    public byte B() => d[P++];
    public ushort U16() { var v = BitConverter.ToUInt16(d, P); P += 2; return v; }
    public int I32() { var v = BitConverter.ToInt32(d, P); P += 4; return v; }
    public long I64() { var v = BitConverter.ToInt64(d, P); P += 8; return v; }
    public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(d, P, r, 0, n); P += n; return r; }
    public string BVar() { int n = B(); var s = Encoding.Unicode.GetString(d, P, n * 2); P += n * 2; return s; }
    public string UsVar() { int n = U16(); var s = Encoding.Unicode.GetString(d, P, n * 2); P += n * 2; return s; }
    public void SkipHeaders() { if (d.Length >= 4 && BitConverter.ToInt32(d, 0) <= d.Length && BitConverter.ToInt32(d, 0) >= 4 && P == 0) P = BitConverter.ToInt32(d, 0); }

    byte[] Plp()
    {
        ulong total = (ulong)I64(); if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) > 0;) ms.Write(Bytes(n), 0, n);
        return ms.ToArray();
    }

    /// <summary>Reads one TYPE_INFO and the value that follows it.</summary>
    public object Value(out SqlT t)
    {
        byte tds = B(); t = new SqlT { Tds = tds };
        switch (tds)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    int max = B(); t = SqlT.Parse(tds switch { 0x26 => max == 1 ? "tinyint" : max == 2 ? "smallint" : max == 8 ? "bigint" : "int", 0x68 => "bit", 0x6D => max == 4 ? "real" : "float", 0x6E => "money", 0x6F => "datetime", _ => "uniqueidentifier" });
                    int n = B(); if (n == 0) return null;
                    switch (tds)
                    {
                        case 0x26: return n == 1 ? B() : n == 2 ? (short)U16() : n == 4 ? I32() : I64();
                        case 0x68: return (long)B();
                        case 0x6D: if (n == 4) { P += 4; return (double)BitConverter.ToSingle(d, P - 4); } P += 8; return BitConverter.ToDouble(d, P - 8);
                        case 0x24: return new Guid(Bytes(16));
                        case 0x6E: return n == 4 ? I32() / 10000m : ((long)I32() << 32 | (uint)I32()) / 10000m;
                        default: return n == 4 ? new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16()) : new DateTime(1900, 1, 1).AddDays(I32()).AddTicks((long)Math.Round((uint)I32() * (TimeSpan.TicksPerSecond / 300.0)));
                    }
                }
            case 0x6A: case 0x6C:
                {
                    B(); t = SqlT.Parse($"{(tds == 0x6A ? "decimal" : "numeric")}({B()},{B()})");
                    int n = B(); if (n == 0) return null;
                    int sign = B(); var bi = new BigInteger(Bytes(n - 1), true);
                    decimal v = (decimal)bi / (decimal)Math.Pow(10, t.Scale);
                    return sign == 0 ? -v : v;
                }
            case 0x28: { t = SqlT.Parse("date"); int n = B(); if (n == 0) return null; var b = Bytes(3); return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16); }
            case 0xE7: case 0xA7: case 0xA5: case 0xAD: case 0xAF: case 0xEF:
                {
                    int max = U16(); bool chr = tds != 0xA5 && tds != 0xAD, uni = tds == 0xE7 || tds == 0xEF;
                    if (chr) P += 5;
                    t = SqlT.Parse((uni ? "nvarchar" : chr ? "varchar" : "varbinary") + (max == 0xFFFF ? "(max)" : $"({Math.Max(1, uni ? max / 2 : max)})"));
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                    if (b == null) return null;
                    return chr ? (uni ? Encoding.Unicode : SqlT.Ansi).GetString(b) : b;
                }
            case 0x63: case 0x23: case 0x22:
                {
                    I32(); if (tds != 0x22) P += 5;
                    t = SqlT.Parse(tds == 0x63 ? "ntext" : tds == 0x23 ? "text" : "image");
                    int n = I32(); if (n == -1) return null;
                    var b = Bytes(n); return tds == 0x22 ? b : (tds == 0x63 ? Encoding.Unicode : SqlT.Ansi).GetString(b);
                }
            default: throw new SqlErr(8009, 16, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x{tds:X2} is not supported.");
        }
    }
}
