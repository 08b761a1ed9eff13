// Stands in for SQL Server: reads T-SQL (tokens, statements) and rewrites it as SQLite SQL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServer;

enum K { Id, QId, Str, Num, Var, SVar, Bin, Op }

class Tok
{
    public K K; public string S; public int Line, Pos;
    public bool Is(string w) => K == K.Id && Ext.Eq(S, w);
    public bool Is(params string[] ws) => K == K.Id && ws.Any(w => Ext.Eq(S, w));
    public bool O(string o) => K == K.Op && S == o;
    public bool Name => K == K.Id || K == K.QId;
    public string U => S.ToUpperInvariant();
    public override string ToString() => S;
}

/// <summary>Tokens with the text they were read from.</summary>
class Toks : List<Tok> { public string Src; }

static class Lexer
{
    static readonly string[] Ops2 = { "<=", ">=", "<>", "!=", "!<", "!>", "+=", "-=", "*=", "/=", "%=", "&=", "|=", "^=", "::" };
    static bool IdChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';
    public static List<Tok> Lex(string s)
    {
        var r = new Toks { Src = s }; int i = 0, n = s.Length, line = 1, start = 0;
        void Add(K k, string v) => r.Add(new Tok { K = k, S = v, Line = line, Pos = start });
        string Quoted(char close, ref int j)
        {
            var sb = new StringBuilder(); j++;
            while (j < n)
            {
                if (s[j] == close) { if (j + 1 < n && s[j + 1] == close) { sb.Append(close); j += 2; continue; } j++; return sb.ToString(); }
                if (s[j] == '\n') line++;
                sb.Append(s[j++]);
            }
            throw new SqlErr(105, 15, $"Unclosed quotation mark after the character string '{sb}'.", true);
        }
        while (i < n)
        {
            char c = s[i]; start = i;
            if (c == '\n') { line++; i++; continue; }
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            // An unclosed block comment just ends at the end of the batch here. SQL Server instead
            // rejects it with error 113, missing end comment mark.
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                    else { if (s[i] == '\n') line++; i++; }
                } while (depth > 0 && i < n);
                continue;
            }
            // The N prefix is dropped, so N'x' and 'x' give the same token. SQL Server types the
            // first as nvarchar and the second as varchar.
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; Add(K.Str, Quoted('\'', ref i)); continue; }
            if (c == '\'') { Add(K.Str, Quoted('\'', ref i)); continue; }
            if (c == '[') { Add(K.QId, Quoted(']', ref i)); continue; }
            if (c == '"') { Add(K.QId, Quoted('"', ref i)); continue; }
            if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                int j = i + 2; while (j < n && Uri.IsHexDigit(s[j])) j++;
                Add(K.Bin, s.Substring(i + 2, j - i - 2)); i = j; continue;
            }
            // A $ before digits is dropped and the rest is read as a plain number. SQL Server
            // reads such a literal as a money constant.
            if (char.IsDigit(c) || c == '.' && i + 1 < n && char.IsDigit(s[i + 1]) || c == '$' && i + 1 < n && char.IsDigit(s[i + 1]))
            {
                int j = c == '$' ? i + 1 : i;
                while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                if (j < n && (s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || (s[j + 1] == '-' || s[j + 1] == '+') && j + 2 < n && char.IsDigit(s[j + 2])))
                { j += 2; while (j < n && char.IsDigit(s[j])) j++; }
                Add(K.Num, s.Substring(c == '$' ? i + 1 : i, j - (c == '$' ? i + 1 : i))); i = j; continue;
            }
            if (c == '@')
            {
                int j = i + 1; bool sys = j < n && s[j] == '@'; if (sys) j++;
                while (j < n && IdChar(s[j])) j++;
                Add(sys ? K.SVar : K.Var, s.Substring(i, j - i)); i = j; continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int j = i + 1; while (j < n && IdChar(s[j])) j++;
                Add(K.Id, s.Substring(i, j - i)); i = j; continue;
            }
            if (i + 1 < n && Ops2.Contains(s.Substring(i, 2))) { Add(K.Op, s.Substring(i, 2)); i += 2; continue; }
            Add(K.Op, c.ToString()); i++;
        }
        return r;
    }
}

/// <summary>One statement: its kind, token range and, for IF/WHILE/blocks/TRY, the statements inside.</summary>
class Stmt
{
    public string K; public int A, B, Line; public Stmt Then, Else; public List<Stmt> Body, Catch;
}

/// <summary>Splits a batch into statements. T-SQL needs no semicolons, so a statement ends where a keyword starts the next one.</summary>
class Parser
{
    readonly List<Tok> t; int i;
    public Parser(List<Tok> toks) { t = toks; }
    Tok At(int k) => k < t.Count ? t[k] : null;
    public List<Stmt> Batch() { i = 0; var r = List(false); if (i < t.Count) throw Syntax(i); return r; }
    public static SqlErr Syntax(List<Tok> t, int k) => new SqlErr(102, 15, $"Incorrect syntax near '{(k < t.Count ? t[k].S : k > 0 ? t[k - 1].S : "")}'.", true) { State = 1 };
    SqlErr Syntax(int k) => Syntax(t, k);

    List<Stmt> List(bool inBlock)
    {
        var r = new List<Stmt>();
        while (i < t.Count)
        {
            if (t[i].O(";")) { i++; continue; }
            if (t[i].Is("END") || t[i].Is("ELSE")) { if (inBlock || t[i].Is("ELSE")) break; throw Syntax(i); }
            r.Add(One());
        }
        return r;
    }

    static readonly HashSet<string> Starts = new(Ext.CI) {
        "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "CREATE", "ALTER", "DROP", "TRUNCATE", "DECLARE", "SET", "IF", "WHILE", "BEGIN", "PRINT", "EXEC", "EXECUTE",
        "RETURN", "USE", "BACKUP", "RESTORE", "COMMIT", "ROLLBACK", "SAVE", "RAISERROR", "THROW", "GRANT", "REVOKE", "DENY", "BREAK", "CONTINUE", "GOTO", "WITH", "DBCC", "CHECKPOINT", "WAITFOR" };
    static readonly HashSet<string> Objects = new(Ext.CI) {
        "TABLE", "PROC", "PROCEDURE", "VIEW", "INDEX", "FUNCTION", "TRIGGER", "DATABASE", "SCHEMA", "FULLTEXT", "TYPE", "STATISTICS", "SYNONYM", "USER", "LOGIN", "ROLE" };

    bool IsCte(int k) => At(k + 1) is Tok n && n.Name && (At(k + 2)?.Is("AS") == true || At(k + 2)?.O("(") == true && At(Match(t, k + 2) + 1)?.Is("AS") == true);

    /// <summary>Whether token k starts a new statement, given the statement being read (its first token at a).</summary>
    bool Starts_(int k, int a, ref bool sawSet, ref bool sawMain)
    {
        var w = t[k]; if (w.K != K.Id || !Starts.Contains(w.S)) return false;
        var prev = t[k - 1]; string kind = t[a].U;
        switch (w.U)
        {
            case "SELECT":
                if (prev.Is("UNION", "ALL", "EXCEPT", "INTERSECT", "FOR") || prev.O("(")) return false;
                if ((kind == "INSERT" || kind == "WITH") && !sawMain) { sawMain = true; return false; }
                return true;
            case "INSERT": case "UPDATE": case "DELETE":
                if (prev.Is("ON", "FOR", "AFTER", "OF", "GRANT", "REVOKE", "DENY") || prev.O(",")) return false;
                if (kind == "WITH" && !sawMain) { sawMain = true; return false; }
                return true;
            case "SET":
                if (prev.Is("DELETE", "UPDATE")) return false;
                if ((kind == "UPDATE" || kind == "ALTER" && (t[a + 1].Is("DATABASE") || At(k + 1)?.O("(") == true)) && !sawSet) { sawSet = true; return false; }
                return true;
            case "DROP": return !(kind == "ALTER" && !(At(k + 1) is Tok d && d.K == K.Id && Objects.Contains(d.S)));
            case "ALTER": return !(At(k + 1)?.Is("COLUMN") == true);
            case "WITH": return IsCte(k);
            case "EXEC": case "EXECUTE": case "CREATE": return !prev.Is("GRANT", "REVOKE", "DENY") && !prev.O(",");
            case "SAVE": return At(k + 1)?.Is("TRAN", "TRANSACTION") == true;
        }
        return true;
    }

    public static int Match(List<Tok> t, int k)
    {
        for (int d = 0; k < t.Count; k++) { if (t[k].O("(")) d++; else if (t[k].O(")") && --d == 0) return k; }
        throw new SqlErr(102, 15, "Incorrect syntax near ')'.", true);
    }

    /// <summary>End (exclusive) of the statement starting at a.</summary>
    int End(int a, bool cond)
    {
        int depth = 0, cases = 0, k = a + (cond ? 0 : 1); bool sawSet = false, sawMain = false;
        for (; k < t.Count; k++)
        {
            var w = t[k];
            if (w.O("(")) depth++;
            else if (w.O(")")) depth--;
            else if (depth > 0) continue;
            else if (w.O(";")) break;
            else if (w.Is("CASE")) cases++;
            else if (w.Is("END")) { if (cases == 0) break; cases--; }
            else if (cases > 0) continue;
            else if (w.Is("ELSE")) break;
            else if (w.Is("VALUES")) sawMain = true;
            else if (cond ? w.K == K.Id && Starts.Contains(w.S) && !(w.Is("WITH") && !IsCte(k)) : k > a && Starts_(k, a, ref sawSet, ref sawMain)) break;
            if (depth < 0) break;
        }
        return k;
    }

    Stmt One()
    {
        var w = t[i]; var s = new Stmt { A = i, Line = w.Line, K = w.U };
        if (w.Is("BEGIN") && At(i + 1)?.Is("TRY") == true)
        {
            i += 2; s.K = "TRY"; s.Body = List(true); Expect("END"); Expect("TRY"); Expect("BEGIN"); Expect("CATCH"); s.Catch = List(true); Expect("END"); Expect("CATCH");
        }
        else if (w.Is("BEGIN") && !(At(i + 1)?.Is("TRAN", "TRANSACTION", "DISTRIBUTED") == true))
        {
            i++; s.K = "BLOCK"; s.Body = List(true); Expect("END");
        }
        else if (w.Is("IF") || w.Is("WHILE"))
        {
            s.A = i + 1; s.B = End(i + 1, true); i = s.B;
            if (s.B == s.A || i >= t.Count) throw Syntax(i);
            s.Then = One();
            while (i < t.Count && t[i].O(";")) i++;
            if (w.Is("IF") && i < t.Count && t[i].Is("ELSE")) { i++; s.Else = One(); }
        }
        else if ((w.Is("CREATE") || w.Is("ALTER")) && At(i + 1) is Tok o && (o.Is("PROC", "PROCEDURE", "FUNCTION", "TRIGGER", "VIEW") || o.Is("OR") && At(i + 3)?.Is("PROC", "PROCEDURE", "FUNCTION", "TRIGGER", "VIEW") == true))
        {
            // The body runs to the end of the batch, but nothing checks that this statement opens
            // the batch. SQL Server requires that for procedures, functions, triggers and views
            // and raises error 111 otherwise.
            s.B = i = t.Count;
        }
        else if (w.K == K.Id && At(i + 1)?.O(":") == true) { i += 2; s.K = "LABEL"; s.B = i; }
        else if (w.K != K.Id || !Starts.Contains(w.S)) throw Syntax(i);
        else { s.B = i = End(i, false); if (s.K == "EXECUTE") s.K = "EXEC"; }
        return s;
    }
    void Expect(string w) { if (i >= t.Count || !t[i].Is(w)) throw Syntax(i); i++; }
}
