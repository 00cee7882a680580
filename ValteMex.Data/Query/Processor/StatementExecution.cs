/*
 * Runs one bound SELECT in memory, as a streaming pipeline over arrays that are each Width columns
 * wide. Scan reads an entity's rows from its provider, where possible with the WHERE parts that
 * touch only that entity pushed down. Place copies those values into the entity's slot range, and
 * Join combines steps by nested loops. Execute then applies WHERE, Group and HAVING, projects the
 * output nodes and applies DISTINCT. The slot layout (each entity's Offset and ColumnCount) is
 * fixed by the StatementPlan constructor and must not change once Execute runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Addons;
using Q = ValteMex.Data.Query.Expressions;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.Data.Query.Processor
{
    internal sealed partial class StatementPlan
    {
        /// <summary>Joined, filtered, grouped and projected rows (visible then hidden sort columns), DISTINCT applied.</summary>
        public IEnumerable<object[]> Execute()
        {
            // The first step's rows each start a fresh wide row; later steps are joined onto those
            // in plan order.
            IEnumerable<object[]> rows = Scan(_steps[0]).Select(t => Place(null, _steps[0].Entity, t));
            for (int i = 1; i < _steps.Count; i++)
                rows = Join(rows, _steps[i]);
            if (_where != null)
            {
                // The node is copied into a local so the lazy lambda holds the compiled node
                // itself.
                Node where = _where;
                // A row passes only when Truth gives true; false and any other result drop it.
                rows = rows.Where(r => Values.Truth(where.Eval(r)) == true);
            }
            // After grouping, each row is a group row of key values followed by aggregate values,
            // which is what HAVING and grouped output nodes were compiled to read.
            if (_group != null)
                rows = Group(rows);
            if (_having != null)
            {
                Node having = _having;
                rows = rows.Where(r => Values.Truth(having.Eval(r)) == true);
            }
            Node[] output = _output.ToArray();
            // Output rows hold the visible columns followed by any hidden sort columns.
            rows = rows.Select(r => output.Select(n => n.Eval(r)).ToArray());
            if (_statement.SelectClause.Distinct)
                rows = Distinct(rows, VisibleCount);
            return rows;
        }

        /// <summary>
        /// Streams the rows and keeps the first row for each distinct visible prefix, using
        /// ValueComparer on copies of the first visibleCount values.
        /// </summary>
        public static IEnumerable<object[]> Distinct(IEnumerable<object[]> rows, int visibleCount)
        {
            var seen = new HashSet<object[]>(ValueComparer.Instance);
            foreach (object[] row in rows)
            {
                if (seen.Add(row.Take(visibleCount).ToArray()))
                    yield return row;
            }
        }

        /// <summary>
        /// Returns a new row and never modifies the one passed in. A null row starts as all
        /// DBNull.Value; otherwise the left row is cloned, so each right-side match gets its own
        /// array.
        /// </summary>
        object[] Place(object[] row, EntityRef entity, object[] values)
        {
            if (row == null)
            {
                row = new object[Width];
                for (int i = 0; i < row.Length; i++)
                    row[i] = DBNull.Value;
            }
            else
                row = (object[])row.Clone();
            if (values != null)
                Array.Copy(values, 0, row, entity.Offset, entity.ColumnCount);
            return row;
        }

        /// <summary>Nested loops over the buffered right side; outer joins add null-extended rows.</summary>
        IEnumerable<object[]> Join(IEnumerable<object[]> left, JoinStep step)
        {
            // The right side is scanned once into a list, while the left side streams.
            // matchedRight records which right rows ever matched, for RIGHT and FULL joins.
            List<object[]> right = Scan(step).ToList();
            var matchedRight = new bool[right.Count];
            bool keepLeft = step.Type == JoinType.Left || step.Type == JoinType.Full;
            bool keepRight = step.Type == JoinType.Right || step.Type == JoinType.Full;
            foreach (object[] l in left)
            {
                bool matched = false;
                for (int i = 0; i < right.Count; i++)
                {
                    object[] row = Place(l, step.Entity, right[i]);
                    // Cross steps have no ON node, so every left row pairs with every right row.
                    if (step.On == null || Values.Truth(step.On.Eval(row)) == true)
                    {
                        matched = matchedRight[i] = true;
                        yield return row;
                    }
                }
                // An unmatched left row is kept unchanged; this entity's slots in it are still
                // DBNull from the start.
                if (!matched && keepLeft)
                    yield return l;
            }
            // Unmatched right rows come only after all left rows have been read, with DBNull in
            // every other entity's slots.
            if (keepRight)
            {
                for (int i = 0; i < right.Count; i++)
                {
                    if (!matchedRight[i])
                        yield return Place(null, step.Entity, right[i]);
                }
            }
        }

        /// <summary>The entity's rows as copies (providers reuse one tuple), filtered at the source when it can.</summary>
        IEnumerable<object[]> Scan(JoinStep step)
        {
            EntityRef entity = step.Entity;
            DataProvider provider = entity.Provider;
            IEnumerable<Tuple> tuples = null;
            // Filtering at the source is optional; providers without this interface always return
            // the full relation.
            var filtering = provider as IDataProviderWithFilters;
            if (filtering != null && _where != null && CanPushDown(step) && filtering.EntitySupportsFilters(entity))
            {
                Q.Expression filter = null;
                // WHERE is split on AND, and only the parts that translate for this entity are
                // pushed down. The full WHERE still runs in Execute, so parts left out are checked
                // there. For WHERE a.X = 1 AND b.Y = 2, entity a receives a.X = 1.
                foreach (SwqlExpression conjunct in Conjuncts(_statement.WhereClause.Expression))
                {
                    Q.Expression part = ToFilter(conjunct, entity);
                    if (part != null)
                        filter = filter == null ? part : new Q.LogicalExpression(filter, Q.LogicalConnector.And, part);
                }
                // If no part translates, the provider returns the unfiltered relation.
                if (filter != null)
                    tuples = filtering.CreateFilteredRelation(entity, filter);
            }
            if (tuples == null)
                tuples = provider.CreateRelation(entity);
            foreach (Tuple t in tuples)
            {
                var values = new object[entity.ColumnCount];
                for (int i = 0; i < values.Length; i++)
                    values[i] = t[i] ?? DBNull.Value;
                yield return values;
            }
        }

        /// <summary>WHERE may be applied before joining only where the join cannot add null rows for the entity.</summary>
        bool CanPushDown(JoinStep step)
        {
            // A step's own LEFT or FULL join would keep the left rows that a pushed filter on this
            // entity removed, now with nulls in this entity's slots. A later RIGHT or FULL join
            // adds rows with nulls for it. In both cases filtering early changes the result.
            int index = _steps.IndexOf(step);
            if (step.Type == JoinType.Left || step.Type == JoinType.Full)
                return false;
            return !_steps.Skip(index + 1).Any(s => s.Type == JoinType.Right || s.Type == JoinType.Full);
        }

        /// <summary>
        /// Flattens nested ANDs: (A AND B) AND C gives A, B, C. An OR or any other kind stays whole
        /// as a single part.
        /// </summary>
        static IEnumerable<SwqlExpression> Conjuncts(SwqlExpression e)
        {
            var b = e as BinaryExpression;
            if (b != null && e.ExpressionKind == ExpressionKind.And)
                return Conjuncts(b.Left).Concat(Conjuncts(b.Right));
            return new[] { e };
        }

        /// <summary>The filter-tree form of a WHERE part that only reads this entity, or null.</summary>
        Q.Expression ToFilter(SwqlExpression e, EntityRef entity)
        {
            // Returns null whenever a part cannot be expressed or reads another entity, and null
            // spreads up through every caller.
            switch (e.ExpressionKind)
            {
                case ExpressionKind.Entity:
                    PropertyRef column = Resolve((EntityExpression)e);
                    return column.Parent == entity ? new Q.ColumnExpression(column) : null;
                case ExpressionKind.Constant:
                    // Only string, int, long, decimal and bool constants translate. A NULL literal
                    // becomes DBNull and yields null, so comparisons with NULL are not pushed
                    // down.
                    object value = Constant((ConstantExpression)e);
                    if (value is string) return new Q.ScalarExpression<string>((string)value);
                    if (value is int) return new Q.ScalarExpression<int>((int)value);
                    if (value is long) return new Q.ScalarExpression<long>((long)value);
                    if (value is decimal) return new Q.ScalarExpression<decimal>((decimal)value);
                    if (value is bool) return new Q.ScalarExpression<bool>((bool)value);
                    return null;
                case ExpressionKind.Unary:
                    var unary = (UnaryExpression)e;
                    Q.Expression operand = ToFilter(unary.Expression, entity);
                    if (operand == null || unary.Operator == SWQL.AST.UnaryOperator.BitwiseNot)
                        return null;
                    // Unary plus is dropped, IS NULL and IS NOT NULL map to their filter forms,
                    // and every other operator except bitwise NOT maps to Negate.
                    if (unary.Operator == SWQL.AST.UnaryOperator.UnaryPlus)
                        return operand;
                    return new Q.UnaryExpression(unary.Operator == SWQL.AST.UnaryOperator.IsNull ? Q.UnaryOperator.IsNull
                        : unary.Operator == SWQL.AST.UnaryOperator.IsNotNull ? Q.UnaryOperator.NotNull : Q.UnaryOperator.Negate, operand);
                case ExpressionKind.FunctionCall:
                    var call = (FunctionCallExpression)e;
                    // ISNULL translates only with exactly two arguments, both of which must
                    // translate.
                    if (!string.Equals(call.FunctionName, "ISNULL", StringComparison.OrdinalIgnoreCase) || call.Parameters.Count != 2)
                        return null;
                    Q.Expression input = ToFilter(call.Parameters[0], entity), replacement = ToFilter(call.Parameters[1], entity);
                    return input == null || replacement == null ? null : new Q.IsNullFunctionExpression(input, replacement);
                case ExpressionKind.In:
                case ExpressionKind.NotIn:
                    var inList = (BinaryExpression)e;
                    var items = inList.Right as ExpressionListExpression;
                    Q.Expression test = ToFilter(inList.Left, entity);
                    if (test == null || items == null)
                        return null;
                    // x IN (1, 2) becomes x = 1 OR x = 2, and x NOT IN (1, 2) becomes x <> 1 AND x
                    // <> 2. An empty list leaves result null, so nothing is pushed.
                    bool negate = e.ExpressionKind == ExpressionKind.NotIn;
                    Q.Expression result = null;
                    foreach (SwqlExpression item in items.Expressions)
                    {
                        Q.Expression x = ToFilter(item, entity);
                        if (x == null)
                            return null;
                        x = new Q.ComparisonExpression(test, negate ? Q.ComparisonOperator.NotEqual : Q.ComparisonOperator.Equal, x);
                        result = result == null ? x : new Q.LogicalExpression(result, negate ? Q.LogicalConnector.And : Q.LogicalConnector.Or, x);
                    }
                    return result;
            }
            var binary = e as BinaryExpression;
            if (binary == null)
                return null;
            // Both operands must translate before the operator is mapped; kinds without a filter
            // form return null.
            Q.Expression left = ToFilter(binary.Left, entity), right = ToFilter(binary.Right, entity);
            if (left == null || right == null)
                return null;
            switch (e.ExpressionKind)
            {
                case ExpressionKind.And: return new Q.LogicalExpression(left, Q.LogicalConnector.And, right);
                case ExpressionKind.Or: return new Q.LogicalExpression(left, Q.LogicalConnector.Or, right);
                case ExpressionKind.Plus: return new Q.ArithmeticExpression(left, Q.ArithmeticOperator.Add, right);
                case ExpressionKind.Minus: return new Q.ArithmeticExpression(left, Q.ArithmeticOperator.Subtract, right);
                case ExpressionKind.Mult: return new Q.ArithmeticExpression(left, Q.ArithmeticOperator.Multiply, right);
                case ExpressionKind.Div: return new Q.ArithmeticExpression(left, Q.ArithmeticOperator.Divide, right);
                case ExpressionKind.Eq: return new Q.ComparisonExpression(left, Q.ComparisonOperator.Equal, right);
                case ExpressionKind.Ne: return new Q.ComparisonExpression(left, Q.ComparisonOperator.NotEqual, right);
                case ExpressionKind.Lt: return new Q.ComparisonExpression(left, Q.ComparisonOperator.LessThan, right);
                case ExpressionKind.Le: return new Q.ComparisonExpression(left, Q.ComparisonOperator.LessThanOrEqual, right);
                case ExpressionKind.Gt: return new Q.ComparisonExpression(left, Q.ComparisonOperator.GreaterThan, right);
                case ExpressionKind.Ge: return new Q.ComparisonExpression(left, Q.ComparisonOperator.GreaterThanOrEqual, right);
                case ExpressionKind.Like: return new Q.TextExpression(left, Q.TextOperator.LikeF, right);
                case ExpressionKind.NotLike: return new Q.TextExpression(left, Q.TextOperator.NotLikeF, right);
                default: return null;
            }
        }

        IEnumerable<object[]> Group(IEnumerable<object[]> rows)
        {
            // Groups are keyed by the evaluated key values with ValueComparer. order keeps the
            // first-seen order, so groups come out in input order.
            var groups = new Dictionary<object[], List<object[]>>(ValueComparer.Instance);
            var order = new List<object[]>();
            Node[] keys = _group.Keys.ToArray();
            foreach (object[] row in rows)
            {
                object[] key = keys.Select(k => k.Eval(row)).ToArray();
                List<object[]> members;
                if (!groups.TryGetValue(key, out members))
                {
                    groups.Add(key, members = new List<object[]>());
                    order.Add(key);
                }
                members.Add(row);
            }
            // Aggregates without GROUP BY give one row even over no input.
            if (keys.Length == 0 && order.Count == 0)
            {
                groups.Add(new object[0], new List<object[]>());
                order.Add(new object[0]);
            }
            foreach (object[] key in order)
                yield return key.Concat(_group.Aggregates.Select(a => Aggregate(a, groups[key]))).ToArray();
        }

        static object Aggregate(AggregateSpec spec, List<object[]> rows)
        {
            // COUNT(*) has no argument and counts every row as the constant 1. With an argument,
            // null values are skipped before counting or summing.
            IEnumerable<object> values = spec.Argument == null ? rows.Select(r => (object)1)
                : rows.Select(r => spec.Argument.Eval(r)).Where(v => !Values.IsNull(v));
            if (spec.Distinct)
                values = values.Distinct(ValueComparer.Instance);
            List<object> list = values.ToList();
            // COUNT returns the list size, which is 0 over empty input; every other function
            // returns DBNull over empty input.
            if (spec.Function == "COUNT")
                return list.Count;
            if (list.Count == 0)
                return DBNull.Value;
            switch (spec.Function)
            {
                // MIN and MAX keep the earlier value when two values compare equal.
                case "MIN": return list.Aggregate((a, b) => Values.Compare(a, b) <= 0 ? a : b);
                case "MAX": return list.Aggregate((a, b) => Values.Compare(a, b) >= 0 ? a : b);
            }
            object sum;
            // double results are summed as double and all others as decimal. AVG divides by the
            // count, while SUM divides by 1.
            if (spec.Type == typeof(double))
                sum = list.Sum(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)) / (spec.Function == "AVG" ? list.Count : 1);
            else
                sum = list.Sum(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)) / (spec.Function == "AVG" ? list.Count : 1);
            // The result is changed to the compiled type; for example, AVG over the ints 1 and 2
            // computes 1.5m and then converts it to int.
            return Values.ChangeType(sum, spec.Type);
        }
    }
}
