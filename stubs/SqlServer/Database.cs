// Stand-in for SQL Server (not the real product): runs statements in one shared SQLite database and shapes SQL Server style results and errors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>Result column: Kind i=int, b=bit, f=float, d=datetime, m=decimal, s=nvarchar, x=varbinary; Size -1 = max.</summary>
    class ColInfo { public string Name; public char Kind; public int Size; public byte Prec, Scale; }

    class StmtResult
    {
        public List<ColInfo> Cols; public List<object[]> Rows; public long Count; public ushort Cmd; public bool Counted;
        public int ErrNo; public byte ErrClass; public string ErrMsg;
        public static StmtResult Error(int no, byte cls, string msg) => new StmtResult { ErrNo = no, ErrClass = cls, ErrMsg = msg };
    }

    class Database
    {
        public readonly object Lock = new object();
        public static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1";
        readonly SqliteConnection conn;
        readonly sqlite3 db;
        readonly Dictionary<string, Dictionary<string, string>> tables = new(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> dateCols = new(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> pkNames = new(StringComparer.OrdinalIgnoreCase);

        public Database()
        {
            // The database lives only in memory, so its data lasts only as long as this process,
            // unlike SQL Server, which keeps it on disk.
            conn = new SqliteConnection("Data Source=:memory:");
            conn.Open();
            // SQL Server's default collation: case-insensitive, and trailing spaces do not count.
            conn.CreateCollation("SQLCI", (a, b) => CultureInfo.InvariantCulture.CompareInfo.Compare(a.TrimEnd(' '), b.TrimEnd(' '),
                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth));
            db = conn.Handle;
            Query("PRAGMA foreign_keys=ON");
        }

        /// <summary>Runs a startup script; returns the first error message or null.</summary>
        public string RunScript(string text)
        {
            var err = Execute(text, null).FirstOrDefault(r => r.ErrMsg != null);
            return err == null ? null : $"error {err.ErrNo}: {err.ErrMsg}";
        }

        /// <summary>Runs a T-SQL batch statement by statement; stops at the first error (which is the last result).</summary>
        public List<StmtResult> Execute(string tsql, Dictionary<string, object> pars)
        {
            var results = new List<StmtResult>();
            foreach (var stmt in TSql.Split(TSql.Lex(tsql ?? "")))
            {
                string first = TSql.FirstWord(stmt);
                // SET, USE and PRINT are accepted and do nothing here, where SQL Server would
                // change the session option, switch database or send the message.
                if (first is "SET" or "USE" or "PRINT") { results.Add(new StmtResult()); continue; }
                // A default added with ALTER ... DEFAULT ... FOR is skipped, so such defaults are
                // never applied, unlike in SQL Server.
                if (first == "ALTER" && stmt.Any(x => x.Is("DEFAULT")) && stmt.Any(x => x.Is("FOR"))) { results.Add(new StmtResult()); continue; }
                var toks = first == "CREATE" && stmt.Any(x => x.Is("TABLE")) ? TSql.CreateTable(stmt, pkNames) : stmt;
                var dateParams = pars == null ? null : TSql.DateParams(toks, dateCols);
                string sql = TSql.Rewrite(toks);
                if (Trace) Console.Error.WriteLine("SQL: " + sql);
                bool ok = Run(sql, pars, dateParams, results);
                if (first is "CREATE" or "DROP" or "ALTER") RefreshSchema();
                // The batch stops at its first error. SQL Server goes on after statement-level
                // errors such as key violations. A syntax error there keeps the whole batch from
                // running, while here the earlier statements have already run.
                if (!ok) break;
            }
            return results;
        }

        bool Run(string sql, Dictionary<string, object> pars, HashSet<string> dateParams, List<StmtResult> results)
        {
            string rest = sql;
            while (!string.IsNullOrWhiteSpace(rest))
            {
                string kind = Regex.Match(rest, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
                int rc = raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt st, out string tail);
                if (rc != raw.SQLITE_OK) { results.Add(MapError(kind)); return false; }
                if (st == null || st.IsInvalid) break;
                using (st)
                {
                    for (int i = 1, n = raw.sqlite3_bind_parameter_count(st); i <= n; i++)
                    {
                        string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                        if (name == null || pars == null || !pars.TryGetValue(name, out var v))
                        { results.Add(StmtResult.Error(137, 15, $"Must declare the scalar variable \"{name}\".")); return false; }
                        if (v is string s && dateParams != null && dateParams.Contains(name) && TSql.TryDate(s, out var pd)) v = pd;
                        Bind(st, i, v);
                    }
                    int cc = raw.sqlite3_column_count(st);
                    var rows = new List<object[]>();
                    while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                    {
                        var row = new object[cc];
                        for (int j = 0; j < cc; j++) row[j] = Get(st, j);
                        rows.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE) { results.Add(MapError(kind)); return false; }
                    string text = tail == null ? rest : rest.Substring(0, rest.Length - tail.Length);
                    if (cc > 0) results.Add(new StmtResult { Cols = Describe(st, cc, rows, text), Rows = rows, Count = rows.Count, Cmd = 0xC1, Counted = true });
                    else if (kind is "INSERT" or "UPDATE" or "DELETE")
                        results.Add(new StmtResult { Count = raw.sqlite3_changes(db), Counted = true, Cmd = kind == "INSERT" ? (ushort)0xC3 : kind == "DELETE" ? (ushort)0xC4 : (ushort)0xC5 });
                    else results.Add(new StmtResult());
                }
                rest = tail;
            }
            return true;
        }

        static void Bind(sqlite3_stmt st, int i, object v)
        {
            switch (v)
            {
                case null: case DBNull: raw.sqlite3_bind_null(st, i); break;
                case long l: raw.sqlite3_bind_int64(st, i, l); break;
                case int n: raw.sqlite3_bind_int64(st, i, n); break;
                case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
                case double d: raw.sqlite3_bind_double(st, i, d); break;
                // Decimals are bound as doubles, so values with more than about 15 significant
                // digits lose precision, unlike SQL Server's exact decimal.
                case decimal m: raw.sqlite3_bind_double(st, i, (double)m); break;
                case DateTime dt: raw.sqlite3_bind_text(st, i, TSql.Canon(dt)); break;
                case byte[] bytes: raw.sqlite3_bind_blob(st, i, bytes); break;
                default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
            }
        }

        static object Get(sqlite3_stmt st, int j) => raw.sqlite3_column_type(st, j) switch
        {
            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, j),
            raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, j),
            raw.SQLITE_TEXT => raw.sqlite3_column_text(st, j).utf8_to_string(),
            raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, j).ToArray(),
            _ => null
        };

        List<ColInfo> Describe(sqlite3_stmt st, int cc, List<object[]> rows, string text)
        {
            var items = TSql.SelectItems(text);
            if (items != null && items.Count != cc) items = null;
            var cols = new List<ColInfo>();
            for (int j = 0; j < cc; j++)
            {
                var c = new ColInfo { Name = raw.sqlite3_column_name(st, j).utf8_to_string() ?? "" };
                string decl = raw.sqlite3_column_decltype(st, j).utf8_to_string();
                string origin = raw.sqlite3_column_origin_name(st, j).utf8_to_string();
                if (decl == null && items != null)
                {
                    if (origin == null && c.Name == items[j]) c.Name = ""; // SQL Server gives unaliased expressions no name
                    var m = Regex.Match(items[j], @"^(?i:max|min)\s*\(\s*(?:\w+\.|""[^""]+""\.)?(?:""([^""]+)""|(\w+))\s*\)");
                    if (m.Success) decl = LookupDecl(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
                }
                if (decl == null || !Map(decl, c)) Infer(rows, j, c);
                if (c.Kind == 's' && c.Size > 0)
                {
                    // Unlike SQL Server, which reports the declared length, a text column's size
                    // grows to the longest value returned. Past 4000 it is reported as max.
                    int longest = rows.Select(r => r[j] == null ? 0 : Convert.ToString(r[j], CultureInfo.InvariantCulture).Length).DefaultIfEmpty(0).Max();
                    if (longest > c.Size) c.Size = longest > 4000 ? -1 : longest;
                }
                cols.Add(c);
            }
            return cols;
        }

        string LookupDecl(string col)
        {
            foreach (var t in tables.Values) if (t.TryGetValue(col, out var decl)) return decl;
            return null;
        }

        static bool Map(string decl, ColInfo c)
        {
            string d = decl.ToLowerInvariant().Trim();
            int p = d.IndexOf('(');
            string b = (p < 0 ? d : d.Substring(0, p)).Trim();
            var args = Regex.Matches(p < 0 ? "" : d.Substring(p), @"\d+").Select(m => int.Parse(m.Value)).ToList();
            if (b.Contains("char") || b.Contains("text") || b.Contains("clob") || b is "xml" or "uniqueidentifier" or "sysname")
            {
                c.Kind = 's';
                c.Size = b is "ntext" or "text" or "xml" || b.Contains("clob") ? -1 : b == "uniqueidentifier" ? 36 : args.Count > 0 ? args[0] : 4000;
                if (c.Size > 4000) c.Size = -1;
            }
            else if (b.Contains("date") || b.Contains("time") && b != "timestamp") c.Kind = 'd';
            else if (b is "float" or "real" || b.StartsWith("double")) c.Kind = 'f';
            else if (b == "bit" || b == "boolean") c.Kind = 'b';
            else if (b.Contains("int")) { c.Kind = 'i'; c.Size = b == "bigint" ? 8 : 4; }
            else if (b is "decimal" or "numeric" or "money" or "smallmoney")
            {
                c.Kind = 'm';
                c.Prec = (byte)(b.EndsWith("money") ? 19 : args.Count > 0 ? Math.Min(args[0], 38) : 18);
                c.Scale = (byte)(b.EndsWith("money") ? 4 : args.Count > 1 ? args[1] : 0);
            }
            else if (b.Contains("binary") || b is "image" or "blob" or "timestamp" or "rowversion") { c.Kind = 'x'; c.Size = -1; }
            else return false;
            return true;
        }

        static void Infer(List<object[]> rows, int j, ColInfo c)
        {
            var vals = rows.Select(r => r[j]).Where(v => v != null).ToList();
            if (vals.Any(v => v is byte[])) { c.Kind = 'x'; c.Size = -1; }
            else if (vals.Any(v => v is string)) { c.Kind = vals.All(v => v is string s && TSql.IsCanon(s)) ? 'd' : 's'; c.Size = 4000; }
            else if (vals.Any(v => v is double)) c.Kind = 'f';
            else { c.Kind = 'i'; c.Size = vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 4 : 8; }
        }

        StmtResult MapError(string kind)
        {
            string m = raw.sqlite3_errmsg(db).utf8_to_string() ?? "error";
            int ext = raw.sqlite3_extended_errcode(db);
            if (Trace) Console.Error.WriteLine("ERR: " + m);
            if (kind == "") kind = "INSERT";
            Match g;
            if ((g = Regex.Match(m, @"^UNIQUE constraint failed: ([^.]+)\.")).Success)
            {
                string t = g.Groups[1].Value;
                return ext == 1555 // SQLITE_CONSTRAINT_PRIMARYKEY
                    ? StmtResult.Error(2627, 14, $"Violation of PRIMARY KEY constraint '{(pkNames.TryGetValue(t, out var pk) ? pk : "PK_" + t)}'. Cannot insert duplicate key in object 'dbo.{t}'.")
                    : StmtResult.Error(2627, 14, $"Violation of UNIQUE KEY constraint 'UQ_{t}'. Cannot insert duplicate key in object 'dbo.{t}'.");
            }
            if ((g = Regex.Match(m, @"^NOT NULL constraint failed: ([^.]+)\.(.+)$")).Success)
                return StmtResult.Error(515, 16, $"Cannot insert the value NULL into column '{g.Groups[2].Value}', table 'master.dbo.{g.Groups[1].Value}'; column does not allow nulls. {kind} fails.");
            if (m.StartsWith("CHECK constraint failed: __len_")) return StmtResult.Error(8152, 16, "String or binary data would be truncated.");
            if ((g = Regex.Match(m, @"^CHECK constraint failed: (.*)$")).Success)
                return StmtResult.Error(547, 16, $"The {kind} statement conflicted with the CHECK constraint \"{g.Groups[1].Value}\".");
            // SQL Server also names the constraint, database, table and column in this message;
            // SQLite's text gives none of them, so they are left out.
            if (m.StartsWith("FOREIGN KEY constraint failed")) return StmtResult.Error(547, 16, $"The {kind} statement conflicted with the FOREIGN KEY constraint.");
            if ((g = Regex.Match(m, @"^no such table: (?:\w+\.)?(.+)$")).Success) return StmtResult.Error(208, 16, $"Invalid object name '{g.Groups[1].Value}'.");
            if ((g = Regex.Match(m, @"^no such column: (.+)$")).Success) return StmtResult.Error(207, 16, $"Invalid column name '{g.Groups[1].Value}'.");
            if ((g = Regex.Match(m, @"^near ""(.*)"": syntax error")).Success) return StmtResult.Error(102, 15, $"Incorrect syntax near '{g.Groups[1].Value}'.");
            if (m.Contains("incomplete input")) return StmtResult.Error(102, 15, "Incorrect syntax near the end of the statement.");
            if ((g = Regex.Match(m, @"^table (.+) already exists")).Success) return StmtResult.Error(2714, 16, $"There is already an object named '{g.Groups[1].Value.Trim('"')}' in the database.");
            return StmtResult.Error(50000, 16, m);
        }

        List<object[]> Query(string sql)
        {
            var rows = new List<object[]>();
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK) throw new InvalidOperationException(raw.sqlite3_errmsg(db).utf8_to_string());
            using (st)
                while (raw.sqlite3_step(st) == raw.SQLITE_ROW)
                {
                    var row = new object[raw.sqlite3_column_count(st)];
                    for (int j = 0; j < row.Length; j++) row[j] = Get(st, j);
                    rows.Add(row);
                }
            return rows;
        }

        void RefreshSchema()
        {
            tables.Clear(); dateCols.Clear();
            foreach (var t in Query("SELECT name FROM sqlite_master WHERE type='table'"))
            {
                string name = (string)t[0];
                var cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var c in Query($"PRAGMA table_info(\"{name.Replace("\"", "\"\"")}\")"))
                {
                    string decl = c[2] as string ?? "";
                    cols[(string)c[1]] = decl;
                    var probe = new ColInfo();
                    if (Map(decl, probe) && probe.Kind == 'd') dateCols.Add((string)c[1]);
                }
                tables[name] = cols;
            }
        }
    }
}
