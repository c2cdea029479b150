// Stand-in for the Oracle ODP.NET client (OracleCommand), handing on to PostgreSQL through Npgsql.
// "begin [:result :=] PKG_X.F(:a, :b, :cur); end;" (or CommandType.StoredProcedure "PKG_X.F") runs the PostgreSQL
// function pkg_x.f standing for it: the IN and IN OUT arguments are passed in their order, and the function returns
// one row whose columns are, in order, the result and the OUT / IN OUT arguments (ref cursors included).
// Parameters bind by position; ReturnValue counts as OUT. Ref cursors are fetched at once, inside a transaction;
// ExecuteReader on a block returns the rows of its first ref cursor. "begin open :cur for <select>; end;" hands the
// rows of the select to the ref cursor, "begin select ... into :a, :b from ...; end;" its first row to the OUT
// parameters. Any other text runs as SQL. Placeholders (:name) bind by name with BindByName; otherwise a block's take the
// parameters by position in order of their names' first appearance, a statement's one each. The SQL of these is Oracle's,
// translated where PostgreSQL differs (OracleSql).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleCommand : DbCommand
    {
        private static readonly Regex CallBlock = new Regex(
            @"^\s*begin\s+(?:(:\w+)\s*:=\s*)?([A-Za-z_][\w$#]*(?:\.[A-Za-z_][\w$#]*)*)\s*(?:\((.*)\))?\s*;\s*end\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex OpenBlock = new Regex(@"^\s*begin\s+open\s+:(\w+)\s+for\s+(.*?);?\s*end\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex IntoBlock = new Regex(@"^\s*begin\s+(select\s.*?)\binto\s+(:\w+(?:\s*,\s*:\w+)*)\s+(from\s.*?);?\s*end\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand() { CommandType = CommandType.Text; CommandText = ""; }

        public OracleCommand(string cmdText) : this() { CommandText = cmdText; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OracleConnection Connection { get; set; }
        public new OracleParameterCollection Parameters { get { return parameters; } }
        public new OracleTransaction Transaction { get; set; }
        public bool BindByName { get; set; }

        /// <summary>Set by the EF provider: the CLR types (and names) its reader's columns are to have.</summary>
        internal Type[] ResultTypes;
        internal string[] ResultNames;

        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OracleConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (OracleTransaction)value; } }

        /// <summary>
        /// Cancel does nothing in this stub, whereas ODP.NET's Cancel asks the server to stop the
        /// command running on the connection.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OracleParameter(); }

        public override int ExecuteNonQuery()
        {
            int affected;
            Run(out affected);
            return affected;
        }

        public override object ExecuteScalar()
        {
            int affected;
            var reader = Run(out affected);
            return reader.Read() ? reader.GetValue(0) : null;
        }

        public new OracleDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            // The behavior argument is ignored here. ODP.NET honours its flags, for example
            // CloseConnection, which closes the connection when the reader is closed.
            int affected;
            return Run(out affected);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        private OracleDataReader Run(out int affected)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Connection must be open for this operation");
            var inputs = new List<OracleParameter>();
            var outputs = new List<OracleParameter>();
            bool opened;
            var sql = Translate(inputs, outputs, out opened);
            var ownTransaction = Connection.Transaction == null ? Connection.Inner.BeginTransaction() : null;
            try
            {
                OracleDataReader result;
                using (var cmd = new NpgsqlCommand(sql, Connection.Inner))
                {
                    // A timeout of 0 leaves Npgsql's own default of 30 seconds in force, whereas
                    // in ODP.NET a CommandTimeout of 0 means the command may run without limit.
                    if (CommandTimeout > 0) cmd.CommandTimeout = CommandTimeout;
                    for (var i = 0; i < inputs.Count; i++)
                    {
                        object value;
                        var type = inputs[i].ToDb(out value);
                        cmd.Parameters.Add(new NpgsqlParameter("p" + i, type) { Value = value });
                    }
                    using (var reader = cmd.ExecuteReader())
                    {
                        result = new OracleDataReader(reader);
                        affected = reader.RecordsAffected;
                    }
                }
                if (opened)
                {
                    outputs[0].Value = new OracleRefCursor(result);
                    result = result.Reset();
                }
                else if (outputs.Count > 0)
                {
                    // Only a missing row raises ORA-01403, and any rows after the first are
                    // ignored. Oracle's SELECT INTO raises ORA-01422 when its query returns more
                    // than one row.
                    if (!result.Read()) throw new OracleException(1403, "no data found", null);
                    OracleDataReader firstCursor = null;
                    for (var i = 0; i < outputs.Count && i < result.FieldCount; i++)
                    {
                        var value = result.GetValue(i);
                        if (outputs[i].OracleDbType == OracleDbType.RefCursor)
                        {
                            var rows = Fetch(value as string);
                            outputs[i].Value = new OracleRefCursor(rows);
                            if (firstCursor == null) firstCursor = rows;
                        }
                        else outputs[i].SetFromDb(value);
                    }
                    result = firstCursor ?? result.Reset();
                }
                else if (ResultTypes != null) result = result.Shape(ResultTypes, ResultNames);
                if (ownTransaction != null) ownTransaction.Commit();
                return result;
            }
            catch (Exception e)
            {
                if (ownTransaction != null && !ownTransaction.IsCompleted) try { ownTransaction.Rollback(); } catch { }
                throw OracleException.From(e);
            }
            finally
            {
                if (ownTransaction != null) ownTransaction.Dispose();
            }
        }

        private OracleDataReader Fetch(string cursor)
        {
            if (string.IsNullOrEmpty(cursor)) return new OracleDataReader(null);
            using (var cmd = new NpgsqlCommand("FETCH ALL FROM \"" + cursor.Replace("\"", "\"\"") + "\"", Connection.Inner))
            using (var reader = cmd.ExecuteReader())
                return new OracleDataReader(reader);
        }

        /// <summary>Turns the command into PostgreSQL text; fills the parameters passed in and read back, in order.</summary>
        private string Translate(List<OracleParameter> inputs, List<OracleParameter> outputs, out bool opened)
        {
            opened = false;
            var next = 0;
            Func<OracleParameter> take = () =>
            {
                if (next >= parameters.Count) throw new OracleException(1008, "not all variables bound", null);
                return parameters[next++];
            };
            var args = new List<string>();
            string name;
            if (CommandType == CommandType.StoredProcedure)
            {
                name = CommandText.Trim();
                foreach (OracleParameter p in parameters)
                {
                    if (p.Direction == ParameterDirection.ReturnValue) outputs.Insert(0, p);
                    else AddArgument(":x", p, args, inputs, outputs);
                }
            }
            else
            {
                var m = CallBlock.Match(CommandText);
                if (!m.Success) return Statement(inputs, outputs, take, out opened);
                if (m.Groups[1].Success) outputs.Add(take());
                name = m.Groups[2].Value;
                if (m.Groups[3].Success && m.Groups[3].Value.Trim().Length > 0)
                    foreach (var arg in SplitArguments(m.Groups[3].Value))
                    {
                        if (Regex.IsMatch(arg, @"^:\w+$")) AddArgument(arg, take(), args, inputs, outputs);
                        else args.Add(Placeholders(arg, n => { inputs.Add(take()); return "@p" + (inputs.Count - 1); }));
                    }
            }
            return "select * from " + name + "(" + string.Join(", ", args) + ")";
        }

        private static void AddArgument(string arg, OracleParameter p, List<string> args, List<OracleParameter> inputs, List<OracleParameter> outputs)
        {
            if (p.IsInput)
            {
                inputs.Add(p);
                args.Add("@p" + (inputs.Count - 1));
            }
            if (p.IsOutput) outputs.Add(p);
        }

        /// <summary>A block that opens a cursor or selects into parameters, or a statement: its PostgreSQL text.</summary>
        private string Statement(List<OracleParameter> inputs, List<OracleParameter> outputs, Func<OracleParameter> take, out bool opened)
        {
            var block = Regex.IsMatch(CommandText, @"^\s*begin\b", RegexOptions.IgnoreCase);
            var bound = new Dictionary<string, OracleParameter>(StringComparer.OrdinalIgnoreCase);
            var text = Placeholders(CommandText, name =>
            {
                if (BindByName || block)
                {
                    if (!bound.ContainsKey(name))
                    {
                        var i = BindByName ? parameters.IndexOf(name) : -2;
                        if (i == -1) throw new OracleException(1008, "not all variables bound", null);
                        bound[name] = i >= 0 ? parameters[i] : take();
                    }
                    return ":" + name;
                }
                var unique = "_" + bound.Count;
                bound[unique] = take();
                return ":" + unique;
            });
            var m = OpenBlock.Match(text);
            opened = m.Success;
            if (opened)
            {
                outputs.Add(bound[m.Groups[1].Value]);
                text = m.Groups[2].Value;
            }
            else if ((m = IntoBlock.Match(text)).Success)
            {
                foreach (var name in m.Groups[2].Value.Split(','))
                    outputs.Add(bound[name.Trim().Substring(1)]);
                text = m.Groups[1].Value + m.Groups[3].Value;
            }
            var numbers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return Placeholders(OracleSql.Translate(text), name =>
            {
                string number;
                if (!numbers.TryGetValue(name, out number))
                {
                    inputs.Add(bound[name]);
                    number = numbers[name] = "@p" + (inputs.Count - 1);
                }
                return number;
            });
        }

        /// <summary>Replaces each :name outside quotes by the text given for the name.</summary>
        private static string Placeholders(string text, Func<string, string> bind)
        {
            var sb = new StringBuilder();
            var quoted = false;
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c == '\'') quoted = !quoted;
                if (!quoted && c == ':' && i + 1 < text.Length && (char.IsLetter(text[i + 1]) || text[i + 1] == '_')
                    && (i == 0 || text[i - 1] != ':'))
                {
                    var j = i + 1;
                    while (j < text.Length && (char.IsLetterOrDigit(text[j]) || text[j] == '_')) j++;
                    sb.Append(bind(text.Substring(i + 1, j - i - 1)));
                    i = j - 1;
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        internal static IEnumerable<string> SplitArguments(string text)
        {
            int depth = 0, start = 0;
            var quoted = false;
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c == '\'') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')') depth--;
                else if (!quoted && depth == 0 && c == ',')
                {
                    yield return text.Substring(start, i - start).Trim();
                    start = i + 1;
                }
            }
            yield return text.Substring(start).Trim();
        }
    }
}
