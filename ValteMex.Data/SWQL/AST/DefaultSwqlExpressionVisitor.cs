/*
 * Walks an SWQL syntax tree depth first. Each node's Accept calls back the Visit overload for its
 * own type, and each Visit here calls Accept on that node's children in clause order. A subclass
 * can override just the nodes it needs and call base.Visit to keep descending. Leaf nodes have
 * empty bodies: constants, entity names, TOP, row windows and XML return. The visitor keeps no
 * state of its own.
 */
namespace ValteMex.Data.SWQL.AST
{
    /// <summary>
    /// Visits every node; each Visit walks the node's children, so a subclass overrides only
    /// the nodes it cares about.
    /// </summary>
    public class DefaultSwqlExpressionVisitor
    {
        /// <summary>
        /// XmlReturn is null when the query has no RETURN XML, and it is visited after every
        /// statement.
        /// </summary>
        public virtual void Visit(QueryExpr query)
        {
            foreach (SelectStatement statement in query.SelectStatements)
            {
                statement.Accept(this);
            }
            if (query.XmlReturn != null)
            {
                query.XmlReturn.Accept(this);
            }
        }

        public virtual void Visit(SelectStatement statement)
        {
            // The parser builds a select, from, where, group-by and order-by object for every
            // statement, even when the clause is absent, so these calls are not null-checked.
            statement.SelectClause.Accept(this);
            statement.FromClause.Accept(this);
            statement.WhereClause.Accept(this);
            statement.GroupBy.Accept(this);
            // Unions are walked before OrderBy because ORDER BY and WITH ROWS are parsed after the
            // last UNION and apply to the combined result.
            foreach (UnionClause union in statement.Unions)
            {
                union.Accept(this);
            }
            statement.OrderBy.Accept(this);
        }

        public virtual void Visit(SelectClause select)
        {
            if (select.TopDefined)
            {
                select.Top.Accept(this);
            }
            // For SELECT * this is a single column whose expression is the constant "*", so the
            // walk reaches a ConstantExpression rather than a property name.
            foreach (ColumnExpression column in select.Columns)
            {
                column.Accept(this);
            }
        }

        public virtual void Visit(TopExpression topExpression)
        {
        }

        public virtual void Visit(ColumnExpression column)
        {
            column.Expression.Accept(this);
        }

        public virtual void Visit(SourceExpression source)
        {
            source.Expression.Accept(this);
        }

        public virtual void Visit(AggregateExpression aggregateExpression)
        {
            aggregateExpression.Arguments.Accept(this);
        }

        public virtual void Visit(BinaryExpression binary)
        {
            // Left is walked before Right. For IN and NOT IN the right side is an
            // ExpressionListExpression, which then walks each listed value.
            binary.Left.Accept(this);
            binary.Right.Accept(this);
        }

        public virtual void Visit(ConstantExpression literal)
        {
        }

        public virtual void Visit(EntityExpression entityExpression)
        {
        }

        public virtual void Visit(ExpressionListExpression expressionList)
        {
            foreach (SwqlExpression expression in expressionList.Expressions)
            {
                expression.Accept(this);
            }
        }

        public virtual void Visit(FromClause from)
        {
            // All comma-separated sources are walked before any join, and each join walks its own
            // source before its ON predicate.
            foreach (SourceExpression source in from.Sources)
            {
                source.Accept(this);
            }
            foreach (JoinClause join in from.Joins)
            {
                join.Accept(this);
            }
        }

        public virtual void Visit(FunctionCallExpression function)
        {
            foreach (SwqlExpression argument in function.Parameters)
            {
                argument.Accept(this);
            }
        }

        public virtual void Visit(GroupByClause groupByClause)
        {
            foreach (SwqlExpression expression in groupByClause.Expressions)
            {
                expression.Accept(this);
            }
            // The parser always supplies a HavingExpression, with a null inner expression when
            // HAVING is absent; IsDefined in the Having visit handles that case.
            if (groupByClause.Having != null)
            {
                groupByClause.Having.Accept(this);
            }
        }

        public virtual void Visit(HavingExpression havingExpression)
        {
            if (havingExpression.IsDefined)
            {
                havingExpression.Expression.Accept(this);
            }
        }

        public virtual void Visit(JoinClause joinClause)
        {
            joinClause.Source.Accept(this);
            joinClause.OnFragment.Accept(this);
        }

        public virtual void Visit(OrderByClause orderBy)
        {
            foreach (OrderByColumn column in orderBy.Columns)
            {
                column.Accept(this);
            }
            if (orderBy.RowWindow != null)
            {
                orderBy.RowWindow.Accept(this);
            }
        }

        public virtual void Visit(OrderByColumn sortColumn)
        {
            sortColumn.Expression.Accept(this);
        }

        public virtual void Visit(WithRowWindowClause rowWindow)
        {
        }

        public virtual void Visit(UnaryExpression unary)
        {
            unary.Expression.Accept(this);
        }

        public virtual void Visit(UnionClause unionClause)
        {
            // A union member is a full SelectStatement, so this re-enters Visit(SelectStatement).
            // Its own union and order-by lists are empty because the parser fills those only on
            // the outer statement.
            unionClause.Select.Accept(this);
        }

        public virtual void Visit(WhereClause where)
        {
            if (where.IsDefined)
            {
                where.Expression.Accept(this);
            }
        }

        public virtual void Visit(XmlReturnClause xmlReturn)
        {
        }
    }
}
