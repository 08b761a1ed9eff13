// Stands in for SQL Server (instance SQLEXPRESS): a TDS server on 127.0.0.1 with the SQL Browser answer on UDP 1434;
// databases are folders of SQLite files, one per schema, under the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer;

class Server
{
    static int version;
    public static int Version => Volatile.Read(ref version);
    public static void Changed() => Interlocked.Increment(ref version);
    public static readonly string Name = Environment.MachineName.ToUpperInvariant() + "\\SQLEXPRESS";
    public string DataDir; public int Port;
    readonly List<Session> sessions = new(); int spid = 50;

    static void Main(string[] args)
    {
        var srv = new Server { Port = 1433, DataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".sqlserver-standin") };
        bool browser = true;
        for (int i = 0; i < args.Length; i++)
            switch (args[i])
            {
                case "--port": srv.Port = int.Parse(args[++i]); break;
                case "--data": srv.DataDir = Path.GetFullPath(args[++i]); break;
                case "--no-browser": browser = false; break;
                default: Console.Error.WriteLine("usage: SqlServer [--port N] [--data DIR] [--no-browser]"); Environment.Exit(2); break;
            }
        Directory.CreateDirectory(srv.DataDir);
        if (srv.FindDb("master") == null) srv.CreateDb("master");
        var addrs = new List<IPAddress> { IPAddress.Loopback };
        try { addrs.AddRange(Dns.GetHostAddresses(Environment.MachineName).Where(a => IPAddress.IsLoopback(a) && a.AddressFamily == AddressFamily.InterNetwork && !a.Equals(IPAddress.Loopback))); } catch (SocketException) { }
        var first = new TcpListener(IPAddress.Loopback, srv.Port); first.Start();
        srv.Port = ((IPEndPoint)first.LocalEndpoint).Port;
        var listeners = new List<TcpListener> { first };
        foreach (var a in addrs.Skip(1).Distinct()) { var l = new TcpListener(a, srv.Port); l.Start(); listeners.Add(l); }
        if (browser) foreach (var a in addrs.Distinct()) srv.Browser(a);
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{srv.Port}, data in {srv.DataDir}");
        foreach (var l in listeners.Skip(1)) new Thread(() => srv.Accept(l)) { IsBackground = true }.Start();
        srv.Accept(first);
    }

    void Accept(TcpListener l)
    {
        while (true) { var c = l.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); }
    }

    /// <summary>SQL Server Resolution Protocol: names this instance's TCP port to clients asking for SQLEXPRESS.</summary>
    void Browser(IPAddress a)
    {
        UdpClient u;
        try { u = new UdpClient(new IPEndPoint(a, 1434)); }
        catch (SocketException e) { Console.Error.WriteLine($"warning: SQL Browser answer not available on {a}:1434 ({e.Message})"); return; }
        // The reply always gives version 15.0.2000.5 and only a tcp port, whereas the SQL Browser
        // service reports each instance's installed version and its other enabled protocols.
        var info = Encoding.ASCII.GetBytes($"ServerName;{Environment.MachineName};InstanceName;SQLEXPRESS;IsClustered;No;Version;15.0.2000.5;tcp;{Port};;");
        new Thread(() =>
        {
            while (true)
            {
                var ep = new IPEndPoint(IPAddress.Any, 0); byte[] req;
                try { req = u.Receive(ref ep); } catch (SocketException) { continue; }
                if (req.Length == 0) continue;
                bool inst = req[0] == 4 && Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0').Eq("SQLEXPRESS");
                if (req[0] == 2 || req[0] == 3 || inst)
                    u.Send(new byte[] { 5, (byte)info.Length, (byte)(info.Length >> 8) }.Concat(info).ToArray(), 3 + info.Length, ep);
            }
        }) { IsBackground = true }.Start();
    }

    // ---- databases ----
    public string FindDb(string name) => name == null ? null : Directory.GetDirectories(DataDir).Select(Path.GetFileName).FirstOrDefault(d => d.Eq(name));
    public string DbDir(string name) => FindDb(name) is string d ? Path.Combine(DataDir, d) : null;
    public IEnumerable<string> Databases() => new[] { "master" }.Concat(Directory.GetDirectories(DataDir).Select(Path.GetFileName).Where(d => d != "master").OrderBy(d => d));
    /// <summary>
    /// Ids here are a hash of the folder name, offset by 5, and only master exists as a system
    /// database, whereas SQL Server assigns ids as databases are created and also has tempdb, model
    /// and msdb.
    /// </summary>
    public object DbId(string name) => FindDb(name) is string d ? (d == "master" ? 1L : Catalog.Hash("db:" + d) % 30000 + 5) : null;
    public string DbName(int id) => Databases().FirstOrDefault(d => Conv.ToLong(DbId(d)) == id);
    public DateTime Created(string db) => Directory.GetCreationTime(DbDir(db));
    public void CreateDb(string name)
    {
        if (FindDb(name) != null) throw new SqlErr(1801, 16, $"Database '{name}' already exists. Choose a different database name.");
        if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Trim('.') == "") throw new SqlErr(102, 15, $"Incorrect syntax near '{name}'.");
        Directory.CreateDirectory(Path.Combine(DataDir, name));
        File.Create(Path.Combine(DataDir, name, "dbo.db")).Dispose();
        Changed();
    }
    public void DropDb(string name, Session me)
    {
        var d = FindDb(name) ?? throw new SqlErr(3701, 11, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
        if (d == "master") throw new SqlErr(3708, 16, $"Cannot drop the database '{d}' because it is a system database.");
        if (d.Eq(me.Db)) throw new SqlErr(3702, 16, $"Cannot drop database \"{d}\" because it is currently in use.");
        // Other sessions using the database are disconnected here, while a plain DROP DATABASE in
        // SQL Server fails with error 3702 when another connection uses it.
        Kill(d, me); SqliteClear();
        Directory.Delete(DbDir(d), true); Changed();
    }
    static void SqliteClear() => Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
    /// <summary>Ends the other sessions using a database (ROLLBACK IMMEDIATE).</summary>
    public void Kill(string db, Session me)
    {
        List<Session> l; lock (sessions) l = sessions.Where(s => s != me && db.Eq(s.Db)).ToList();
        foreach (var s in l) { s.Killed = true; s.Close?.Invoke(); }
    }

    // ---- connections ----
    static byte[] ReadFull(Stream s, int n)
    {
        var b = new byte[n];
        for (int o = 0, r; o < n; o += r) if ((r = s.Read(b, o, n - o)) <= 0) throw new EndOfStreamException();
        return b;
    }
    static (byte type, byte status, byte[] data) Read(Stream s)
    {
        var ms = new MemoryStream(); byte type = 0, status = 0; bool first = true;
        while (true)
        {
            var h = ReadFull(s, 8); int len = h[2] << 8 | h[3];
            if (first) { type = h[0]; status = h[1]; first = false; }
            ms.Write(ReadFull(s, len - 8));
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }
    static void Send(Stream s, int size, byte[] data)
    {
        int chunk = size - 8; byte id = 1; var ms = new MemoryStream();
        for (int o = 0; ; o += chunk)
        {
            int n = Math.Min(chunk, data.Length - o); bool last = o + n >= data.Length;
            // Header bytes 4 and 5 stay 0, whereas SQL Server puts the session's SPID there.
            ms.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 });
            ms.Write(data, o, n);
            if (last) break;
        }
        s.Write(ms.ToArray());
    }

    void Serve(TcpClient c)
    {
        c.NoDelay = true; var ns = c.GetStream(); var s = new Session(this) { Spid = Interlocked.Increment(ref spid), Close = () => c.Close() };
        lock (sessions) sessions.Add(s);
        int size = 4096;
        try
        {
            while (true)
            {
                var (type, status, data) = Read(ns);
                s.Out = new TdsOut();
                switch (type)
                {
                    case 0x12: Send(ns, size, Prelogin()); continue;
                    case 0x10: if (!Login(s, data, ref size, ns)) return; continue;
                    // Requests are read one at a time on this thread, so an attention packet
                    // arrives only after the previous request ended and cancels nothing, unlike
                    // SQL Server, which stops the running request.
                    case 0x06: s.Out.Done(0xFD, TdsOut.Attn, 0, 0); break;
                    case 0x01: case 0x03: case 0x0E:
                        try
                        {
                            if ((status & 0x08) != 0) s.Reset();
                            if (type == 0x01) { var r = new TdsIn(data); r.SkipHeaders(); s.Batch(Encoding.Unicode.GetString(data, r.P, data.Length - r.P), new Frame()); }
                            else if (type == 0x03) s.Rpc(data);
                            else
                            {
                                var r = new TdsIn(data); r.SkipHeaders(); int req = r.U16(); string name = null;
                                if (req == 5) { r.B(); name = r.BVar(); } else if (req == 7 || req == 8 || req == 9) name = r.BVar();
                                s.Tran(req, string.IsNullOrEmpty(name) ? null : name);
                            }
                        }
                        catch (Exception ex) when (ex is not IOException)
                        {
                            var e = ex as SqlErr ?? new SqlErr(50000, 16, "The server could not process the request: " + ex.Message);
                            s.Out.Msg(true, e.Num, e.State, e.Class, e.Message, Name, "", 1); s.Out.Done(0xFD, TdsOut.Error, 0, 0);
                        }
                        break;
                    default: return;
                }
                if (s.Killed) return;
                Send(ns, size, s.Out.Finish());
            }
        }
        catch (Exception e) { if (e is not IOException && e is not ObjectDisposedException && e is not SocketException) Console.Error.WriteLine(e); }
        finally { lock (sessions) sessions.Remove(s); s.Conn?.Dispose(); c.Close(); }
    }

    /// <summary>
    /// This reply always declines encryption and MARS and gives a fixed version, whereas SQL Server
    /// can negotiate both and reports its installed version.
    /// </summary>
    static byte[] Prelogin()
    {
        // VERSION 15.0.2000, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT "", THREADID, MARS off.
        var opts = new (byte tok, byte[] val)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[4]), (4, new byte[] { 0 }) };
        var ms = new MemoryStream(); int off = opts.Length * 5 + 1;
        foreach (var (tok, val) in opts) { ms.WriteByte(tok); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off); ms.WriteByte(0); ms.WriteByte((byte)val.Length); off += val.Length; }
        ms.WriteByte(0xFF); foreach (var o in opts) ms.Write(o.val);
        return ms.ToArray();
    }

    /// <summary>LOGIN7: any SQL login but an empty name is accepted; the database named in the login must exist.</summary>
    bool Login(Session s, byte[] d, ref int size, Stream ns)
    {
        string Str(int at) { int ib = BitConverter.ToUInt16(d, at), cch = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, ib, cch * 2); }
        uint ver = Math.Min(BitConverter.ToUInt32(d, 4), 0x74000004u);
        int pkt = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        // The password is never read, and a login naming no database gets master, whereas SQL
        // Server checks the password and uses the login's default database.
        string user = Str(40), db = Str(68); if (db == "") db = "master";
        var o = s.Out;
        if (user == "")
            o.Msg(true, 18456, 1, 14, "Login failed for user ''.", Name, "", 1);
        else if (FindDb(db) == null)
        {
            o.Msg(true, 4060, 1, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.", Name, "", 1);
            o.Msg(true, 18456, 1, 14, $"Login failed for user '{user}'.", Name, "", 1);
        }
        else
        {
            s.Login = user; s.Host = Str(36); s.App = Str(48); s.LoginDb = db;
            s.Open(db);
            o.Env(1, s.Db, "master"); s.Info(5701, $"Changed database context to '{s.Db}'.");
            o.EnvB(7, TdsOut.Collation, new byte[0]);
            o.Env(2, "us_english", ""); s.Info(5703, "Changed language setting to us_english.");
            o.LoginAck(ver);
            o.Env(4, pkt.ToString(), "4096");
            o.Done(0xFD, 0, 0, 0);
            Send(ns, size, o.Finish()); size = pkt; return true;
        }
        o.Done(0xFD, TdsOut.Error, 0, 0); Send(ns, size, o.Finish()); return false;
    }
}
