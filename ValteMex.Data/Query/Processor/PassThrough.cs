/*
 * Decides whether a whole SELECT can be handed to one provider and, if it can, rebuilds that
 * SELECT in storage names. PassThroughProvider requires that every join step sits on the first
 * step's provider, that each step has a table the provider accepts, and that every function call
 * is one the provider lists or translates. Rewrite then copies the statement: sources become
 * tables, each entity reference becomes alias.column through Resolve, and navigation steps become
 * LEFT JOINs on their key pairs. Both methods read the steps, aliases and compiled columns that
 * the StatementPlan constructor has already built, so they only work on a finished plan.
 */
using System.Collections.Generic;
using System.Linq;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Addons;

namespace ValteMex.Data.Query.Processor
{
    internal sealed partial class StatementPlan
    {
        /// <summary>The one provider every entity sits on, when it takes whole statements; otherwise null.</summary>
        public DataProvider PassThroughProvider()
        {
            // _steps[0] always exists, because the constructor throws when FROM has no sources.
            DataProvider provider = _steps[0].Entity.Provider;
            if (!provider.SupportPassThrough)
                return null;
            foreach (JoinStep step in _steps)
            {
                // A step using a different provider instance, or an entity with no storage table,
                // sends the whole statement to the in-memory path.
                if (step.Entity.Provider != provider || step.Entity.Table == null || !provider.TableSupportPassThrough(step.Entity.Table.FullName))
                    return null;
            }
            // Function names are matched without regard to case, so a call written in lower case
            // still matches an upper-case entry in the provider's list.
            var supported = new HashSet<string>(provider.GetSupportedFunctions(), System.StringComparer.OrdinalIgnoreCase);
            var calls = new List<FunctionCallExpression>();
            // Collects every FunctionCallExpression the visitor reaches anywhere in the statement,
            // not only those in the select list.
            _statement.Accept(new CallCollector(calls));
            // A call passes if its name is listed, or if TranslateFunction returns a different
            // object, which is taken to mean the provider rewrote it. A statement with no calls
            // gives an empty list, All returns true, and the provider is returned.
            return calls.All(c => supported.Contains(c.FunctionName) || !ReferenceEquals(provider.TranslateFunction(c), c)) ? provider : null;
        }

        /// <summary>
        /// Visitor that appends each function call it meets to the caller's list.
        /// </summary>
        sealed class CallCollector : DefaultSwqlExpressionVisitor
        {
            readonly List<FunctionCallExpression> _calls;

            public CallCollector(List<FunctionCallExpression> calls)
            {
                _calls = calls;
            }

            public override void Visit(FunctionCallExpression function)
            {
                _calls.Add(function);
                // The call is recorded before base.Visit runs, so an outer call comes before any
                // call found in its arguments.
                base.Visit(function);
            }
        }

        /// <summary>
        /// The statement in storage names: sources become their tables, names alias.column, navigation
        /// becomes LEFT JOINs on the relationship keys. Unions and ORDER BY are given by the caller.
        /// </summary>
        public SelectStatement Rewrite(IList<UnionClause> unions, bool withOrderBy)
        {
            var columns = _statement.SelectClause.Columns;
            var sources = new List<SourceExpression>();
            var joins = new List<JoinClause>();
            foreach (JoinStep step in _steps)
            {
                // Every step gets a table source named by its storage table and its plan alias.
                // Navigation targets carry their generated alias (source alias, underscore,
                // property name).
                var source = new SourceExpression(new ConstantExpression(SWQL.AST.ValueType.Identifier, step.Entity.Table.FullName), step.Entity.Alias, true);
                // The first source and the comma-separated sources after it go into the FROM list.
                // Explicit joins keep their type and rewritten ON. Navigation steps, which are the
                // only steps with Keys, become LEFT JOINs.
                if (step == _steps[0] || step.Cross)
                    sources.Add(source);
                else if (step.Keys == null)
                    joins.Add(new JoinClause(step.Type, source, Rewrite(step.OnAst)));
                else
                {
                    // The key pairs are ANDed from left to right. With pairs (A,B) and (C,D) the
                    // result is (a.A = t.B) AND (a.C = t.D).
                    SwqlExpression on = null;
                    foreach (KeyValuePair<PropertyRef, PropertyRef> key in step.Keys)
                    {
                        SwqlExpression eq = new BinaryExpression(ExpressionKind.Eq, Name(key.Key), Name(key.Value));
                        on = on == null ? eq : new BinaryExpression(ExpressionKind.And, on, eq);
                    }
                    joins.Add(new JoinClause(JoinType.Left, source, on));
                }
            }
            var orderBy = new List<OrderByColumn>();
            if (withOrderBy)
            {
                foreach (OrderByColumn order in _statement.OrderBy.Columns)
                {
                    // An ORDER BY item that names an output alias is replaced by that column's
                    // rewritten expression. Any other item has its own expression rewritten.
                    int index = OutputIndex(order);
                    orderBy.Add(new OrderByColumn(Rewrite(index < 0 ? order.Expression : columns[index].Expression), order.SortDirection));
                }
            }
            GroupByClause groupBy = _statement.GroupBy;
            // withOrderBy is false for union branches. They then get an empty ORDER BY and no row
            // window, and only the outer statement keeps the sort.
            return new SelectStatement(
                new SelectClause(_statement.SelectClause.Distinct, _statement.SelectClause.Top,
                    columns.Select(c => new ColumnExpression(Rewrite(c.Expression), c.Alias, c.AliasDefined)).ToList()),
                new FromClause(sources, joins),
                new WhereClause(_statement.WhereClause.IsDefined ? Rewrite(_statement.WhereClause.Expression) : null),
                new GroupByClause(groupBy.Expressions.Select(Rewrite).ToList(),
                    new HavingExpression(groupBy.Having != null && groupBy.Having.IsDefined ? Rewrite(groupBy.Having.Expression) : null)),
                new OrderByClause(orderBy, withOrderBy ? _statement.OrderBy.RowWindow : null),
                unions);
        }

        /// <summary>
        /// Builds alias.property from the column's owning entity, so a column reached through
        /// navigation is named by the generated join alias.
        /// </summary>
        static EntityExpression Name(PropertyRef column)
        {
            return new EntityExpression(column.Parent.Alias, column.Property.Name);
        }

        /// <summary>
        /// Copies an expression tree recursively and rewrites only entity references. Every kind
        /// not listed, including comparisons, AND/OR and IN, is treated as binary, and an IN list
        /// on the right is copied through the ExpressionList case.
        /// </summary>
        SwqlExpression Rewrite(SwqlExpression e)
        {
            switch (e.ExpressionKind)
            {
                case ExpressionKind.Entity:
                    return Name(Resolve((EntityExpression)e));
                case ExpressionKind.Constant:
                    return e;
                case ExpressionKind.Unary:
                    var unary = (UnaryExpression)e;
                    return new UnaryExpression(unary.Operator, Rewrite(unary.Expression));
                case ExpressionKind.FunctionCall:
                    var call = (FunctionCallExpression)e;
                    return new FunctionCallExpression(call.FunctionName, call.Parameters.Select(Rewrite).ToArray());
                case ExpressionKind.Aggregate:
                    var aggregate = (AggregateExpression)e;
                    return new AggregateExpression(aggregate.FunctionName, aggregate.IsDistinct, Rewrite(aggregate.Arguments));
                case ExpressionKind.ExpressionList:
                    return new ExpressionListExpression(((ExpressionListExpression)e).Expressions.Select(Rewrite).ToList());
                default:
                    var binary = (BinaryExpression)e;
                    return new BinaryExpression(e.ExpressionKind, Rewrite(binary.Left), Rewrite(binary.Right));
            }
        }
    }
}
