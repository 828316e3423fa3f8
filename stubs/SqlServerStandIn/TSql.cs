// SqlServerStandIn, part 2 of 2: a stand-in for SQL Server, for running and testing this project on machines
// without one. This file turns the T-SQL that the library and the script files send into SQLite SQL, and sets up
// the SQLite database (the functions and the collation that T-SQL needs). Every answer comes from SQLite.
//
// Translation rules (token by token, never inside string literals):
// - Names. `[x]` and names with `#` (`RName#`) become "x". A dotted name whose first part is a schema is
//   schema-qualified. The schemas are `dbo`, every `CREATE SCHEMA x`, and the schema part of every
//   `CREATE TABLE s.t` / `CREATE VIEW s.t`. Schema `dbo` is dropped: dbo.X is the table X. Any other schema
//   becomes part of the table name: prec82.PrecNames is the SQLite table "prec82.PrecNames", so a script
//   declares it as `CREATE TABLE prec82.PrecNames (...)` or `CREATE TABLE [prec82].[PrecNames] (...)`.
//   Three-part column names follow: prec82.PrecNames.PrefPrecName -> "prec82.PrecNames".PrefPrecName,
//   [Base].[Morbus].[GALENID] -> "Base.Morbus"."GALENID". Other dotted names (alias.column) keep their meaning.
// - `+` outside string literals becomes `||` (the library uses `+` only to join strings).
// - N'...' -> '...'; 0xABCD -> X'ABCD'; ISNULL( -> ifnull(; INSERT t -> INSERT INTO t.
// - CONVERT(type, x) -> CAST(x AS type); CONVERT(type, x, 103) -> tsql_convert(x, 103): a date as dd/mm/yyyy
//   ('' counts as 1900-01-01, as in SQL Server). CAST/CONVERT types: (max) is dropped, n/var/char and n/text
//   become TEXT, var/binary and image become BLOB.
// - CREATE TABLE: column types nvarchar(n), nvarchar(max), nchar, varchar, char, ntext, text keep their name,
//   lose (max), and get COLLATE CI (compares ignoring case, Cyrillic too, and trailing spaces, as SQL Server's
//   default collation does); varbinary(max), binary, image become BLOB; int, datetime and others stay as written
//   (datetime values are kept as the text the script wrote: write them as 'yyyy-mm-dd hh:mm:ss').
//   IDENTITY(a,b) (no numbering: give the ids), CLUSTERED, NONCLUSTERED, and all after the closing ")" (ON [PRIMARY])
//   are dropped.
// - Statements are split at `;` and also before INSERT, CREATE, DELETE, UPDATE, DROP, ALTER, SET (outside an
//   UPDATE), USE and PRINT at the top level, so that scripts need no `;`. SET, USE, PRINT and CREATE SCHEMA
//   statements are skipped. In script files, lines holding only `GO` separate batches.
// - like() is replaced by a function that ignores case for every alphabet (% _ [..] and ESCAPE work).
// Not supported: TOP, and T-SQL functions the library does not use (LEN, SUBSTRING, CHARINDEX, GETDATE, ...).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class TSql
{
    static readonly HashSet<string> Schemas = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "dbo" };
    static readonly HashSet<string> CharTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "nvarchar", "varchar", "nchar", "char", "ntext", "text", "sysname" };
    static readonly HashSet<string> BinaryTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "varbinary", "binary", "image" };
    static readonly HashSet<string> StatementStarts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "INSERT", "CREATE", "DELETE", "UPDATE", "DROP", "ALTER", "SET", "USE", "PRINT" };
    static readonly HashSet<string> Skipped = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "SET", "USE", "PRINT" };

    public static SqliteConnection OpenDatabase()
    {
        var db = new SqliteConnection("Data Source=:memory:");
        db.Open();
        db.CreateFunction<object, object, object>("like", (pattern, value) => Like(pattern, value, null));
        db.CreateFunction<object, object, object, object>("like", Like);
        db.CreateFunction<object, object, object>("tsql_convert", ConvertStyle);
        db.CreateCollation("CI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        return db;
    }

    // Runs a script file: batches separated by GO lines, each translated and run statement by statement.
    public static void RunScript(SqliteConnection db, string path)
    {
        var batches = Regex.Split(File.ReadAllText(path), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        foreach (var batch in batches)
            foreach (var statement in Translate(batch))
            {
                using var command = db.CreateCommand();
                command.CommandText = statement;
                try { command.ExecuteNonQuery(); }
                catch (SqliteException e) { throw new Exception($"{path}: {e.Message}\n{statement}", e); }
            }
    }

    // ---- Functions registered in SQLite ----

    static readonly Dictionary<string, Regex> LikeCache = new Dictionary<string, Regex>();

    static object Like(object pattern, object value, object escape)
    {
        if (IsNull(pattern) || IsNull(value)) return null;
        string p = Text(pattern), esc = IsNull(escape) ? "" : Text(escape);
        string key = esc + "\u0001" + p;
        Regex regex;
        lock (LikeCache)
            if (!LikeCache.TryGetValue(key, out regex))
                LikeCache[key] = regex = new Regex(LikeToRegex(p, esc), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
        return regex.IsMatch(Text(value)) ? 1L : 0L;
    }

    static string LikeToRegex(string pattern, string escape)
    {
        var sb = new StringBuilder("^");
        for (int i = 0; i < pattern.Length; i++)
        {
            char c = pattern[i];
            if (escape.Length > 0 && c == escape[0] && i + 1 < pattern.Length) sb.Append(Regex.Escape(pattern[++i].ToString()));
            else if (c == '%') sb.Append(".*");
            else if (c == '_') sb.Append('.');
            else if (c == '[' && pattern.IndexOf(']', i + 1) > i + 1)
            {
                int end = pattern.IndexOf(']', i + 1);
                string set = pattern.Substring(i + 1, end - i - 1);
                bool negate = set.StartsWith("^");
                if (negate) set = set.Substring(1);
                sb.Append(negate ? "[^" : "[").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                i = end;
            }
            else sb.Append(Regex.Escape(c.ToString()));
        }
        return sb.Append('$').ToString();
    }

    // CONVERT(..., x, style): style 103 gives a date as dd/mm/yyyy; other styles give x unchanged.
    static object ConvertStyle(object value, object style)
    {
        if (IsNull(value)) return null;
        string text = Text(value).Trim();
        if (Text(style) != "103") return value;
        if (text == "") return "01/01/1900";
        return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
            ? date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : text;
    }

    static bool IsNull(object o) => o == null || o is DBNull;
    static string Text(object o) => o is byte[] b ? Encoding.Unicode.GetString(b) : System.Convert.ToString(o, CultureInfo.InvariantCulture);

    // ---- Tokens ----

    enum Kind { Space, String, Name, Number, Hex, Param, Symbol }

    class Token
    {
        public Kind Kind;
        public string Text;        // as written (for Name: without brackets or quotes)
        public bool Quoted;        // a [bracketed] or "quoted" name
        public List<string> Parts; // a dotted name: its parts
        public bool Is(string s) => (Kind == Kind.Name && !Quoted || Kind == Kind.Symbol) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
    }

    static List<Token> Tokenize(string sql)
    {
        var list = new List<Token>();
        int i = 0;
        while (i < sql.Length)
        {
            char c = sql[i];
            int start = i;
            if (char.IsWhiteSpace(c)) { while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++; list.Add(new Token { Kind = Kind.Space, Text = " " }); }
            else if (c == '-' && At(sql, i + 1) == '-') { while (i < sql.Length && sql[i] != '\n') i++; list.Add(new Token { Kind = Kind.Space, Text = " " }); }
            else if (c == '/' && At(sql, i + 1) == '*') { i = sql.IndexOf("*/", i + 2); i = i < 0 ? sql.Length : i + 2; list.Add(new Token { Kind = Kind.Space, Text = " " }); }
            else if (c == '\'' || (c == 'N' || c == 'n') && At(sql, i + 1) == '\'')
            {
                if (c != '\'') i++;
                int open = i++;
                while (i < sql.Length && (sql[i] != '\'' || At(sql, i + 1) == '\'')) i += sql[i] == '\'' ? 2 : 1;
                i++;
                list.Add(new Token { Kind = Kind.String, Text = sql.Substring(open, Math.Min(i, sql.Length) - open) });
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                int end = sql.IndexOf(close, i + 1);
                if (end < 0) end = sql.Length;
                list.Add(new Token { Kind = Kind.Name, Quoted = true, Text = sql.Substring(i + 1, end - i - 1) });
                i = end + 1;
            }
            else if (c == '0' && (At(sql, i + 1) == 'x' || At(sql, i + 1) == 'X'))
            {
                i += 2;
                while (i < sql.Length && Uri.IsHexDigit(sql[i])) i++;
                list.Add(new Token { Kind = Kind.Hex, Text = sql.Substring(start + 2, i - start - 2) });
            }
            else if (char.IsDigit(c) || c == '.' && char.IsDigit(At(sql, i + 1)))
            {
                while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                list.Add(new Token { Kind = Kind.Number, Text = sql.Substring(start, i - start) });
            }
            else if (IsWordChar(c))
            {
                while (i < sql.Length && IsWordChar(sql[i])) i++;
                string word = sql.Substring(start, i - start);
                list.Add(new Token { Kind = c == '@' ? Kind.Param : Kind.Name, Text = word, Quoted = word.Contains('#') });
            }
            else
            {
                i++;
                if ("<>!".IndexOf(c) >= 0 && "=>".IndexOf(At(sql, i)) >= 0 || c == '|' && At(sql, i) == '|') i++;
                list.Add(new Token { Kind = Kind.Symbol, Text = sql.Substring(start, i - start) });
            }
        }
        return JoinDottedNames(list);
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';
    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '@' || c == '$';

    // Name . Name . Name -> one Name token with Parts.
    static List<Token> JoinDottedNames(List<Token> tokens)
    {
        var result = new List<Token>();
        for (int i = 0; i < tokens.Count; i++)
        {
            var t = tokens[i];
            if (t.Kind != Kind.Name) { result.Add(t); continue; }
            var parts = new List<string> { t.Text };
            bool quoted = t.Quoted;
            while (i + 2 < tokens.Count && tokens[i + 1].Is(".") && tokens[i + 2].Kind == Kind.Name)
            {
                parts.Add(tokens[i + 2].Text);
                quoted |= tokens[i + 2].Quoted;
                i += 2;
            }
            result.Add(new Token { Kind = Kind.Name, Text = t.Text, Quoted = parts.Count > 1 || t.Quoted, Parts = parts });
        }
        return result;
    }

    // ---- Translation ----

    // Translates one T-SQL batch into SQLite statements (skipped statements left out).
    public static List<string> Translate(string batch)
    {
        var statements = new List<string>();
        foreach (var tokens in SplitStatements(Tokenize(batch)))
        {
            var words = tokens.Where(t => t.Kind != Kind.Space).ToList();
            if (words.Count == 0 || Skipped.Contains(words[0].Text) && !words[0].Quoted) continue;
            if (words[0].Is("CREATE") && words.Count > 2 && (words[1].Is("TABLE") || words[1].Is("VIEW") || words[1].Is("SCHEMA")))
            {
                if (words[1].Is("SCHEMA")) { Schemas.Add(words[2].Text); continue; }
                if (words[2].Parts?.Count > 1) Schemas.Add(words[2].Parts[0]);
            }
            bool createTable = words.Count > 1 && words[0].Is("CREATE") && words[1].Is("TABLE");
            statements.Add(new Translator { T = tokens, CreateTable = createTable }.Render(0, tokens.Count).Trim());
        }
        return statements;
    }

    static List<List<Token>> SplitStatements(List<Token> tokens)
    {
        var result = new List<List<Token>> { new List<Token>() };
        int depth = 0;
        Token first = null, previous = null;
        foreach (var t in tokens)
        {
            if (t.Is("(")) depth++;
            if (t.Is(")")) depth--;
            bool startsNew = depth == 0 && first != null && t.Kind == Kind.Name && !t.Quoted && StatementStarts.Contains(t.Text)
                && !((t.Is("DELETE") || t.Is("UPDATE")) && previous.Is("ON")) && !(t.Is("SET") && first.Is("UPDATE"));
            if (t.Is(";") && depth == 0 || startsNew)
            {
                result.Add(new List<Token>());
                first = previous = null;
                if (t.Is(";")) continue;
            }
            result[result.Count - 1].Add(t);
            if (t.Kind != Kind.Space) { first ??= t; previous = t; }
        }
        return result;
    }

    class Translator
    {
        public List<Token> T;
        public bool CreateTable;

        public string Render(int from, int to)
        {
            var sb = new StringBuilder();
            int depth = 0;
            for (int i = from; i < to; i++)
            {
                var t = T[i];
                if (t.Is("(")) depth++;
                if (t.Is(")")) depth--;
                if (CreateTable && from == 0 && depth == 0 && t.Is(")")) { sb.Append(')'); break; } // drops ON [PRIMARY] etc.
                switch (t.Kind)
                {
                    case Kind.String: sb.Append(t.Text); break;
                    case Kind.Hex: sb.Append("X'").Append(t.Text.Length % 2 == 1 ? "0" : "").Append(t.Text).Append('\''); break;
                    case Kind.Symbol: sb.Append(t.Text == "+" ? "||" : t.Text); break;
                    case Kind.Name:
                        if (t.Is("ISNULL") && NextIs(i, "(")) sb.Append("ifnull");
                        else if (Previous(i) < 0 && t.Is("INSERT") && !NextIs(i, "INTO")) sb.Append("INSERT INTO");
                        else if (t.Is("CONVERT") && NextIs(i, "(")) i = RenderConvert(i, sb);
                        else if (t.Is("CAST") && NextIs(i, "(")) i = RenderCast(i, sb);
                        else if (CreateTable && (t.Is("CLUSTERED") || t.Is("NONCLUSTERED"))) { }
                        else if (CreateTable && t.Is("IDENTITY") && NextIs(i, "(")) i = Close(Next(i));
                        else if (CreateTable && depth == 1 && IsColumnType(i)) i = Type(i, sb, true);
                        else sb.Append(Name(t));
                        break;
                    default: sb.Append(t.Text); break;
                }
            }
            return sb.ToString();
        }

        static string Name(Token t)
        {
            var parts = t.Parts;
            if (parts.Count > 1 && Schemas.Contains(parts[0]))
            {
                string table = parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase) ? parts[1] : parts[0] + "." + parts[1];
                parts = new[] { table }.Concat(parts.Skip(2)).ToList();
                return Quote(parts[0]) + string.Concat(parts.Skip(1).Select(p => "." + Quote(p)));
            }
            if (!t.Quoted) return t.Text;
            return string.Join(".", parts.Select(Quote));
        }

        static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        int Next(int i) { do i++; while (i < T.Count && T[i].Kind == Kind.Space); return i; }
        int Previous(int i) { do i--; while (i >= 0 && T[i].Kind == Kind.Space); return i; }
        bool NextIs(int i, string s) => Next(i) < T.Count && T[Next(i)].Is(s);

        // Index of the ")" that closes the "(" at index open.
        int Close(int open)
        {
            int depth = 0;
            for (int i = open; i < T.Count; i++)
            {
                if (T[i].Is("(")) depth++;
                if (T[i].Is(")") && --depth == 0) return i;
            }
            return T.Count - 1;
        }

        // Indexes of the commas at the top level between open and close.
        List<int> Commas(int open, int close)
        {
            var list = new List<int>();
            for (int i = open + 1, depth = 0; i < close; i++)
            {
                if (T[i].Is("(")) depth++;
                if (T[i].Is(")")) depth--;
                if (depth == 0 && T[i].Is(",")) list.Add(i);
            }
            return list;
        }

        // In CREATE TABLE: a type name right after a column name that follows "(" or ",".
        bool IsColumnType(int i)
        {
            int name = Previous(i);
            if (name < 0 || T[name].Kind != Kind.Name || T[name].Parts.Count > 1) return false;
            if (new[] { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK" }.Any(T[name].Is)) return false;
            int before = Previous(name);
            return before >= 0 && (T[before].Is("(") || T[before].Is(","));
        }

        // Writes the type at index i (with its (n) or (max)); returns the index of its last token.
        int Type(int i, StringBuilder sb, bool column)
        {
            string name = T[i].Text;
            int last = i;
            string size = "";
            if (NextIs(i, "("))
            {
                last = Close(Next(i));
                if (!T[Next(Next(i))].Is("max")) size = Render(Next(i), last + 1);
            }
            if (BinaryTypes.Contains(name)) sb.Append("BLOB");
            else if (CharTypes.Contains(name)) sb.Append(column ? name + size + " COLLATE CI" : "TEXT");
            else sb.Append(name + size);
            return last;
        }

        // CONVERT(type, x [, style])
        int RenderConvert(int i, StringBuilder sb)
        {
            int open = Next(i), close = Close(open);
            var commas = Commas(open, close);
            if (commas.Count == 0) { sb.Append("CONVERT"); return i; }
            int end = commas.Count > 1 ? commas[1] : close;
            string value = Render(commas[0] + 1, end);
            if (commas.Count > 1) sb.Append("tsql_convert(").Append(value).Append(',').Append(Render(commas[1] + 1, close)).Append(')');
            else
            {
                sb.Append("CAST(").Append(value).Append(" AS ");
                Type(Next(open), sb, false);
                sb.Append(')');
            }
            return close;
        }

        // CAST(x AS type)
        int RenderCast(int i, StringBuilder sb)
        {
            int open = Next(i), close = Close(open), asIndex = -1;
            for (int j = open + 1, depth = 0; j < close; j++)
            {
                if (T[j].Is("(")) depth++;
                if (T[j].Is(")")) depth--;
                if (depth == 0 && T[j].Is("AS")) asIndex = j;
            }
            if (asIndex < 0) { sb.Append("CAST"); return i; }
            sb.Append("CAST(").Append(Render(open + 1, asIndex)).Append(" AS ");
            Type(Next(asIndex), sb, false);
            sb.Append(')');
            return close;
        }
    }
}
