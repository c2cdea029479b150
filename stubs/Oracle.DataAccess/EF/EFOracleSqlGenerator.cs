// Stand-in for ODP.NET's Entity Framework SQL generation: EF's command trees become PostgreSQL text for the database
// behind the stand-in. Every collection is a subquery with its own alias whose columns are named c1, c2, ... (a
// structured value, such as an entity or a row, is the list of its leaf columns, each with its path of property names).
// A sort adds hidden o-columns that the operators above it carry, so that skip, limit and the outermost select order
// by them. Booleans are numbers 0/1 as values (number(1,0) columns) and PostgreSQL conditions where a condition is due.
// Query constants are literals; the values of inserts, updates and deletes are parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace Oracle.DataAccess.Client
{
    internal sealed class EFOracleSqlGenerator
    {
        private sealed class Field
        {
            internal readonly string[] Path;
            internal readonly string Sql;

            internal Field(string[] path, string sql)
            {
                Path = path;
                Sql = sql;
            }
        }

        /// <summary>A value: scalar SQL, or the fields of a structured value.</summary>
        private sealed class Val
        {
            internal string Sql;
            internal List<Field> Fields;
        }

        /// <summary>A collection: a select whose columns hold the fields (Field.Sql is the column name), with its order.</summary>
        private sealed class Rel
        {
            internal string Sql;
            internal List<Field> Cols;
            internal List<string> Order;
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private readonly DbProviderManifest manifest;
        private readonly Dictionary<string, Val> vars = new Dictionary<string, Val>();
        private readonly List<OracleParameter> parameters = new List<OracleParameter>();
        private bool modification;
        private int count;

        internal EFOracleSqlGenerator(DbProviderManifest manifest)
        {
            this.manifest = manifest;
        }

        internal EFOracleCommandDefinition Generate(DbCommandTree tree)
        {
            foreach (var p in tree.Parameters)
                parameters.Add(new OracleParameter(p.Key, OracleType(p.Value)));
            var query = tree as DbQueryCommandTree;
            if (query != null) return Query(query);
            var modified = tree as DbModificationCommandTree;
            // Only query, insert, update and delete trees become SQL in this stub. A function
            // command tree, which EF builds to call a stored procedure mapped in the model, throws
            // here, whereas ODP.NET's provider runs such procedures.
            if (modified == null) throw new NotSupportedException("Command tree " + tree.GetType().Name + " is not supported by the Oracle stand-in");
            modification = true;
            var set = (EntitySetBase)((DbScanExpression)modified.Target.Expression).Target;
            var a = Name("t");
            vars[modified.Target.VariableName] = new Val
            {
                Fields = Props(set.ElementType).Select(p => new Field(new[] { p.Name }, a + "." + Ident(p.Name))).ToList()
            };
            var target = Ident(Table(set)) + " AS " + a;
            string sql;
            DbExpression returning = null;
            var insert = tree as DbInsertCommandTree;
            var update = tree as DbUpdateCommandTree;
            if (insert != null)
            {
                var sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                sql = "INSERT INTO " + target + (sets.Count == 0 ? " DEFAULT VALUES" :
                    " (" + string.Join(", ", sets.Select(s => Ident(((DbPropertyExpression)s.Property).Property.Name))) + ") VALUES ("
                    + string.Join(", ", sets.Select(s => Value(s.Value))) + ")");
                returning = insert.Returning;
            }
            else if (update != null)
            {
                var sets = update.SetClauses.Cast<DbSetClause>()
                    .Select(s => Ident(((DbPropertyExpression)s.Property).Property.Name) + " = " + Value(s.Value)).ToList();
                if (sets.Count == 0)
                {
                    var first = Ident(Props(set.ElementType).First().Name);
                    sets.Add(first + " = " + a + "." + first);
                }
                sql = "UPDATE " + target + " SET " + string.Join(", ", sets) + " WHERE " + Pred(update.Predicate);
                returning = update.Returning;
            }
            else sql = "DELETE FROM " + target + " WHERE " + Pred(((DbDeleteCommandTree)tree).Predicate);
            if (returning == null) return new EFOracleCommandDefinition(sql, parameters, null, null);
            var leaves = Leaves(returning.ResultType, new string[0]);
            var fields = Flatten(Eval(returning));
            sql += " RETURNING " + string.Join(", ", leaves.Select(l => Find(fields, l.Key).Sql + " AS " + Ident(l.Key[0])));
            return new EFOracleCommandDefinition(sql, parameters, leaves.Select(l => ClrType(l.Value)).ToArray(), leaves.Select(l => l.Key[0]).ToArray());
        }

        private EFOracleCommandDefinition Query(DbQueryCommandTree tree)
        {
            var rel = Relation(tree.Query);
            var a = Name("t");
            var leaves = Leaves(Element(tree.Query), new string[0]);
            var sql = "SELECT " + string.Join(", ", leaves.Select(l => a + "." + Find(rel.Cols, l.Key).Sql)) + " FROM (" + rel.Sql + ") " + a + OrderBy(a, rel.Order);
            return new EFOracleCommandDefinition(sql, parameters, leaves.Select(l => ClrType(l.Value)).ToArray(), null);
        }

        // ---- collections ----

        private Rel Relation(DbExpression e)
        {
            var scan = e as DbScanExpression;
            if (scan != null) return Scan((EntitySetBase)scan.Target);
            var filter = e as DbFilterExpression;
            if (filter != null)
            {
                var input = Relation(filter.Input.Expression);
                var a = Name("t");
                var where = With(filter.Input.VariableName, Var(a, input), () => Pred(filter.Predicate));
                return new Rel { Sql = "SELECT * FROM (" + input.Sql + ") " + a + " WHERE " + where, Cols = input.Cols, Order = input.Order };
            }
            var project = e as DbProjectExpression;
            if (project != null)
            {
                var input = Relation(project.Input.Expression);
                var a = Name("t");
                var fields = Flatten(With(project.Input.VariableName, Var(a, input), () => Eval(project.Projection)));
                var cols = fields.Select(f => new Field(f.Path, Name("c"))).ToList();
                var select = fields.Select((f, i) => f.Sql + " AS " + cols[i].Sql).Concat(Carried(a, input.Order));
                return new Rel { Sql = "SELECT " + string.Join(", ", select) + " FROM (" + input.Sql + ") " + a, Cols = cols, Order = input.Order };
            }
            var sort = e as DbSortExpression;
            if (sort != null) return Sorted(sort.Input, sort.SortOrder, null);
            var skip = e as DbSkipExpression;
            if (skip != null) return Sorted(skip.Input, skip.SortOrder, skip.Count);
            var limit = e as DbLimitExpression;
            if (limit != null)
            {
                var input = Relation(limit.Argument);
                var a = Name("t");
                var rows = limit.WithTies && input.Order != null ? " FETCH FIRST (" + Value(limit.Limit) + ") ROWS WITH TIES" : " LIMIT " + Value(limit.Limit);
                return new Rel { Sql = "SELECT * FROM (" + input.Sql + ") " + a + OrderBy(a, input.Order) + rows, Cols = input.Cols, Order = input.Order };
            }
            var distinct = e as DbDistinctExpression;
            if (distinct != null)
            {
                var input = Relation(distinct.Argument);
                var a = Name("t");
                return new Rel { Sql = "SELECT DISTINCT " + string.Join(", ", input.Cols.Select(c => a + "." + c.Sql)) + " FROM (" + input.Sql + ") " + a, Cols = input.Cols };
            }
            if (e is DbUnionAllExpression) return SetOperation((DbBinaryExpression)e, "UNION ALL");
            if (e is DbIntersectExpression) return SetOperation((DbBinaryExpression)e, "INTERSECT");
            if (e is DbExceptExpression) return SetOperation((DbBinaryExpression)e, "EXCEPT");
            var cross = e as DbCrossJoinExpression;
            if (cross != null) return Join(cross.Inputs, " CROSS JOIN ", null, false);
            var join = e as DbJoinExpression;
            if (join != null)
            {
                var kind = join.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : join.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                return Join(new[] { join.Left, join.Right }, kind, join.JoinCondition, false);
            }
            var apply = e as DbApplyExpression;
            if (apply != null)
                return Join(new[] { apply.Input, apply.Apply }, apply.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL " : " LEFT OUTER JOIN LATERAL ", null, true);
            var group = e as DbGroupByExpression;
            if (group != null) return GroupBy(group);
            var constructor = e as DbNewInstanceExpression;
            if (constructor != null && constructor.ResultType.EdmType is CollectionType) return Constructed(constructor);
            throw new NotSupportedException("Expression " + e.ExpressionKind + " as a collection is not supported by the Oracle stand-in");
        }

        private Rel Scan(EntitySetBase set)
        {
            MetadataProperty definingQuery;
            // A DefiningQuery in the store model is written in Oracle SQL. This stub runs it
            // through OracleSql.Translate before using it as a subquery, whereas ODP.NET places
            // the text unchanged in the SQL it sends to Oracle.
            var from = set.MetadataProperties.TryGetValue("DefiningQuery", false, out definingQuery) && definingQuery.Value != null
                ? "(" + OracleSql.Translate((string)definingQuery.Value) + ")" : Ident(Table(set));
            var a = Name("t");
            var props = Props(set.ElementType).ToList();
            var cols = props.Select(p => new Field(new[] { p.Name }, Name("c"))).ToList();
            return new Rel
            {
                Sql = "SELECT " + string.Join(", ", props.Select((p, i) => a + "." + Ident(p.Name) + " AS " + cols[i].Sql)) + " FROM " + from + " " + a,
                Cols = cols
            };
        }

        /// <summary>A sort (or a skip): the keys become hidden columns that carry the order.</summary>
        private Rel Sorted(DbExpressionBinding binding, IList<DbSortClause> keys, DbExpression skip)
        {
            var input = Relation(binding.Expression);
            var a = Name("t");
            var names = keys.Select(k => Name("o")).ToList();
            var values = With(binding.VariableName, Var(a, input), () => keys.Select(k => Value(k.Expression)).ToList());
            var order = keys.Select((k, i) => names[i] + (k.Ascending ? " ASC" : " DESC")).ToList();
            var sql = "SELECT " + a + ".*" + string.Concat(values.Select((v, i) => ", " + v + " AS " + names[i])) + " FROM (" + input.Sql + ") " + a;
            if (skip != null) sql += " ORDER BY " + string.Join(", ", order) + " OFFSET " + Value(skip);
            return new Rel { Sql = sql, Cols = input.Cols, Order = order };
        }

        /// <summary>A union, intersection or difference: the columns of the two sides are paired by position.</summary>
        private Rel SetOperation(DbBinaryExpression e, string op)
        {
            var left = Relation(e.Left);
            var right = Relation(e.Right);
            var leftLeaves = Leaves(Element(e.Left), new string[0]);
            var rightLeaves = Leaves(Element(e.Right), new string[0]);
            var cols = leftLeaves.Select(l => new Field(l.Key, Name("c"))).ToList();
            string l = Name("t"), r = Name("t");
            return new Rel
            {
                Sql = "SELECT " + string.Join(", ", cols.Select((c, i) => l + "." + Find(left.Cols, leftLeaves[i].Key).Sql + " AS " + c.Sql)) + " FROM (" + left.Sql + ") " + l
                    + " " + op + " SELECT " + string.Join(", ", cols.Select((c, i) => r + "." + Find(right.Cols, rightLeaves[i].Key).Sql)) + " FROM (" + right.Sql + ") " + r,
                Cols = cols
            };
        }

        /// <summary>Joins and applies: the row of the inputs by their variable names; the first input's order is carried.</summary>
        private Rel Join(IList<DbExpressionBinding> inputs, string kind, DbExpression condition, bool lateral)
        {
            var aliases = new List<string>();
            var rels = new List<Rel>();
            var bound = new List<KeyValuePair<string, Val>>();
            foreach (var input in inputs)
            {
                // An apply's right side sees the left's variable.
                var rel = lateral ? With(bound, () => Relation(input.Expression)) : Relation(input.Expression);
                var a = Name("t");
                rels.Add(rel);
                aliases.Add(a);
                bound.Add(new KeyValuePair<string, Val>(input.VariableName, Var(a, rel)));
            }
            var cols = new List<Field>();
            var select = new List<string>();
            for (var i = 0; i < rels.Count; i++)
                foreach (var c in rels[i].Cols)
                {
                    cols.Add(new Field(new[] { inputs[i].VariableName }.Concat(c.Path).ToArray(), c.Sql));
                    select.Add(aliases[i] + "." + c.Sql);
                }
            select.AddRange(Carried(aliases[0], rels[0].Order));
            var from = "(" + rels[0].Sql + ") " + aliases[0];
            for (var i = 1; i < rels.Count; i++)
                from += kind + "(" + rels[i].Sql + ") " + aliases[i];
            if (condition != null) from += " ON " + With(bound, () => Pred(condition));
            else if (kind == " LEFT OUTER JOIN LATERAL ") from += " ON TRUE";
            return new Rel { Sql = "SELECT " + string.Join(", ", select) + " FROM " + from, Cols = cols, Order = rels[0].Order };
        }

        private Rel GroupBy(DbGroupByExpression group)
        {
            var input = Relation(group.Input.Expression);
            var a = Name("t");
            var v = Var(a, input);
            var row = (RowType)Element(group).EdmType;
            var cols = row.Properties.Select(p => new Field(new[] { p.Name }, Name("c"))).ToList();
            var values = With(new[] { new KeyValuePair<string, Val>(group.Input.VariableName, v), new KeyValuePair<string, Val>(group.Input.GroupVariableName, v) },
                () => group.Keys.Select(Value).Concat(group.Aggregates.Select(Aggregate)).ToList());
            var keys = cols.Take(group.Keys.Count).Select(c => c.Sql).ToList();
            return new Rel
            {
                // The keys are grouped by their output names: a constant key is no position then.
                Sql = "SELECT " + string.Join(", ", values.Select((s, i) => s + " AS " + cols[i].Sql)) + " FROM (" + input.Sql + ") " + a
                    + (keys.Count > 0 ? " GROUP BY " + string.Join(", ", keys) : ""),
                Cols = cols
            };
        }

        private string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null) throw new NotSupportedException("Aggregate " + aggregate.GetType().Name + " is not supported by the Oracle stand-in");
            var args = (function.Distinct ? "DISTINCT " : "") + (function.Arguments.Count == 0 ? "*" : string.Join(", ", function.Arguments.Select(Value)));
            switch (function.Function.Name)
            {
                case "Count":
                case "BigCount": return "COUNT(" + args + ")";
                case "Sum": return "SUM(" + args + ")";
                case "Min": return "MIN(" + args + ")";
                case "Max": return "MAX(" + args + ")";
                case "Avg": return "AVG(" + args + ")";
                case "StDev": return "STDDEV_SAMP(" + args + ")";
                case "StDevP": return "STDDEV_POP(" + args + ")";
                case "Var": return "VAR_SAMP(" + args + ")";
                case "VarP": return "VAR_POP(" + args + ")";
                default: throw new NotSupportedException("Aggregate " + function.Function.Name + " is not supported by the Oracle stand-in");
            }
        }

        /// <summary>A collection given by its elements.</summary>
        private Rel Constructed(DbNewInstanceExpression constructor)
        {
            var leaves = Leaves(Element(constructor), new string[0]);
            var cols = leaves.Select(l => new Field(l.Key, Name("c"))).ToList();
            if (constructor.Arguments.Count == 0)
                return new Rel { Sql = "SELECT " + string.Join(", ", leaves.Select((l, i) => Null(l.Value) + " AS " + cols[i].Sql)) + " WHERE FALSE", Cols = cols };
            var rows = constructor.Arguments.Select(arg =>
            {
                var fields = Flatten(Eval(arg));
                return "SELECT " + string.Join(", ", cols.Select(c => Find(fields, c.Path).Sql + " AS " + c.Sql));
            });
            return new Rel { Sql = string.Join(" UNION ALL ", rows), Cols = cols };
        }

        // ---- values ----

        private Val Eval(DbExpression e)
        {
            var variable = e as DbVariableReferenceExpression;
            if (variable != null) return vars[variable.VariableName];
            var property = e as DbPropertyExpression;
            if (property != null) return Member(Eval(property.Instance), property.Property.Name);
            var instance = e as DbNewInstanceExpression;
            if (instance != null && !(e.ResultType.EdmType is PrimitiveType))
            {
                var props = Props(e.ResultType.EdmType).ToList();
                var fields = new List<Field>();
                for (var i = 0; i < props.Count; i++)
                    fields.AddRange(Flatten(Eval(instance.Arguments[i])).Select(f => new Field(new[] { props[i].Name }.Concat(f.Path).ToArray(), f.Sql)));
                return new Val { Fields = fields };
            }
            if (e is DbNullExpression && !(e.ResultType.EdmType is PrimitiveType))
                return new Val { Fields = Leaves(e.ResultType, new string[0]).Select(l => new Field(l.Key, Null(l.Value))).ToList() };
            return new Val { Sql = Value(e) };
        }

        /// <summary>Scalar SQL; a Boolean is the number 1 or 0.</summary>
        private string Value(DbExpression e)
        {
            if (IsCondition(e))
            {
                var condition = Pred(e);
                return "CASE WHEN " + condition + " THEN 1 WHEN NOT " + condition + " THEN 0 END";
            }
            var constant = e as DbConstantExpression;
            if (constant != null) return modification ? Parameter(constant.Value, e.ResultType) : Literal(constant.Value);
            if (e is DbNullExpression) return Null(e.ResultType);
            var parameter = e as DbParameterReferenceExpression;
            if (parameter != null) return "CAST(:" + parameter.ParameterName + " AS " + PgType(e.ResultType) + ")";
            if (e is DbVariableReferenceExpression || e is DbPropertyExpression || e is DbNewInstanceExpression)
            {
                var v = Eval(e);
                if (v.Sql == null) throw new NotSupportedException("A structured value where a scalar is due is not supported by the Oracle stand-in");
                return v.Sql;
            }
            var cast = e as DbCastExpression;
            if (cast != null) return "CAST(" + Value(cast.Argument) + " AS " + PgType(e.ResultType) + ")";
            var arithmetic = e as DbArithmeticExpression;
            if (arithmetic != null)
            {
                var args = arithmetic.Arguments.Select(Value).ToList();
                switch (e.ExpressionKind)
                {
                    case DbExpressionKind.UnaryMinus: return "(-" + args[0] + ")";
                    case DbExpressionKind.Plus: return "(" + args[0] + " + " + args[1] + ")";
                    case DbExpressionKind.Minus: return "(" + args[0] + " - " + args[1] + ")";
                    case DbExpressionKind.Multiply: return "(" + args[0] + " * " + args[1] + ")";
                    case DbExpressionKind.Divide: return "(" + args[0] + " / " + args[1] + ")";
                    case DbExpressionKind.Modulo: return "(" + args[0] + " % " + args[1] + ")";
                }
            }
            var @case = e as DbCaseExpression;
            if (@case != null)
                return "CASE" + string.Concat(@case.When.Select((w, i) => " WHEN " + Pred(w) + " THEN " + Value(@case.Then[i]))) + " ELSE " + Value(@case.Else) + " END";
            var function = e as DbFunctionExpression;
            if (function != null) return Function(function);
            var element = e as DbElementExpression;
            if (element != null)
            {
                var input = Relation(element.Argument);
                var a = Name("t");
                return "(SELECT " + a + "." + input.Cols.Single().Sql + " FROM (" + input.Sql + ") " + a + ")";
            }
            throw new NotSupportedException("Expression " + e.ExpressionKind + " is not supported by the Oracle stand-in");
        }

        private static bool IsCondition(DbExpression e)
        {
            if (e is DbComparisonExpression || e is DbAndExpression || e is DbOrExpression || e is DbNotExpression || e is DbIsNullExpression
                || e is DbIsEmptyExpression || e is DbLikeExpression || e is DbQuantifierExpression)
                return true;
            var function = e as DbFunctionExpression;
            return function != null && function.Function.NamespaceName == "Edm"
                && (function.Function.Name == "Contains" || function.Function.Name == "StartsWith" || function.Function.Name == "EndsWith");
        }

        /// <summary>A PostgreSQL condition.</summary>
        private string Pred(DbExpression e)
        {
            var comparison = e as DbComparisonExpression;
            if (comparison != null)
            {
                string op;
                switch (e.ExpressionKind)
                {
                    case DbExpressionKind.Equals: op = " = "; break;
                    case DbExpressionKind.NotEquals: op = " <> "; break;
                    case DbExpressionKind.GreaterThan: op = " > "; break;
                    case DbExpressionKind.GreaterThanOrEquals: op = " >= "; break;
                    case DbExpressionKind.LessThan: op = " < "; break;
                    default: op = " <= "; break;
                }
                return "(" + Value(comparison.Left) + op + Value(comparison.Right) + ")";
            }
            var and = e as DbAndExpression;
            if (and != null) return "(" + Pred(and.Left) + " AND " + Pred(and.Right) + ")";
            var or = e as DbOrExpression;
            if (or != null) return "(" + Pred(or.Left) + " OR " + Pred(or.Right) + ")";
            var not = e as DbNotExpression;
            if (not != null) return "(NOT " + Pred(not.Argument) + ")";
            var isNull = e as DbIsNullExpression;
            if (isNull != null) return "(" + string.Join(" AND ", Flatten(Eval(isNull.Argument)).Select(f => f.Sql + " IS NULL")) + ")";
            var isEmpty = e as DbIsEmptyExpression;
            if (isEmpty != null) return "(NOT EXISTS (" + Relation(isEmpty.Argument).Sql + "))";
            var like = e as DbLikeExpression;
            if (like != null)
                return "(" + Value(like.Argument) + " LIKE " + Value(like.Pattern) + " ESCAPE " + (like.Escape is DbNullExpression ? "''" : Value(like.Escape)) + ")";
            var quantifier = e as DbQuantifierExpression;
            if (quantifier != null)
            {
                var input = Relation(quantifier.Input.Expression);
                var a = Name("t");
                var p = With(quantifier.Input.VariableName, Var(a, input), () => Pred(quantifier.Predicate));
                return e.ExpressionKind == DbExpressionKind.Any
                    ? "(EXISTS (SELECT 1 FROM (" + input.Sql + ") " + a + " WHERE " + p + "))"
                    : "(NOT EXISTS (SELECT 1 FROM (" + input.Sql + ") " + a + " WHERE NOT COALESCE(" + p + ", FALSE)))";
            }
            var function = e as DbFunctionExpression;
            if (function != null && IsCondition(e))
            {
                var args = function.Arguments.Select(Value).ToList();
                switch (function.Function.Name)
                {
                    case "Contains": return "(STRPOS(" + args[0] + ", " + args[1] + ") > 0)";
                    case "StartsWith": return "(LEFT(" + args[0] + ", LENGTH(" + args[1] + ")) = " + args[1] + ")";
                    default: return "(RIGHT(" + args[0] + ", LENGTH(" + args[1] + ")) = " + args[1] + ")";
                }
            }
            var constant = e as DbConstantExpression;
            if (constant != null && constant.Value is bool) return (bool)constant.Value ? "TRUE" : "FALSE";
            return "(" + Value(e) + " <> 0)";
        }

        private string Function(DbFunctionExpression e)
        {
            var args = e.Arguments.Select(Value).ToList();
            var name = e.Function.Name;
            if (e.Function.NamespaceName != "Edm") return name + "(" + string.Join(", ", args) + ")";
            Func<string, string> call = f => f + "(" + string.Join(", ", args) + ")";
            Func<int, string> integer = i => "CAST(" + args[i] + " AS integer)";
            Func<string, string> part = p => "CAST(FLOOR(EXTRACT(" + p + " FROM " + args[0] + ")) AS integer)";
            Func<string, string> add = unit => "(" + args[0] + " + " + args[1] + " * INTERVAL '1 " + unit + "')";
            switch (name)
            {
                case "Concat": return "CONCAT(" + args[0] + ", " + args[1] + ")";
                case "IndexOf": return "STRPOS(" + args[1] + ", " + args[0] + ")";
                case "Left": return "LEFT(" + args[0] + ", " + integer(1) + ")";
                case "Right": return "RIGHT(" + args[0] + ", " + integer(1) + ")";
                case "Length": return call("LENGTH");
                case "LTrim": return call("LTRIM");
                case "RTrim": return call("RTRIM");
                case "Trim": return call("BTRIM");
                case "Replace": return call("REPLACE");
                case "Reverse": return call("REVERSE");
                case "Substring": return "SUBSTR(" + args[0] + ", " + integer(1) + ", " + integer(2) + ")";
                case "ToLower": return call("LOWER");
                case "ToUpper": return call("UPPER");
                case "Year": return part("YEAR");
                case "Month": return part("MONTH");
                case "Day": return part("DAY");
                case "Hour": return part("HOUR");
                case "Minute": return part("MINUTE");
                case "Second": return part("SECOND");
                case "Millisecond": return "(" + part("MILLISECONDS") + " % 1000)";
                case "DayOfYear": return part("DOY");
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "CAST(NOW() AT TIME ZONE 'UTC' AS timestamp)";
                case "CurrentDateTimeOffset": return "NOW()";
                case "TruncateTime": return "DATE_TRUNC('day', " + args[0] + ")";
                case "CreateDateTime": return "MAKE_TIMESTAMP(" + integer(0) + ", " + integer(1) + ", " + integer(2) + ", " + integer(3) + ", " + integer(4) + ", " + args[5] + ")";
                case "AddYears": return add("year");
                case "AddMonths": return add("month");
                case "AddDays": return add("day");
                case "AddHours": return add("hour");
                case "AddMinutes": return add("minute");
                case "AddSeconds": return add("second");
                case "AddMilliseconds": return add("millisecond");
                case "DiffDays": return "CAST(DATE_PART('day', DATE_TRUNC('day', " + args[1] + ") - DATE_TRUNC('day', " + args[0] + ")) AS integer)";
                case "Abs": return call("ABS");
                case "Ceiling": return call("CEIL");
                case "Floor": return call("FLOOR");
                case "Round": return args.Count == 1 ? call("ROUND") : "ROUND(CAST(" + args[0] + " AS numeric), " + integer(1) + ")";
                case "Truncate": return "TRUNC(CAST(" + args[0] + " AS numeric), " + integer(1) + ")";
                case "Power": return call("POWER");
                case "BitwiseAnd": return "(" + args[0] + " & " + args[1] + ")";
                case "BitwiseOr": return "(" + args[0] + " | " + args[1] + ")";
                case "BitwiseXor": return "(" + args[0] + " # " + args[1] + ")";
                case "BitwiseNot": return "(~" + args[0] + ")";
                case "NewGuid": return "GEN_RANDOM_UUID()";
                default: throw new NotSupportedException("Function Edm." + name + " is not supported by the Oracle stand-in");
            }
        }

        private static string Literal(object value)
        {
            if (value is bool) return (bool)value ? "1" : "0";
            var s = value as string;
            if (s != null) return "'" + s.Replace("'", "''") + "'";
            if (value is DateTime) return "TIMESTAMP '" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", Inv) + "'";
            if (value is Guid) return "CAST('" + value + "' AS uuid)";
            var bytes = value as byte[];
            if (bytes != null) return "DECODE('" + string.Concat(bytes.Select(b => b.ToString("x2"))) + "', 'hex')";
            if (value is double || value is float) return "CAST(" + ((IFormattable)value).ToString("R", Inv) + " AS double precision)";
            var number = Convert.ToString(value, Inv);
            return number.StartsWith("-") ? "(" + number + ")" : number;
        }

        private string Parameter(object value, TypeUsage type)
        {
            var name = Name("v");
            parameters.Add(new OracleParameter(name, OracleType(type)) { Value = value ?? DBNull.Value });
            return "CAST(:" + name + " AS " + PgType(type) + ")";
        }

        private string Null(TypeUsage type)
        {
            return "CAST(NULL AS " + PgType(type) + ")";
        }

        // ---- types and names ----

        private PrimitiveTypeKind Kind(TypeUsage type)
        {
            var primitive = (PrimitiveType)type.EdmType;
            // A store type (of the manifest's namespace) counts as the EDM type it maps to.
            return primitive.NamespaceName == "Edm" ? primitive.PrimitiveTypeKind : ((PrimitiveType)manifest.GetEdmType(type).EdmType).PrimitiveTypeKind;
        }

        private Type ClrType(TypeUsage type)
        {
            return PrimitiveType.GetEdmPrimitiveType(Kind(type)).ClrEquivalentType;
        }

        private string PgType(TypeUsage type)
        {
            switch (Kind(type))
            {
                case PrimitiveTypeKind.Boolean:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Int32: return "integer";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Double: return "double precision";
                case PrimitiveTypeKind.Single: return "real";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
                case PrimitiveTypeKind.Time: return "interval";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.Binary: return "bytea";
                default: return "varchar";
            }
        }

        private OracleDbType OracleType(TypeUsage type)
        {
            switch (Kind(type))
            {
                case PrimitiveTypeKind.Boolean:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return OracleDbType.Int16;
                case PrimitiveTypeKind.Int32: return OracleDbType.Int32;
                case PrimitiveTypeKind.Int64: return OracleDbType.Int64;
                case PrimitiveTypeKind.Decimal: return OracleDbType.Decimal;
                case PrimitiveTypeKind.Double: return OracleDbType.Double;
                case PrimitiveTypeKind.Single: return OracleDbType.Single;
                case PrimitiveTypeKind.DateTime: return OracleDbType.Date;
                case PrimitiveTypeKind.Binary: return OracleDbType.Blob;
                default: return OracleDbType.NVarchar2;
            }
        }

        private static TypeUsage Element(DbExpression collection)
        {
            return ((CollectionType)collection.ResultType.EdmType).TypeUsage;
        }

        private static IEnumerable<EdmProperty> Props(EdmType type)
        {
            return ((StructuralType)type).Members.OfType<EdmProperty>();
        }

        /// <summary>The primitive leaves of a type, each with its path of property names.</summary>
        private static List<KeyValuePair<string[], TypeUsage>> Leaves(TypeUsage type, string[] path)
        {
            if (type.EdmType is PrimitiveType) return new List<KeyValuePair<string[], TypeUsage>> { new KeyValuePair<string[], TypeUsage>(path, type) };
            return Props(type.EdmType).SelectMany(p => Leaves(p.TypeUsage, path.Concat(new[] { p.Name }).ToArray())).ToList();
        }

        private static List<Field> Flatten(Val v)
        {
            return v.Fields ?? new List<Field> { new Field(new string[0], v.Sql) };
        }

        private static Field Find(List<Field> fields, string[] path)
        {
            return fields.First(f => f.Path.SequenceEqual(path));
        }

        private static Val Member(Val v, string name)
        {
            var fields = v.Fields.Where(f => f.Path.Length > 0 && f.Path[0] == name).Select(f => new Field(f.Path.Skip(1).ToArray(), f.Sql)).ToList();
            return fields.Count == 1 && fields[0].Path.Length == 0 ? new Val { Sql = fields[0].Sql } : new Val { Fields = fields };
        }

        /// <summary>The value of a variable bound to a collection's rows under an alias.</summary>
        private static Val Var(string alias, Rel rel)
        {
            if (rel.Cols.Count == 1 && rel.Cols[0].Path.Length == 0) return new Val { Sql = alias + "." + rel.Cols[0].Sql };
            return new Val { Fields = rel.Cols.Select(c => new Field(c.Path, alias + "." + c.Sql)).ToList() };
        }

        private T With<T>(string name, Val value, Func<T> f)
        {
            return With(new[] { new KeyValuePair<string, Val>(name, value) }, f);
        }

        private T With<T>(IEnumerable<KeyValuePair<string, Val>> bound, Func<T> f)
        {
            var saved = new List<KeyValuePair<string, Val>>();
            foreach (var b in bound)
            {
                Val old;
                saved.Add(new KeyValuePair<string, Val>(b.Key, vars.TryGetValue(b.Key, out old) ? old : null));
                vars[b.Key] = b.Value;
            }
            try { return f(); }
            finally
            {
                foreach (var s in saved)
                    if (s.Value == null) vars.Remove(s.Key);
                    else vars[s.Key] = s.Value;
            }
        }

        private static IEnumerable<string> Carried(string alias, List<string> order)
        {
            return order == null ? Enumerable.Empty<string>() : order.Select(o => alias + "." + o.Substring(0, o.IndexOf(' ')));
        }

        private static string OrderBy(string alias, List<string> order)
        {
            return order == null ? "" : " ORDER BY " + string.Join(", ", order.Select(o => alias + "." + o));
        }

        private string Name(string prefix)
        {
            return prefix + ++count;
        }

        private static string Table(EntitySetBase set)
        {
            MetadataProperty table;
            // Only the Table property, or else the set's name, is used, and the set's Schema is
            // ignored, so the table is named unqualified. ODP.NET's generated SQL names the table
            // together with its schema.
            return set.MetadataProperties.TryGetValue("Table", false, out table) && table.Value != null ? (string)table.Value : set.Name;
        }

        private static string Ident(string name)
        {
            // Every name is lower-cased before it is quoted, so it matches PostgreSQL's folding of
            // unquoted names to lower case. ODP.NET quotes the model's names in their own case,
            // which Oracle then compares case-sensitively.
            return "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }
    }
}
