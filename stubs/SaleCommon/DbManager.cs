// Stand-in for the Oracle client of the sale common library
// (Core.Weldatia.SaleCommon.SaleCommonOperation.Data.DbManager): runs the given Oracle SQL on
// PostgreSQL 15 + orafce through Npgsql, after a small rewrite of only what PostgreSQL cannot read
// (@dblink suffixes, bare SYSDATE, old-style (+) outer joins, FROM subqueries without an alias),
// and returns what Oracle's client would: upper-case column names, NUMBER as decimal, DATE as
// DateTime. Connection: environment variable SALE_DB (an Npgsql connection string).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Npgsql;

namespace Core.Weldatia.SaleCommon.SaleCommonOperation.Data
{
    public class DbManager
    {
        private static readonly DbManager instance = new DbManager();
        private const string DefaultConnection = "Host=localhost;Database=sale;Username=postgres;Password=postgres";

        public static DbManager GetInstance()
        {
            return instance;
        }

        /// <summary>Runs Oracle SQL; values are bound to @p0, @p1, ...</summary>
        public DataSet ReturnDataSetFromSqlStr(string strSql, params object[] values)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, strSql, values))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                DataTable table = new DataTable("Table");
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i).ToUpperInvariant();
                    for (int n = 1; table.Columns.Contains(name); n++)
                        name = reader.GetName(i).ToUpperInvariant() + n;
                    table.Columns.Add(name, OracleType(reader.GetFieldType(i)));
                }
                table.BeginLoadData();
                object[] row = new object[reader.FieldCount];
                while (reader.Read())
                {
                    for (int i = 0; i < row.Length; i++)
                    {
                        object value = reader.GetValue(i);
                        row[i] = value is DBNull || table.Columns[i].DataType != typeof(decimal) ? value : Convert.ToDecimal(value);
                    }
                    table.LoadDataRow(row, true);
                }
                table.EndLoadData();
                DataSet ds = new DataSet();
                ds.Tables.Add(table);
                return ds;
            }
        }

        /// <summary>Runs an Oracle statement that returns no rows; values are bound to @p0, @p1, ...</summary>
        public int ExecuteSql(string strSql, params object[] values)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, strSql, values))
                return cmd.ExecuteNonQuery();
        }

        private static NpgsqlConnection Open()
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(
                Environment.GetEnvironmentVariable("SALE_DB") ?? DefaultConnection);
            builder.SearchPath = "oracle,pg_catalog,public"; // orafce's Oracle functions and types first
            NpgsqlConnection conn = new NpgsqlConnection(builder.ConnectionString);
            conn.Open();
            return conn;
        }

        private static NpgsqlCommand Command(NpgsqlConnection conn, string strSql, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(new OracleRewriter().Rewrite(strSql), conn);
            for (int i = 0; values != null && i < values.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Oracle's NUMBER comes back as decimal whatever its scale.</summary>
        private static Type OracleType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return typeof(decimal);
                default:
                    return type;
            }
        }
    }

    /// <summary>
    /// Token-level rewrite of Oracle SQL into SQL that PostgreSQL + orafce reads. Each parenthesised
    /// group is rewritten on its own first, so every SELECT (subquery, UNION branch) is handled at
    /// its own level. Kinds of token: 'w' word, 's' quoted, 'p' punctuation, ' ' space or comment,
    /// 'g' parenthesised group (already rewritten), 'o' the outer-join mark (+).
    /// </summary>
    internal class OracleRewriter
    {
        private class Item
        {
            public string Text;
            public char Kind;
            public Item(string text, char kind) { Text = text; Kind = kind; }
            public bool Is(params string[] words) { return Kind == 'w' && words.Contains(Text.ToUpperInvariant()); }
        }

        /// <summary>A FROM item: its tokens, its alias and, once outer-joined, its ON conditions.</summary>
        private class Source
        {
            public List<Item> Items;
            public string Alias;
            public List<string> On = new List<string>();
            public HashSet<string> Needs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public string Text { get { return Join(Items).Trim(); } }
        }

        private int aliasCount;

        public string Rewrite(string sql)
        {
            int pos = 0;
            string result = Level(Parse(sql, ref pos));
            while (pos < sql.Length) // an unbalanced ')' is kept for PostgreSQL to report
            {
                pos++;
                result += ")" + Level(Parse(sql, ref pos));
            }
            return result;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#' || c == '.';
        }

        /// <summary>Reads tokens up to the closing parenthesis of this level (left unread) or the end.</summary>
        private List<Item> Parse(string s, ref int i)
        {
            List<Item> items = new List<Item>();
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                char kind = 'p';
                if (c == ')') break;
                if (c == '(')
                {
                    i++;
                    List<Item> inner = Parse(s, ref i);
                    i++;
                    bool mark = inner.Count(t => t.Kind != ' ') == 1 && inner.Any(t => t.Text == "+");
                    items.Add(mark ? new Item("(+)", 'o') : new Item("(" + Level(inner) + ")", 'g'));
                    continue;
                }
                if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; kind = ' '; }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { i = s.IndexOf('\n', i); if (i < 0) i = s.Length; kind = ' '; }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { i = s.IndexOf("*/", i + 2); i = i < 0 ? s.Length : i + 2; kind = ' '; }
                else if (c == '\'' || c == '"')
                {
                    for (i++; i < s.Length; i++)
                        if (s[i] == c) { if (i + 1 < s.Length && s[i + 1] == c) i++; else { i++; break; } }
                    kind = 's';
                }
                else if (IsWordChar(c)) { while (i < s.Length && IsWordChar(s[i])) i++; kind = 'w'; }
                else i++;
                // name@dblink: the table is local here, so the link name is dropped.
                if (c == '@' && items.Count > 0 && items[items.Count - 1].Kind == 'w' && i < s.Length && IsWordChar(s[i]))
                {
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    continue;
                }
                items.Add(new Item(s.Substring(start, i - start), kind));
            }
            return items;
        }

        private static string Join(IEnumerable<Item> items)
        {
            return string.Concat(items.Select(t => t.Text));
        }

        private static int Next(List<Item> items, int i)
        {
            for (i++; i < items.Count && items[i].Kind == ' '; i++) { }
            return i;
        }

        private static int Find(List<Item> items, int from, int to, params string[] words)
        {
            for (int i = from; i < to; i++)
                if (items[i].Is(words)) return i;
            return -1;
        }

        /// <summary>One level of tokens: SYSDATE, then each SELECT of a UNION/INTERSECT/MINUS on its own.</summary>
        private string Level(List<Item> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                int next = Next(items, i);
                if (items[i].Is("SYSDATE") && (next == items.Count || items[next].Kind != 'g'))
                    items[i].Text += "()";
            }
            if (Find(items, 0, items.Count, "SELECT") < 0)
                return Join(items);
            StringBuilder sb = new StringBuilder();
            int start = 0;
            for (int i = 0; i <= items.Count; i++)
            {
                if (i < items.Count && !items[i].Is("UNION", "INTERSECT", "MINUS", "EXCEPT")) continue;
                sb.Append(Select(items.GetRange(start, i - start)));
                if (i < items.Count) sb.Append(items[i].Text);
                start = i + 1;
            }
            return sb.ToString();
        }

        /// <summary>One SELECT: aliases for bare FROM subqueries, (+) conditions into LEFT JOINs.</summary>
        private string Select(List<Item> items)
        {
            int from = Find(items, 0, items.Count, "FROM");
            if (from < 0) return Join(items);
            int where = Find(items, from + 1, items.Count, "WHERE");
            int end = Find(items, where < 0 ? from + 1 : where + 1, items.Count, "GROUP", "ORDER", "HAVING", "CONNECT", "START");
            if (end < 0) end = items.Count;
            int fromEnd = where < 0 ? end : where;

            List<Source> sources = new List<Source>();
            bool ansi = false;
            for (int s = from + 1, i = from + 1; i <= fromEnd; i++)
            {
                if (i < fromEnd && !(items[i].Kind == 'p' && items[i].Text == ",")) continue;
                List<Item> solid = items.GetRange(s, i - s).Where(t => t.Kind != ' ').ToList();
                ansi |= solid.Any(t => t.Is("JOIN"));
                if (solid.Count == 1 && solid[0].Kind == 'g') // Oracle allows a subquery without alias
                {
                    solid[0].Text += " T" + (++aliasCount);
                    solid.Add(new Item("T" + aliasCount, 'w'));
                }
                if (solid.Count > 0)
                    sources.Add(new Source { Items = items.GetRange(s, i - s), Alias = solid[solid.Count - 1].Text });
                s = i + 1;
            }
            if (where < 0 || ansi) return Join(items);

            // WHERE conjuncts (the AND of a BETWEEN belongs to it) holding t.col(+) move to t's ON.
            bool between = false;
            for (int s = where + 1, i = where + 1; i <= end; i++)
            {
                if (i < end && (!items[i].Is("AND") || between))
                {
                    if (items[i].Is("BETWEEN")) between = true;
                    else if (items[i].Is("AND")) between = false;
                    continue;
                }
                List<Item> conj = items.GetRange(s, i - s);
                s = i + 1;
                if (!conj.Any(t => t.Kind == 'o') || conj.Any(t => t.Is("OR"))) continue;
                List<string> marked = new List<string>();
                for (int k = 0; k < conj.Count; k++)
                {
                    int prev = k - 1;
                    while (prev >= 0 && conj[prev].Kind == ' ') prev--;
                    if (conj[k].Kind == 'o' && prev >= 0 && conj[prev].Text.Contains('.'))
                        marked.Add(conj[prev].Text.Substring(0, conj[prev].Text.LastIndexOf('.')));
                }
                Source outer = sources.FirstOrDefault(x => string.Equals(x.Alias, marked.FirstOrDefault(), StringComparison.OrdinalIgnoreCase));
                if (outer == null || marked.Count != conj.Count(t => t.Kind == 'o') || marked.Any(q => !string.Equals(q, outer.Alias, StringComparison.OrdinalIgnoreCase)))
                    continue;
                if (!sources.Any(x => x != outer && x.On.Count == 0)) // nothing to join it to: a plain filter
                {
                    conj.Where(t => t.Kind == 'o').ToList().ForEach(t => t.Text = "");
                    continue;
                }
                outer.On.Add(Join(conj.Where(t => t.Kind != 'o')).Trim());
                foreach (Item t in conj.Where(t => t.Kind == 'w' && t.Text.Contains('.')))
                    outer.Needs.Add(t.Text.Substring(0, t.Text.LastIndexOf('.')));
                conj.ForEach(t => t.Text = "");
                conj[0].Text = " 1=1 ";
            }
            if (sources.All(x => x.On.Count == 0)) return Join(items);

            // Inner items first (CROSS JOIN), then each outer one once what its ON needs is there.
            List<Source> pending = sources.Where(x => x.On.Count > 0).ToList();
            HashSet<string> placed = new HashSet<string>(sources.Where(x => x.On.Count == 0).Select(x => x.Alias), StringComparer.OrdinalIgnoreCase);
            StringBuilder sb = new StringBuilder(Join(items.Take(from + 1)));
            sb.Append(" ").Append(string.Join(" CROSS JOIN ", sources.Where(x => x.On.Count == 0).Select(x => x.Text)));
            while (pending.Count > 0)
            {
                Source next = pending.FirstOrDefault(o => o.Needs.All(q => placed.Contains(q) || q.Equals(o.Alias, StringComparison.OrdinalIgnoreCase)
                    || !sources.Any(x => x.Alias.Equals(q, StringComparison.OrdinalIgnoreCase)))) ?? pending[0];
                sb.Append(" LEFT JOIN ").Append(next.Text).Append(" ON ").Append(string.Join(" AND ", next.On));
                placed.Add(next.Alias);
                pending.Remove(next);
            }
            return sb.Append(" ").Append(Join(items.Skip(fromEnd))).ToString();
        }
    }
}
