/*
 * Classes for the syntax tree of a parsed query, from the whole query down to its single clauses.
 * A QueryExpr holds one or more SelectStatement nodes, and each of those holds its clause nodes. A
 * UnionClause holds another SelectStatement, so a tree can nest to any depth. Every node class
 * overrides Accept to pass itself to the visitor, which is how code that walks the tree reaches
 * the right Visit overload for each node type.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ValteMex.Data.SWQL.AST
{
    public class QueryExpr : SwqlNode
    {
        public QueryExpr(IList<SelectStatement> selectStatements, XmlReturnClause xmlReturn)
        {
            // The list is stored as given, with no copy and no null check, so later changes to the
            // caller's list show up here.
            SelectStatements = selectStatements;
            XmlReturn        = xmlReturn;
        }

        public IList<SelectStatement> SelectStatements { get; private set; }

        /// <summary>RETURN XML fmt, or null when the query has none.</summary>
        public XmlReturnClause XmlReturn { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            // C# picks the Visit overload at compile time from the static type of this. Each class
            // therefore needs its own Accept override, because a single Accept in the base class
            // would see this only as SwqlNode.
            visitor.Visit(this);
        }
    }

    public class SelectStatement : SwqlNode
    {
        public SelectStatement(SelectClause selectClause, FromClause fromClause, WhereClause whereClause,
            GroupByClause groupBy, OrderByClause orderBy, IList<UnionClause> unions)
        {
            SelectClause = selectClause;
            FromClause   = fromClause;
            WhereClause  = whereClause;
            GroupBy      = groupBy;
            OrderBy      = orderBy;
            // Each union carries a full SelectStatement of its own, so a union can hold further
            // unions inside it.
            Unions       = unions;
        }

        public SelectClause SelectClause { get; set; }

        public FromClause FromClause { get; set; }

        public WhereClause WhereClause { get; set; }

        public GroupByClause GroupBy { get; set; }

        /// <summary>Applies to the whole statement including its unions.</summary>
        public OrderByClause OrderBy { get; set; }

        public IList<UnionClause> Unions { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class SelectClause : SwqlNode
    {
        public SelectClause(bool distinct, TopExpression top, IList<ColumnExpression> columns)
        {
            Distinct = distinct;
            Top      = top;
            // The collection wraps the given list rather than copying it. A null list throws
            // ArgumentNullException here, so a clause always has a Columns collection, even an
            // empty one.
            Columns  = new ReadOnlyCollection<ColumnExpression>(columns);
        }

        public bool Distinct { get; set; }

        public bool TopDefined
        {
            // A null Top means the query has no TOP, so there is no separate flag to keep in step
            // with it.
            get { return Top != null; }
        }

        public TopExpression Top { get; set; }

        public ReadOnlyCollection<ColumnExpression> Columns { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class FromClause : SwqlNode
    {
        public FromClause(IList<SourceExpression> sources, IList<JoinClause> joins)
        {
            Sources = sources;
            Joins   = joins;
        }

        public IList<SourceExpression> Sources { get; private set; }

        public IList<JoinClause> Joins { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class JoinClause : SwqlNode
    {
        public JoinClause(JoinType type, SourceExpression source, SwqlExpression onFragment)
        {
            Type       = type;
            Source     = source;
            // The join kind is fixed once the node is built, while Source and OnFragment can still
            // be replaced through their public setters.
            OnFragment = onFragment;
        }

        public JoinType Type { get; private set; }

        public SourceExpression Source { get; set; }

        public SwqlExpression OnFragment { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class WhereClause : SwqlNode
    {
        public WhereClause(SwqlExpression expression)
        {
            Expression = expression;
        }

        public bool IsDefined
        {
            // A WhereClause can exist with no expression, so callers should test IsDefined rather
            // than test the clause for null.
            get { return Expression != null; }
        }

        public SwqlExpression Expression { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class GroupByClause : SwqlNode
    {
        public GroupByClause(IList<SwqlExpression> expressions, HavingExpression having)
        {
            Expressions = expressions;
            Having      = having;
        }

        public bool IsDefined
        {
            // An empty list means no GROUP BY, and a null list throws here. Callers should
            // therefore always pass a list, even an empty one.
            get { return Expressions.Count > 0; }
        }

        public IList<SwqlExpression> Expressions { get; private set; }

        public HavingExpression Having { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class OrderByClause : SwqlNode
    {
        public OrderByClause(IList<OrderByColumn> columns, WithRowWindowClause rowWindow)
        {
            Columns   = columns;
            RowWindow = rowWindow;
        }

        public bool IsDefined
        {
            // This works the same way as GroupByClause.IsDefined: no columns means no ORDER BY,
            // while RowWindow may still be set.
            get { return Columns.Count > 0; }
        }

        public IList<OrderByColumn> Columns { get; private set; }

        /// <summary>WITH ROWS a TO b, or null; it may be present when IsDefined is false.</summary>
        public WithRowWindowClause RowWindow { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class WithRowWindowClause : SwqlNode
    {
        public WithRowWindowClause(int fromRowNumber, int toRowNumber)
        {
            FromRowNumber = fromRowNumber;
            // Both bounds are stored as written, with no check on their order or sign. For
            // example, WITH ROWS 1 TO 10 gives FromRowNumber 1 and ToRowNumber 10.
            ToRowNumber   = toRowNumber;
        }

        public int FromRowNumber { get; private set; }

        public int ToRowNumber { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class UnionClause : SwqlNode
    {
        public UnionClause(bool isDistinct, SelectStatement select)
        {
            IsDistinct = isDistinct;
            // The nested statement is a whole SelectStatement, with its own clauses and unions.
            Select     = select;
        }

        public bool IsDistinct { get; private set; }

        public SelectStatement Select { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class XmlReturnClause : SwqlNode
    {
        public XmlReturnClause(string format)
        {
            // The string is stored as passed, so any upper-casing has to happen before this
            // constructor is called.
            Format = format;
        }

        /// <summary>The format word, upper case (RAW or AUTO).</summary>
        public string Format { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
