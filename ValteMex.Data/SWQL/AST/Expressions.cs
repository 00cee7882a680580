/*
 * Node classes of the SWQL syntax tree the parser builds. Every node implements Accept by calling
 * visitor.Visit(this), so C# overload resolution picks the Visit for the node's own type, and the
 * visitor decides how children are walked. Expressions carry an ExpressionKind, which is the only
 * thing telling an AND from a less-than inside a BinaryExpression. Select columns and FROM sources
 * share an aliased base. TOP, HAVING and ORDER BY items are nodes but not expressions.
 */
using System.Collections.Generic;

namespace ValteMex.Data.SWQL.AST
{
    public abstract class SwqlNode
    {
        /// <summary>
        /// Each override calls visitor.Visit(this), so the overload for the concrete type is chosen
        /// at compile time. A new node type therefore needs a matching Visit overload.
        /// </summary>
        public abstract void Accept(DefaultSwqlExpressionVisitor visitor);
    }

    public abstract class SwqlExpression : SwqlNode
    {
        protected SwqlExpression(ExpressionKind expressionKind)
        {
            ExpressionKind = expressionKind;
        }

        public ExpressionKind ExpressionKind { get; protected set; }
    }

    public class ConstantExpression : SwqlExpression
    {
        /// <summary>
        /// Value is the unconverted source text: numbers as written (including a leading '-' the
        /// parser folded in), strings without their quotes, Boolean "1"/"0", and "NULL" for null.
        /// </summary>
        public ConstantExpression(ValueType type, string value)
            : base(ExpressionKind.Constant)
        {
            Type  = type;
            Value = value;
        }

        public ValueType Type { get; private set; }

        public string Value { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// A dotted name: Entity holds every segment but the last ("n.Interfaces" for n.Interfaces.Name),
    /// or null for a bare name; Member holds the last segment.
    /// </summary>
    public class EntityExpression : SwqlExpression
    {
        public EntityExpression(string entity, string member)
            : base(ExpressionKind.Entity)
        {
            Entity = entity;
            Member = member;
        }

        public bool EntityDefined
        {
            get { return Entity != null; }
        }

        public string Entity { get; set; }

        public string Member { get; set; }

        /// <summary>
        /// For example, Entity "n.Interfaces" and Member "Name" give "n.Interfaces.Name"; with no
        /// Entity the result is just the Member.
        /// </summary>
        public string FullName
        {
            get { return EntityDefined ? Entity + "." + Member : Member; }
        }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// Kind selects the operator. For In and NotIn, Right is an ExpressionListExpression holding
    /// the values.
    /// </summary>
    public class BinaryExpression : SwqlExpression
    {
        public BinaryExpression(ExpressionKind kind, SwqlExpression left, SwqlExpression right)
            : base(kind)
        {
            Left  = left;
            Right = right;
        }

        public SwqlExpression Left { get; set; }

        public SwqlExpression Right { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// IsNull and IsNotNull make this a predicate, while Negative, UnaryPlus and BitwiseNot make it
    /// an arithmetic value.
    /// </summary>
    public class UnaryExpression : SwqlExpression
    {
        public UnaryExpression(UnaryOperator @operator, SwqlExpression expression)
            : base(ExpressionKind.Unary)
        {
            Operator   = @operator;
            Expression = expression;
        }

        public UnaryOperator Operator { get; private set; }

        public SwqlExpression Expression { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class ExpressionListExpression : SwqlExpression
    {
        public ExpressionListExpression(IList<SwqlExpression> expressions)
            : base(ExpressionKind.ExpressionList)
        {
            // The list is kept as passed, not copied.
            Expressions = expressions;
        }

        public IList<SwqlExpression> Expressions { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class FunctionCallExpression : SwqlExpression
    {
        public FunctionCallExpression(string functionName, params SwqlExpression[] parameters)
            : base(ExpressionKind.FunctionCall)
        {
            FunctionName = functionName;
            // Parameters are copied into a new list, so later changes to the passed array don't
            // show here.
            Parameters   = new List<SwqlExpression>(parameters);
        }

        public string FunctionName { get; private set; }

        public IList<SwqlExpression> Parameters { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// COUNT, SUM, AVG, MIN or MAX (FunctionName upper case). COUNT(*) has the argument
    /// ConstantExpression(Identifier, "*").
    /// </summary>
    public class AggregateExpression : SwqlExpression
    {
        public AggregateExpression(string functionName, bool isDistinct, SwqlExpression arguments)
            : base(ExpressionKind.Aggregate)
        {
            FunctionName = functionName;
            IsDistinct   = isDistinct;
            Arguments    = arguments;
        }

        public string FunctionName { get; private set; }

        public bool IsDistinct { get; private set; }

        public SwqlExpression Arguments { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// AliasDefined separates an alias written in the query from one the parser generated: a
    /// default column name such as Name1 or Expr3, or a source's last name segment.
    /// </summary>
    public abstract class AliasedExpression : SwqlNode
    {
        protected AliasedExpression(SwqlExpression expression, string alias, bool aliasDefined)
        {
            Expression   = expression;
            Alias        = alias;
            AliasDefined = aliasDefined;
        }

        public SwqlExpression Expression { get; set; }

        public string Alias { get; set; }

        public bool AliasDefined { get; set; }
    }

    public class ColumnExpression : AliasedExpression
    {
        public ColumnExpression(SwqlExpression expression, string alias, bool aliasDefined)
            : base(expression, alias, aliasDefined)
        {
        }

        /// <summary>The property the binder resolved this column to; null for a computed column.</summary>
        public PropertyRef Binding { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class SourceExpression : AliasedExpression
    {
        public SourceExpression(SwqlExpression expression, string alias, bool aliasDefined)
            : base(expression, alias, aliasDefined)
        {
        }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// Count comes from a digits-only integer token, so it is never negative. IsPercentage is set
    /// when PERCENT follows the count.
    /// </summary>
    public class TopExpression : SwqlNode
    {
        public TopExpression(int count, bool isPercentage)
        {
            Count        = count;
            IsPercentage = isPercentage;
        }

        public int Count { get; private set; }

        public bool IsPercentage { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// The parser builds one for every GROUP BY clause even without HAVING; then Expression is null
    /// and IsDefined is false.
    /// </summary>
    public class HavingExpression : SwqlNode
    {
        public HavingExpression(SwqlExpression expression)
        {
            Expression = expression;
        }

        public bool IsDefined
        {
            get { return Expression != null; }
        }

        public SwqlExpression Expression { get; set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    /// <summary>
    /// Direction is Ascending when neither ASC nor DESC is written.
    /// </summary>
    public class OrderByColumn : SwqlNode
    {
        public OrderByColumn(SwqlExpression expression, SortDirection sortDirection)
        {
            Expression    = expression;
            SortDirection = sortDirection;
        }

        public SwqlExpression Expression { get; set; }

        public SortDirection SortDirection { get; private set; }

        public override void Accept(DefaultSwqlExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
