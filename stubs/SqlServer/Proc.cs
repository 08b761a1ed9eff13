// Stands in for SQL Server: EXEC, stored procedures (parameters, OUTPUT, RETURN), sp_executesql, RPC requests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServer;

class Arg { public string Name, OutVar; public object Value; public SqlT T; public bool Output, Default; }

partial class Session
{
    class ProcDef { public string Name; public List<(string name, SqlT t, int a, int b, bool output)> Params = new(); public List<Tok> Toks, Head; public List<Stmt> Body; }
    static readonly Dictionary<string, ProcDef> procs = new();
    static readonly string[] ProcIds = { null, "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute", "sp_cursorprepexec", "sp_cursorunprepare", "sp_cursorfetch",
        "sp_cursoroption", "sp_cursorclose", "sp_executesql", "sp_prepare", "sp_execute", "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };

    /// <summary>Reads "PROCEDURE name [(]@p type [= default] [OUTPUT], ...[)] [WITH ...] AS body".</summary>
    ProcDef ParseProc(string text)
    {
        lock (procs) if (procs.TryGetValue(text, out var c)) return c;
        var t = Lexer.Lex(text); var tr = new Tr(this, null, t); int k = 1;
        var d = new ProcDef { Name = tr.ParseName(ref k).Last(), Head = t };
        if (t[k].O(";")) k += 2;
        int AsAt(int from) { int x = tr.FindTop(from, t.Count, "AS"); while (x < t.Count && t[x - 1].K == K.Var) x = tr.FindTop(x + 1, t.Count, "AS"); return x; }
        bool paren = t[k].O("(");
        int pa = paren ? k + 1 : k, pb = paren ? tr.Match(k) : AsAt(k), body = AsAt(paren ? pb + 1 : pb);
        if (!paren) pb = tr.FindTop(pa, pb, "WITH", "FOR");
        if (body >= t.Count) throw tr.Syntax(t.Count - 1);
        foreach (var (p, q) in tr.Split(pa, pb))
        {
            int i = p + 1; if (t[i].Is("AS")) i++;
            int e = i; while (e < q && !t[e].O("=") && !t[e].Is("OUTPUT", "OUT", "READONLY", "VARYING")) e = t[e].O("(") ? tr.Match(e) + 1 : e + 1;
            int eq = tr.FindTop(e, q, "="), end = q; bool output = false;
            while (end > e && t[end - 1].Is("OUTPUT", "OUT", "READONLY")) { output |= !t[end - 1].Is("READONLY"); end--; }
            d.Params.Add((t[p].S.Substring(1).ToLowerInvariant(), SqlT.Parse(tr.TypeText(i, e)), eq < end ? eq + 1 : -1, end, output));
        }
        d.Toks = t.Skip(body + 1).ToList();
        d.Body = new Parser(d.Toks).Batch();
        lock (procs) procs[text] = d;
        return d;
    }

    /// <summary>EXEC in T-SQL: EXEC ('dynamic sql'), EXEC [@ret =] proc [@p =] value [OUTPUT], ...</summary>
    void ExecStmt(Tr tr, int a, int b, Frame f)
    {
        var t = tr.t; int i = a + 1;
        if (t[i].O("(")) { Batch(Conv.ToStr(Scalar(tr, i, b, f)), new Frame { InProc = true }); return; }
        string retVar = null;
        if (t[i].K == K.Var && t[i + 1].O("=")) { retVar = t[i].S; i += 2; }
        var name = t[i].K == K.Var ? Catalog.Parts(Conv.ToStr(f.Get(t[i++].S)?.V)) : tr.ParseName(ref i);
        var args = new List<Arg>();
        foreach (var (p0, q0) in tr.Split(i, b))
        {
            int p = p0, q = q0; var arg = new Arg();
            if (t[p].K == K.Var && p + 1 < q && t[p + 1].O("=")) { arg.Name = t[p].S; p += 2; }
            if (t[q - 1].Is("OUTPUT", "OUT")) { arg.Output = true; q--; }
            if (arg.Output && t[p].K == K.Var) { arg.OutVar = t[p].S; arg.T = f.Get(t[p].S)?.T; }
            if (q - p == 1 && t[p].Is("DEFAULT")) arg.Default = true;
            else arg.Value = q - p == 1 && t[p].K == K.Id && !t[p].Is("NULL") ? t[p].S : Scalar(tr, p, q, f);
            args.Add(arg);
        }
        int ret = Call(name, args);
        foreach (var x in args.Where(x => x.OutVar != null)) { var v = f.Get(x.OutVar); if (v != null) v.V = Conv.Coerce(x.Value, v.T); }
        if (retVar != null) (f.Get(retVar) ?? throw new SqlErr(137, 15, $"Must declare the scalar variable \"{retVar}\".", true)).V = (long)ret;
        Out.ReturnStatus(ret); Out.Done(0xFE, 0, 0xE0, 0);
    }

    /// <summary>Calls a system or stored procedure; output arguments receive their final values.</summary>
    int Call(List<string> name, List<Arg> args)
    {
        string n = name.Last().ToLowerInvariant();
        switch (n)
        {
            case "sp_executesql": ExecuteSql(args); return 0;
            case "sp_reset_connection": Reset(); return 0;
            // The extended-property procedures return 0 and store nothing in this stub, whereas
            // SQL Server adds, updates or drops the property.
            case "sp_addextendedproperty": case "sp_updateextendedproperty": case "sp_dropextendedproperty": case "sp_fulltext_database": return 0;
        }
        var o = Cat.Find(name, x => x.Type == "P") ?? throw new SqlErr(2812, 16, $"Could not find stored procedure '{string.Join(".", name)}'.");
        var d = ParseProc(o.Sql);
        var fr = new Frame { Proc = d.Name, InProc = true }; var bound = new Dictionary<string, Arg>(); int pos = 0;
        foreach (var x in args)
        {
            (string name, SqlT t, int a, int b, bool output) p;
            if (x.Name != null)
            {
                p = d.Params.FirstOrDefault(q => q.name == x.Name.TrimStart('@').ToLowerInvariant());
                if (p.name == null) throw new SqlErr(8145, 16, $"{x.Name} is not a parameter for procedure {d.Name}.");
            }
            else if (pos < d.Params.Count) p = d.Params[pos++];
            else throw new SqlErr(8144, 16, $"Procedure or function {d.Name} has too many arguments specified.");
            bound[p.name] = x;
        }
        foreach (var p in d.Params)
        {
            bound.TryGetValue(p.name, out var x);
            if (x != null && !x.Default) fr.Set(p.name, p.t, x.Value);
            else if (p.a >= 0) fr.Set(p.name, p.t, Run("SELECT " + new Tr(this, fr, d.Head).X(p.a, p.b), null, fr).Rows[0][0]);
            else throw new SqlErr(201, 16, $"Procedure or function '{d.Name}' expects parameter '@{p.name}', which was not supplied.");
        }
        if (++NestLevel > 32) { NestLevel--; throw new SqlErr(217, 16, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32)."); }
        bool nocount = NoCount;
        try { Run(d.Body, fr, d.Toks); }
        finally { NestLevel--; NoCount = nocount; }
        foreach (var p in d.Params.Where(p => p.output))
            if (bound.TryGetValue(p.name, out var x) && x.Output) { x.Value = fr.Get(p.name).V; x.T = p.t; }
        return fr.Return;
    }

    /// <summary>sp_executesql @stmt [, @params [, values]]: the statement runs in its own scope with the declared parameters.</summary>
    void ExecuteSql(List<Arg> args)
    {
        var fr = new Frame { InProc = true };
        var decl = new List<(string name, SqlT t, bool output)>();
        if (args.Count > 1 && args[1].Value is string ds && ds.Trim() != "")
        {
            var t = Lexer.Lex(ds); var tr = new Tr(this, fr, t);
            foreach (var (p, q) in tr.Split(0, t.Count))
            {
                int e = q; bool output = false;
                while (e > p && t[e - 1].Is("OUTPUT", "OUT", "READONLY")) { output |= !t[e - 1].Is("READONLY"); e--; }
                int eq = tr.FindTop(p + 1, e, "="), ts = t[p + 1].Is("AS") ? p + 2 : p + 1;
                decl.Add((t[p].S.Substring(1).ToLowerInvariant(), SqlT.Parse(tr.TypeText(ts, eq)), output));
                fr.Set(t[p].S, decl.Last().t, eq < e ? Run("SELECT " + tr.X(eq + 1, e), null, fr).Rows[0][0] : null);
            }
        }
        var vals = args.Skip(2).ToList(); int pos = 0;
        foreach (var v in vals)
        {
            var dn = v.Name != null ? v.Name.TrimStart('@').ToLowerInvariant() : pos < decl.Count ? decl[pos].name : null; pos++;
            var dd = decl.FirstOrDefault(x => x.name == dn);
            if (dd.name == null) throw new SqlErr(8178, 16, $"The parameterized query expects the parameter '@{dn}', which was not supplied.");
            if (!v.Default) fr.Set(dn, dd.t, v.Value);
        }
        Batch(Conv.ToStr(args[0].Value) ?? "", fr);
        pos = 0;
        foreach (var v in vals)
        {
            var dn = v.Name != null ? v.Name.TrimStart('@').ToLowerInvariant() : decl[pos].name; pos++;
            if (v.Output) { var fv = fr.Get(dn); v.Value = fv.V; v.T = fv.T; }
        }
    }

    /// <summary>An RPC request: one or more procedure calls, each answered with its return status, output parameters and DONEPROC.</summary>
    public void Rpc(byte[] data)
    {
        Sync();
        var r = new TdsIn(data); r.SkipHeaders();
        while (!r.End)
        {
            int n = r.U16(); string name;
            if (n == 0xFFFF) name = ProcIds[r.U16()]; else { r.P -= 2; name = r.UsVar(); }
            r.U16();
            var args = new List<Arg>();
            while (!r.End && r.Peek != 0x80 && r.Peek != 0xFF && r.Peek != 0xFE)
            {
                var pn = r.BVar(); byte st = r.B(); var v = r.Value(out var ty);
                args.Add(new Arg { Name = pn == "" ? null : pn, Value = v, T = ty, Output = (st & 1) != 0, Default = (st & 2) != 0 });
            }
            if (!r.End) r.B();
            var f = new Frame { InProc = true }; int ret = 0;
            try { ret = Call(Catalog.Parts(name), args); }
            catch (SqlErr e) { Report(e, f, 1); }
            catch (Abort) { }
            Out.ReturnStatus(ret);
            for (int k = 0; k < args.Count; k++) if (args[k].Output) Out.ReturnValue(k, args[k].Name ?? "", args[k].T, args[k].Value);
            Out.Done(0xFE, 0, 0, 0);
        }
    }
}
