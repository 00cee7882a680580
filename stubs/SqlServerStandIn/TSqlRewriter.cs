// Stands in for SQL Server's T-SQL dialect on SQLite: rewrites only what SqlGenerator and SqlExpressionGenerator emit
// and SQLite lacks (TOP n [PERCENT], DATEDIFF, ISNULL, CONVERT(nvarchar,x), N'..', !<, !>, UNION (subquery), 'yyyyMMdd hh:mm:ss').
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    internal static class TSqlRewriter
    {
        private enum Kind { Space, Str, Word, Quoted, Punct }

        private struct Tok
        {
            public Kind Kind;
            public string Text;
        }

        private static readonly Regex DateLiteral = new Regex(@"^'(\d{4})(\d{2})(\d{2}) (\d{2}:\d{2}:\d{2})'$");

        public static string Rewrite(string sql)
        {
            List<Tok> t = Lex(sql);
            return Emit(t, 0, t.Count);
        }

        private static List<Tok> Lex(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int j = i + 1;
                Kind kind = Kind.Punct;
                if (char.IsWhiteSpace(c))
                {
                    kind = Kind.Space;
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                }
                else if (c == '-' && j < s.Length && s[j] == '-')
                {
                    kind = Kind.Space;
                    while (j < s.Length && s[j] != '\n') j++;
                }
                else if (c == '/' && j < s.Length && s[j] == '*')
                {
                    kind = Kind.Space;
                    j = s.IndexOf("*/", j + 1);
                    j = j < 0 ? s.Length : j + 2;
                }
                else if (c == '\'' || c == '[' || c == '"')
                {
                    kind = c == '\'' ? Kind.Str : Kind.Quoted;
                    char end = c == '[' ? ']' : c;
                    while (j < s.Length && (s[j] != end || (j + 1 < s.Length && s[j + 1] == end && j++ >= 0))) j++;
                    j = System.Math.Min(j + 1, s.Length);
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    kind = Kind.Word;
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$' || (s[j] == '.' && char.IsDigit(c)))) j++;
                }
                else if (c == '!' && j < s.Length && (s[j] == '<' || s[j] == '>'))
                {
                    j++;
                }
                list.Add(new Tok { Kind = kind, Text = s.Substring(i, j - i) });
                i = j;
            }
            return list;
        }

        private static string Emit(List<Tok> t, int s, int e)
        {
            var sb = new StringBuilder();
            string top = null;
            bool percent = false;
            int selectAt = -1, topAt = -1;
            for (int i = s; i < e; i++)
            {
                Tok k = t[i];
                string w = k.Kind == Kind.Word ? k.Text.ToUpperInvariant() : null;
                int next = Next(t, i, e);
                bool call = w != null && next < e && t[next].Text == "(";
                if (k.Text == "(")
                {
                    int j = Close(t, i, e);
                    sb.Append('(').Append(Emit(t, i + 1, j)).Append(j < e ? ")" : string.Empty);
                    i = j;
                }
                else if (k.Text == ";")
                {
                    Limit(sb, ref top, percent, selectAt);
                    sb.Append(';');
                }
                else if (w == "SELECT")
                {
                    topAt = sb.Length;
                    sb.Append(k.Text);
                }
                else if (w == "TOP" && topAt >= 0 && top == null)
                {
                    selectAt = topAt;
                    if (t[next].Text == "(")
                    {
                        int j = Close(t, next, e);
                        top = "(" + Emit(t, next + 1, j) + ")";
                        next = j;
                    }
                    else
                    {
                        top = t[next].Text;
                    }
                    i = next;
                    next = Next(t, i, e);
                    percent = next < e && t[next].Text.ToUpperInvariant() == "PERCENT";
                    if (percent) i = next;
                }
                else if (w == "UNION")
                {
                    if (top != null)
                    {
                        sb.Insert(selectAt, "SELECT * FROM (");
                        Limit(sb, ref top, percent, selectAt + 15);
                        sb.Append(") ");
                    }
                    sb.Append(k.Text);
                    int p = next < e && t[next].Text.ToUpperInvariant() == "ALL" ? Next(t, next, e) : next;
                    if (p < e && t[p].Text == "(")
                    {
                        for (i++; i < p; i++) sb.Append(t[i].Text);
                        sb.Append("SELECT * FROM ");
                        i = p - 1;
                    }
                }
                else if (w == "N" && i + 1 < e && t[i + 1].Kind == Kind.Str)
                {
                }
                else if (k.Kind == Kind.Str && DateLiteral.IsMatch(k.Text))
                {
                    // Only the 'yyyyMMdd hh:mm:ss' form is turned into a date; other literals SQL
                    // Server reads as dates stay plain strings here and are compared as text.
                    sb.Append(DateLiteral.Replace(k.Text, "'$1-$2-$3 $4'"));
                }
                else if (k.Text == "!<" || k.Text == "!>")
                {
                    sb.Append(k.Text == "!<" ? ">=" : "<=");
                }
                else if (call && w == "ISNULL")
                {
                    sb.Append("IFNULL");
                }
                else if (call && (w == "CONVERT" || w == "DATEDIFF") && Function(t, next, e, w, sb, out i))
                {
                }
                else
                {
                    if (w != null && w != "DISTINCT" && w != "ALL") topAt = -1;
                    sb.Append(k.Text);
                }
            }
            Limit(sb, ref top, percent, selectAt);
            return sb.ToString();
        }

        private static bool Function(List<Tok> t, int open, int e, string name, StringBuilder sb, out int end)
        {
            end = Close(t, open, e);
            var args = new List<string>();
            int from = open + 1, depth = 0;
            for (int i = from; i <= end && end < e; i++)
            {
                if (t[i].Text == "(") depth++;
                if (t[i].Text == ")") depth--;
                if ((t[i].Text == "," && depth == 0) || i == end)
                {
                    args.Add(Emit(t, from, i).Trim());
                    from = i + 1;
                }
            }
            // Only a two-argument CONVERT to a character type is rewritten. A style argument or
            // any other target type leaves CONVERT as written, which SQLite does not know, whereas
            // SQL Server accepts it.
            if (name == "CONVERT" && args.Count == 2 && Regex.IsMatch(args[0], @"^n?(var)?char\b", RegexOptions.IgnoreCase))
            {
                sb.Append("CAST(").Append(args[1]).Append(" AS TEXT)");
                return true;
            }
            if (name == "DATEDIFF" && args.Count == 3)
            {
                string a = args[1], b = args[2], f = null;
                // Only the full names second through year are translated. Abbreviations such as dd
                // or mm, and dateparts such as quarter or millisecond, leave DATEDIFF unrewritten,
                // whereas SQL Server accepts them.
                switch (args[0].ToLowerInvariant())
                {
                    case "second": f = "({0}-{1})"; break;
                    case "minute": f = "({0}/60-{1}/60)"; break;
                    case "hour": f = "({0}/3600-{1}/3600)"; break;
                    case "day": f = "({0}/86400-{1}/86400)"; break;
                    case "week": f = "(({0}/86400+1)/7-({1}/86400+1)/7)"; break;
                    case "month": f = "({2}*12+{3}-{4}*12-{5})"; break;
                    case "year": f = "({2}-{4})"; break;
                }
                if (f != null)
                {
                    sb.AppendFormat(f, Seconds(b), Seconds(a), Part("%Y", b), Part("%m", b), Part("%Y", a), Part("%m", a));
                    return true;
                }
            }
            end = open - 1;
            return false;
        }

        // Seconds since 0001-01-01 (a Monday), so that integer division floors and weeks start on Sunday.
        private static string Seconds(string x)
        {
            return "(CAST(strftime('%s'," + x + ") AS INTEGER)+62135596800)";
        }

        private static string Part(string format, string x)
        {
            return "CAST(strftime('" + format + "'," + x + ") AS INTEGER)";
        }

        private static void Limit(StringBuilder sb, ref string top, bool percent, int selectAt)
        {
            if (top == null)
            {
                return;
            }
            if (percent)
            {
                string inner = sb.ToString(selectAt, sb.Length - selectAt);
                top = "(SELECT CAST(x AS INTEGER)+(x>CAST(x AS INTEGER)) FROM (SELECT COUNT(*)*" + top + "/100.0 AS x FROM (" + inner + ")))";
            }
            sb.Append(" LIMIT ").Append(top);
            top = null;
        }

        private static int Next(List<Tok> t, int i, int e)
        {
            for (i++; i < e && t[i].Kind == Kind.Space; i++) { }
            return i;
        }

        private static int Close(List<Tok> t, int open, int e)
        {
            int depth = 0;
            for (int i = open; i < e; i++)
            {
                if (t[i].Text == "(") depth++;
                if (t[i].Text == ")" && --depth == 0) return i;
            }
            return e;
        }
    }
}
