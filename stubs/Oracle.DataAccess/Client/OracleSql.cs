// Stand-in for the Oracle server's SQL dialect: the Oracle SQL that the code runs as text, turned into PostgreSQL where
// the two differ in syntax. sysdate becomes localtimestamp(0); a hierarchical query (start with / connect by prior,
// level, sys_connect_by_path) becomes a recursive query, and a row generator over dual (connect by level ...) a
// recursive count; a subquery in FROM without an alias gets one. Oracle's functions (nvl, decode, to_number) and dual
// are in the replacement database (stubs/OracleDb/oracle.sql). Text without these is left as it is.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Oracle.DataAccess.Client
{
    internal static class OracleSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        private static readonly string[] Clauses = { "from", "where", "start with", "connect by", "group by", "order by" };

        internal static string Translate(string sql)
        {
            sql = Outside(sql, s => Regex.Replace(s, @"(?<![\w.$#])sysdate\b", "localtimestamp(0)", RegexOptions.IgnoreCase));
            var count = 0;
            for (var at = Word(sql, "connect by", 0); at >= 0; at = Word(sql, "connect by", 0))
            {
                int start, end;
                Block(sql, at, out start, out end);
                sql = sql.Substring(0, start) + Hierarchical(sql.Substring(start, end - start)) + sql.Substring(end);
            }
            // A subquery in FROM (or JOIN) needs an alias in PostgreSQL.
            var sb = new StringBuilder();
            var depths = Depths(sql);
            var opened = new Stack<int>();
            for (var i = 0; i < sql.Length; i++)
            {
                sb.Append(sql[i]);
                if (depths[i] < 0) continue;
                if (sql[i] == '(') opened.Push(i);
                if (sql[i] != ')' || opened.Count == 0) continue;
                var open = opened.Pop();
                var before = WordAround(sql, open, -1);
                var next = WordAround(sql, i, 1);
                if ((before == "from" || before == "join") && (next.Length == 0 || Keywords.Contains(next))
                    && Regex.IsMatch(sql.Substring(open + 1, Math.Min(20, i - open)), @"^\s*(select|with)\b", RegexOptions.IgnoreCase))
                    sb.Append(" q_" + ++count);
            }
            return sb.ToString();
        }

        /// <summary>The word (lower case) just before (-1) or after (1) a position, past blanks; "" where none.</summary>
        private static string WordAround(string sql, int at, int step)
        {
            var i = at + step;
            while (i >= 0 && i < sql.Length && char.IsWhiteSpace(sql[i])) i += step;
            var j = i;
            while (j >= 0 && j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j += step;
            return (step < 0 ? sql.Substring(j + 1, i - j) : sql.Substring(i, j - i)).ToLowerInvariant();
        }

        private static readonly HashSet<string> Keywords = new HashSet<string>
        {
            "where", "start", "connect", "group", "order", "having", "union", "minus", "intersect", "except", "join", "inner",
            "left", "right", "full", "cross", "on", "fetch", "for"
        };

        /// <summary>One hierarchical query block ("select ... connect by ...") as a recursive query.</summary>
        private static string Hierarchical(string block)
        {
            var parts = new Dictionary<string, string>();
            var positions = Clauses.Select(c => new KeyValuePair<string, int>(c, Word(block, c, 0, 0))).Where(p => p.Value >= 0).OrderBy(p => p.Value).ToList();
            for (var i = 0; i < positions.Count; i++)
            {
                var from = positions[i].Value + positions[i].Key.Length;
                var to = i + 1 < positions.Count ? positions[i + 1].Value : block.Length;
                parts[positions[i].Key] = block.Substring(from, to - from).Trim();
            }
            var list = block.Substring(6, positions[0].Value - 6).Trim();
            var source = Regex.Match(parts["from"], @"^([\w.$#]+)(?:\s+(\w+))?$");
            if (!source.Success) throw new OracleException(1788, "CONNECT BY over more than one table is not supported by the stand-in", null);
            var table = source.Groups[1].Value;
            var alias = source.Groups[2].Success ? source.Groups[2].Value : table;
            var connect = Regex.Replace(parts["connect by"], @"^nocycle\s+", "", RegexOptions.IgnoreCase);
            Func<string, string> level = s => Outside(s, t => Regex.Replace(t, @"(?<![\w.$#:])level\b", alias + ".level_", RegexOptions.IgnoreCase));
            var rest = (parts.ContainsKey("where") ? " where " + level(parts["where"]) : "")
                + (parts.ContainsKey("group by") ? " group by " + level(parts["group by"]) : "")
                + (parts.ContainsKey("order by") ? " order by " + level(Regex.Replace(parts["order by"], @"^siblings\s+by\s+", "", RegexOptions.IgnoreCase)) : "");

            if (!Regex.IsMatch(connect, @"\bprior\b", RegexOptions.IgnoreCase))
            {
                // A row generator: one row for each level while the condition holds.
                var condition = Outside(connect, t => Regex.Replace(t, @"(?<![\w.$#:])level\b", "(level_ + 1)", RegexOptions.IgnoreCase));
                return "select " + level(list) + " from (with recursive h_(level_) as (select 1 union all select level_ + 1 from h_ where "
                    + condition + ") select level_ from h_) " + alias + rest;
            }
            var paths = new List<string>();
            var steps = new List<string>();
            list = Calls(list, "sys_connect_by_path", args =>
            {
                var name = "path_" + (paths.Count + 1);
                paths.Add(", cast(" + args[1] + " || " + args[0] + " as text) as " + name);
                steps.Add(", h_." + name + " || " + args[1] + " || " + args[0]);
                return alias + "." + name;
            });
            var join = Outside(connect, t => Regex.Replace(Regex.Replace(t, @"\bprior\s+(?:\w+\.)?(\w+)", "h_.$1", RegexOptions.IgnoreCase),
                @"(?<![\w.$#:])level\b", "(h_.level_ + 1)", RegexOptions.IgnoreCase));
            return "select " + level(list) + " from (with recursive h_ as (select " + alias + ".*, 1 as level_" + string.Concat(paths)
                + " from " + table + " " + alias + " where " + (parts.ContainsKey("start with") ? parts["start with"] : "true")
                + " union all select " + alias + ".*, h_.level_ + 1" + string.Concat(steps) + " from " + table + " " + alias + " join h_ on " + join
                + ") select * from h_) " + alias + rest;
        }

        /// <summary>Replaces each call of a function by what the arguments give.</summary>
        private static string Calls(string text, string function, Func<List<string>, string> replace)
        {
            for (var at = Word(text, function, 0); at >= 0; at = Word(text, function, 0))
            {
                var open = text.IndexOf('(', at);
                var close = Closing(text, open, Depths(text));
                var args = OracleCommand.SplitArguments(text.Substring(open + 1, close - open - 1)).ToList();
                text = text.Substring(0, at) + replace(args) + text.Substring(close + 1);
            }
            return text;
        }

        /// <summary>The query block around a position: from its select to the end of its parentheses (or of the text).</summary>
        private static void Block(string sql, int at, out int start, out int end)
        {
            var depths = Depths(sql);
            var depth = depths[at];
            start = -1;
            for (var i = Word(sql, "select", 0); i >= 0 && i < at; i = Word(sql, "select", i + 1))
                if (depths[i] == depth) start = i;
            end = at;
            while (end < sql.Length && (depths[end] < 0 || depths[end] > depth || depths[end] == depth && sql[end] != ';')) end++;
        }

        /// <summary>The paren depth at each character; -1 inside quotes.</summary>
        private static int[] Depths(string sql)
        {
            var depths = new int[sql.Length];
            var depth = 0;
            char quote = '\0';
            for (var i = 0; i < sql.Length; i++)
            {
                var c = sql[i];
                if (quote != '\0')
                {
                    depths[i] = -1;
                    if (c == quote) quote = '\0';
                    continue;
                }
                if (c == '\'' || c == '"') { quote = c; depths[i] = -1; continue; }
                if (c == ')') depth--;
                depths[i] = depth;
                if (c == '(') depth++;
            }
            return depths;
        }

        /// <summary>The closing parenthesis of an opening one.</summary>
        private static int Closing(string sql, int open, int[] depths)
        {
            for (var i = open + 1; i < sql.Length; i++)
                if (depths[i] == depths[open] && sql[i] == ')') return i;
            throw new OracleException(907, "missing right parenthesis", null);
        }

        /// <summary>The first place from a position where the words stand outside quotes (at the depth given), or -1.</summary>
        private static int Word(string sql, string words, int from, int depth = -1)
        {
            var depths = Depths(sql);
            var pattern = new Regex(@"(?<![\w.$#:])" + words.Replace(" ", @"\s+") + @"\b", RegexOptions.IgnoreCase);
            for (var m = pattern.Match(sql, from); m.Success; m = m.NextMatch())
                if (depth < 0 ? depths[m.Index] >= 0 : depths[m.Index] == depth) return m.Index;
            return -1;
        }

        /// <summary>Applies a change to the text outside quotes.</summary>
        private static string Outside(string sql, Func<string, string> change)
        {
            var parts = Regex.Split(sql, @"('[^']*'|""[^""]*"")");
            for (var i = 0; i < parts.Length; i += 2) parts[i] = change(parts[i]);
            return string.Concat(parts);
        }
    }
}
