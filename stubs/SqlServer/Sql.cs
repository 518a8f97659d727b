// Stand-in for SQL Server (not the real product): light T-SQL to SQLite rewriting (tokens, statement split, dates).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum K { Space, Word, Quoted, Str, Num, Var, Op, Raw }

    class Tok
    {
        public K K; public string T; public int Pos, End;
        public Tok(K k, string t, int pos, int end) { K = k; T = t; Pos = pos; End = end; }
        public bool Is(string w) => (K == K.Word || K == K.Op) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
        public bool IsName(string w) => (K == K.Word || K == K.Quoted) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
        public bool IsName() => K == K.Word || K == K.Quoted;
    }

    static class TSql
    {
        public const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
        const string CanonFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss.fff", "d/MMM/yyyy", "d/MMM/yyyy H:mm:ss", "d/MMM/yyyy H:mm", "d/M/yyyy", "d/M/yyyy H:mm:ss",
            "d/M/yyyy H:mm", "d/M/yyyy h:mm:ss tt", "d-MMM-yyyy", "d-MMM-yyyy H:mm:ss", "d MMM yyyy", "d MMM yyyy H:mm:ss",
            "yyyy-M-d", "yyyy-M-d H:mm:ss", "yyyy-M-d H:mm", "yyyy-M-d H:mm:ss.FFFFFFF", "yyyy-M-dTH:mm:ss", "yyyy-M-dTH:mm:ss.FFFFFFF",
            "yyyy/M/d", "yyyy/M/d H:mm:ss" };
        static readonly HashSet<string> SplitWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "TRUNCATE", "DECLARE", "PRINT", "EXEC", "EXECUTE" };
        static readonly HashSet<string> NoSplitAfter = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "ON", "FOR", "AFTER", "OF", "UNION", "ALL", "EXCEPT", "INTERSECT", "INSTEAD", "AS", "THEN", "ELSE", "BEGIN", "EXISTS", "IN" };
        static readonly HashSet<string> CmpOps = new HashSet<string> { "=", "<", ">", "<=", ">=", "<>", "!=" };

        public static bool TryDate(string s, out DateTime dt) =>
            DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
        public static string Canon(DateTime dt) => dt.ToString(CanonFormat, CultureInfo.InvariantCulture);
        public static bool IsCanon(string s) => s.Length == 23 && s[4] == '-' && s[10] == ' ' && s[19] == '.' && TryDate(s, out _);

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            void Add(K k, string t, int p)
            {
                if (k == K.Space && r.Count > 0 && r[^1].K == K.Space) { r[^1].T += t; r[^1].End = i; }
                else r.Add(new Tok(k, t, p, i));
            }
            while (i < n)
            {
                int p = i; char c = s[i]; char d = i + 1 < n ? s[i + 1] : '\0';
                if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(s[i])) i++; Add(K.Space, s.Substring(p, i - p), p); }
                else if (c == '-' && d == '-') { while (i < n && s[i] != '\n') i++; Add(K.Space, " ", p); }
                else if (c == '/' && d == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2;
                    Add(K.Space, s.Substring(p, i - p).Contains('\n') ? "\n" : " ", p);
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && d == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder(); i++;
                    // A string with no closing quote runs to the end of the batch without error,
                    // where SQL Server reports an unclosed quotation mark.
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    Add(K.Str, sb.ToString(), p);
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    Add(K.Quoted, sb.ToString(), p);
                }
                else if (c == '@') { i++; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++; Add(K.Var, s.Substring(p, i - p), p); }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                    Add(K.Word, s.Substring(p, i - p), p);
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(d)))
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.' || ((s[i] == '+' || s[i] == '-') && (s[i - 1] == 'e' || s[i - 1] == 'E')))) i++;
                    Add(K.Num, s.Substring(p, i - p), p);
                }
                else
                {
                    string two = s.Substring(i, Math.Min(2, n - i));
                    i += two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" or "==" ? 2 : 1;
                    Add(K.Op, s.Substring(p, i - p), p);
                }
            }
            return r;
        }

        static int Nx(List<Tok> t, int i) { for (i++; i < t.Count; i++) if (t[i].K != K.Space) return i; return -1; }
        static int Pv(List<Tok> t, int i) { for (i--; i >= 0; i--) if (t[i].K != K.Space) return i; return -1; }
        static bool NxIs(List<Tok> t, int i, string w) { int j = Nx(t, i); return j >= 0 && t[j].Is(w); }
        static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++) { if (t[i].Is("(")) depth++; else if (t[i].Is(")") && --depth == 0) return i; }
            return t.Count - 1;
        }
        public static string FirstWord(List<Tok> t) { int i = Nx(t, -1); return i < 0 ? "" : t[i].T.ToUpperInvariant(); }

        /// <summary>Splits a batch into statements at ';', GO lines and statement keywords starting a new line.</summary>
        public static List<List<Tok>> Split(List<Tok> toks)
        {
            var res = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0;
            void Flush() { if (cur.Any(x => x.K != K.Space)) res.Add(cur); cur = new List<Tok>(); depth = 0; }
            bool NlBefore(int i) => i == 0 || (toks[i - 1].K == K.Space && toks[i - 1].T.Contains('\n'));
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                if (t.Is("(")) depth++; else if (t.Is(")")) depth--;
                if (t.Is(";") && depth <= 0) { Flush(); continue; }
                // SQL Server itself rejects GO, which only client tools treat as a separator. Here
                // it splits only when alone on its line, and GO with a count is not recognized.
                if (t.Is("GO") && NlBefore(i) && (i + 1 == toks.Count || (toks[i + 1].K == K.Space && toks[i + 1].T.Contains('\n')))) { Flush(); continue; }
                // A statement keyword starting a line outside parentheses begins a new statement,
                // unless the preceding token or the first word shows that the statement continues.
                // SQL Server would follow its grammar instead.
                if (t.K == K.Word && depth <= 0 && SplitWords.Contains(t.T) && NlBefore(i) && cur.Any(x => x.K != K.Space))
                {
                    int pv = Pv(cur, cur.Count); var last = cur[pv]; string first = FirstWord(cur);
                    bool keep = (last.K == K.Op && last.T != ")") || (last.K == K.Word && NoSplitAfter.Contains(last.T)) || first is "WITH" or "IF" or "WHILE"
                        || (t.Is("SELECT") && first == "INSERT" && !cur.Any(x => x.Is("VALUES")));
                    if (!keep) Flush();
                }
                cur.Add(t);
            }
            Flush();
            return res;
        }

        static List<List<Tok>> Items(List<Tok> t, int open, out int close)
        {
            var items = new List<List<Tok>> { new List<Tok>() }; int depth = 0; close = t.Count - 1;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(") && ++depth == 1) continue;
                if (t[i].Is(")") && --depth == 0) { close = i; break; }
                if (depth == 1 && t[i].Is(",")) { items.Add(new List<Tok>()); continue; }
                if (t[i].K != K.Space) items[^1].Add(t[i]);
            }
            return items;
        }

        /// <summary>CREATE TABLE: keep declared types, give text columns the SQL Server like collation and a length check.</summary>
        public static List<Tok> CreateTable(List<Tok> t, Dictionary<string, string> pkNames)
        {
            int open = t.FindIndex(x => x.Is("("));
            if (open < 0) return t;
            int nameIdx = Pv(t, open); string table = nameIdx >= 0 ? t[nameIdx].T : "";
            var after = new Dictionary<int, string>(); var drop = new HashSet<int>(); var replace = new Dictionary<int, string>();
            int close = Close(t, open), start = open + 1, depth = 0;
            for (int i = open + 1; i <= close; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")") && depth > 0) depth--;
                else if (depth == 0 && (t[i].Is(",") || i == close)) { Column(t, start, i); start = i + 1; }
            }
            void Column(List<Tok> tk, int s, int e)
            {
                var sig = Enumerable.Range(s, e - s).Where(j => tk[j].K != K.Space).ToList();
                if (sig.Count < 2) return;
                var f = tk[sig[0]];
                if (f.K == K.Word && f.T.ToUpperInvariant() is "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "FOREIGN" or "CHECK" or "INDEX" or "KEY")
                {
                    if (f.Is("CONSTRAINT") && sig.Count > 2 && tk[sig[2]].Is("PRIMARY")) pkNames[table] = tk[sig[1]].T;
                    return;
                }
                int ti = sig[1], te = ti; string type = tk[ti].T.ToLowerInvariant(); string size = null;
                if (sig.Count > 2 && tk[sig[2]].Is("(")) { te = Close(tk, sig[2]); int a = Nx(tk, sig[2]); if (a >= 0 && tk[a].K == K.Num) size = tk[a].T; }
                if (tk[ti].K == K.Quoted) replace[ti] = tk[ti].T; // [int] -> int, so the declared type stays plain
                string col = f.T.Replace("\"", "\"\"");
                if (type.Contains("char") || type.Contains("text"))
                    after[te] = " COLLATE SQLCI" + (size != null ? $" CONSTRAINT \"__len_{col}\" CHECK(length(rtrim(\"{col}\",' '))<={size})" : "");
                if (sig.Any(j => tk[j].Is("IDENTITY")) && sig.Any(j => tk[j].Is("PRIMARY")) && type.Contains("int"))
                { replace[ti] = "integer"; for (int j = ti + 1; j <= te; j++) drop.Add(j); }
            }
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                if (drop.Contains(i)) continue;
                r.Add(replace.TryGetValue(i, out var rep) ? new Tok(K.Raw, rep, 0, 0) : t[i]);
                if (after.TryGetValue(i, out var extra)) r.Add(new Tok(K.Raw, extra, 0, 0));
            }
            return r;
        }

        /// <summary>Parameters compared with or inserted into a datetime column (their text values get the canonical date form).</summary>
        public static HashSet<string> DateParams(List<Tok> t, ICollection<string> dateCols)
        {
            var res = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool IsDateCol(int i) => i >= 0 && t[i].IsName() && dateCols.Contains(t[i].T);
            bool IsCmp(int i) => i >= 0 && t[i].K == K.Op && CmpOps.Contains(t[i].T);
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].K != K.Var) continue;
                int p1 = Pv(t, i), p2 = p1 < 0 ? -1 : Pv(t, p1), n1 = Nx(t, i), n2 = n1 < 0 ? -1 : Nx(t, n1);
                if ((IsCmp(p1) && IsDateCol(p2)) || (IsCmp(n1) && IsDateCol(n2)) || (p1 >= 0 && t[p1].Is("BETWEEN") && IsDateCol(p2))) res.Add(t[i].T);
                if (p1 >= 0 && t[p1].Is("AND") && p2 >= 0) { int p3 = Pv(t, p2); if (p3 >= 0 && t[p3].Is("BETWEEN") && IsDateCol(Pv(t, p3))) res.Add(t[i].T); }
            }
            if (FirstWord(t) == "INSERT")
            {
                int v = t.FindIndex(x => x.Is("VALUES")), c = t.FindIndex(x => x.Is("("));
                if (v > c && c >= 0 && NxIs(t, v, "("))
                {
                    var cols = Items(t, c, out _); var vals = Items(t, Nx(t, v), out _);
                    for (int i = 0; i < Math.Min(cols.Count, vals.Count); i++)
                        if (cols[i].Count == 1 && vals[i].Count == 1 && vals[i][0].K == K.Var && dateCols.Contains(cols[i][0].T)) res.Add(vals[i][0].T);
                }
            }
            return res;
        }

        /// <summary>Rewrites one T-SQL statement into SQLite's dialect.</summary>
        public static string Rewrite(List<Tok> t)
        {
            var sb = new StringBuilder(); string limit = null; int firstIdx = Nx(t, -1);
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i]; int nx = Nx(t, i), pv = Pv(t, i);
                switch (x.K)
                {
                    // Any string literal matching DateFormats becomes the canonical date text,
                    // even one stored into a text column, where SQL Server keeps the text as
                    // written.
                    case K.Str: sb.Append('\'').Append((TryDate(x.T, out var dt) ? Canon(dt) : x.T).Replace("'", "''")).Append('\''); break;
                    case K.Quoted:
                        if (x.IsName("dbo") && nx >= 0 && t[nx].Is(".")) { i = nx; break; }
                        sb.Append('"').Append(x.T.Replace("\"", "\"\"")).Append('"'); break;
                    case K.Var:
                        sb.Append(x.T.ToUpperInvariant() switch { "@@IDENTITY" => "last_insert_rowid()", "@@ROWCOUNT" => "changes()", _ => x.T }); break;
                    case K.Word:
                        string u = x.T.ToUpperInvariant();
                        bool call = nx >= 0 && t[nx].Is("("), empty = call && NxIs(t, nx, ")");
                        if (u == "DBO" && nx >= 0 && t[nx].Is(".")) { i = nx; break; }
                        if (u is "CLUSTERED" or "NONCLUSTERED") break;
                        if (u == "WITH" && call) { i = Close(t, nx); break; }
                        if (u == "ON" && nx >= 0 && t[nx].K == K.Quoted && t[nx].IsName("PRIMARY")) { i = nx; break; }
                        if (u == "TEXTIMAGE_ON" && nx >= 0) { i = nx; break; }
                        if (u == "IDENTITY") { if (call) i = Close(t, nx); break; }
                        if (u is "GETDATE" or "SYSDATETIME" && empty) { sb.Append(Now); i = Nx(t, nx); break; }
                        if (u is "GETUTCDATE" or "SYSUTCDATETIME" && empty) { sb.Append("(strftime('%Y-%m-%d %H:%M:%f','now'))"); i = Nx(t, nx); break; }
                        if (u == "CURRENT_TIMESTAMP") { sb.Append(Now); break; }
                        // last_insert_rowid() belongs to the one SQLite connection that all
                        // sessions share, so another session's insert can change it, unlike SQL
                        // Server's per-session identity values.
                        if (u == "SCOPE_IDENTITY" && empty) { sb.Append("last_insert_rowid()"); i = Nx(t, nx); break; }
                        if (u == "ISNULL" && call) { sb.Append("ifnull"); break; }
                        // SQLite's length counts trailing spaces, which SQL Server's LEN leaves
                        // out.
                        if (u == "LEN" && call) { sb.Append("length"); break; }
                        if (u == "MAX" && pv >= 0 && t[pv].Is("(") && nx >= 0 && t[nx].Is(")") && Pv(t, pv) >= 0
                            && t[Pv(t, pv)].T.ToLowerInvariant() is "nvarchar" or "varchar" or "varbinary") { sb.Append("2147483647"); break; }
                        // Only a numeric count becomes LIMIT, appended after the whole statement.
                        // A variable count stays as TOP, and PERCENT or WITH TIES are not handled.
                        if (u == "TOP" && firstIdx >= 0 && t[firstIdx].Is("SELECT") && (pv == firstIdx || (t[pv].T.ToUpperInvariant() is "DISTINCT" or "ALL" && Pv(t, pv) == firstIdx)))
                        {
                            int j = nx; if (j >= 0 && t[j].Is("(")) j = Nx(t, j);
                            if (j >= 0 && t[j].K == K.Num) { limit = t[j].T; i = NxIs(t, j, ")") ? Nx(t, j) : j; break; }
                        }
                        sb.Append(x.T);
                        if (u == "INSERT" && !(nx >= 0 && t[nx].Is("INTO"))) sb.Append(" INTO");
                        if (u == "DELETE" && !(nx >= 0 && t[nx].Is("FROM"))) sb.Append(" FROM");
                        if (u == "COLLATE" && nx >= 0)
                        {
                            string c = t[nx].T.ToUpperInvariant();
                            // Collations that are neither case-sensitive nor binary map to SQLCI,
                            // which ignores case but not accents, so accent-insensitive collations
                            // compare accents here.
                            sb.Append(c.Contains("_CS") || c.Contains("BIN") ? " BINARY" : " SQLCI"); i = nx;
                        }
                        break;
                    default: sb.Append(x.T); break;
                }
            }
            string sql = sb.ToString().Trim();
            return limit == null ? sql : sql + " LIMIT " + limit;
        }

        /// <summary>Raw text of each item of the outer select list (used to spot unaliased expressions and max/min of a column).</summary>
        public static List<string> SelectItems(string sql)
        {
            var t = Lex(sql); int i = Nx(t, -1);
            if (i < 0 || !t[i].Is("SELECT")) return null;
            i = Nx(t, i);
            if (i >= 0 && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i = Nx(t, i);
            var items = new List<string>(); int depth = 0, s = -1, e = -1;
            for (; i >= 0 && i < t.Count; i++)
            {
                var x = t[i];
                if (x.K == K.Space) continue;
                if (depth == 0 && (x.Is(",") || (x.K == K.Word && x.T.ToUpperInvariant() is "FROM" or "WHERE" or "GROUP" or "ORDER" or "LIMIT" or "UNION" or "HAVING")))
                {
                    if (s >= 0) items.Add(sql.Substring(s, e - s));
                    s = -1; if (!x.Is(",")) return items; continue;
                }
                if (x.Is("(")) depth++; else if (x.Is(")")) depth--;
                if (s < 0) s = x.Pos; e = x.End;
            }
            if (s >= 0) items.Add(sql.Substring(s, e - s));
            return items;
        }
    }
}
