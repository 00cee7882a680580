/*
 * Builds the filter trees that providers receive. Each node is an Expression whose operands and
 * operator are set once in its constructor. Each node's Accept calls the visitor's Visit overload
 * for its own type, so one QueryExpressionVisitor<TResult> can turn a whole tree into what a
 * provider needs, such as SQL text. The leaves are ColumnExpression, which names a property of the
 * filtered entity, and ScalarExpression<T>, a typed literal that can write itself as SQL.
 * Constructors store operands exactly as given.
 */
using System;
using System.Globalization;
using ValteMex.Data.Utility;
using PropertyRef = ValteMex.Data.SWQL.AST.PropertyRef;

namespace ValteMex.Data.Query.Expressions
{
    // Operator order matters: SQL generators index symbol tables with these values.
    public enum ArithmeticOperator { Add, Subtract, Multiply, Divide, Modulo }

    /// <summary>
    /// Enum values are numbered by position, so adding a member at the end keeps the indexes in
    /// existing symbol tables valid. NotLessThan and NotGreaterThan are members of their own,
    /// separate from GreaterThanOrEqual and LessThanOrEqual, so a table needs entries for all
    /// eight.
    /// </summary>
    public enum ComparisonOperator { LessThan, NotLessThan, LessThanOrEqual, Equal, NotEqual, GreaterThanOrEqual, GreaterThan, NotGreaterThan }

    public enum LogicalConnector { And, Or }

    public enum TextOperator { LikeF, NotLikeF }

    /// <summary>
    /// IsNull and NotNull take one operand, like Negate and Not. The two-argument ISNULL call is a
    /// separate node, IsNullFunctionExpression.
    /// </summary>
    public enum UnaryOperator { Negate, Not, IsNull, NotNull }

    /// <summary>A filter over one entity's columns, handed to providers that filter at the source.</summary>
    public abstract class Expression
    {
        /// <summary>
        /// Double dispatch. Each subclass overrides this with visitor.Visit(this), and C# overload
        /// resolution on the static type of this picks the matching Visit. A new node type
        /// therefore needs both a subclass and a new abstract Visit in the visitor.
        /// </summary>
        public abstract TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor);
    }

    public abstract class QueryExpressionVisitor<TResult>
    {
        public abstract TResult Visit(ArithmeticExpression expr);

        public abstract TResult Visit(ColumnExpression expr);

        public abstract TResult Visit(ComparisonExpression expr);

        public abstract TResult Visit(IsNullFunctionExpression expr);

        public abstract TResult Visit(LogicalExpression expr);

        public abstract TResult Visit(TextExpression expr);

        public abstract TResult Visit(UnaryExpression expr);

        /// <summary>
        /// Generic, so one overload covers literals of every T. The visitor reads Value, Type or
        /// ToString from the ScalarExpression&lt;T&gt; it is given.
        /// </summary>
        public abstract TResult Visit<T>(ScalarExpression<T> expr);
    }

    public class ArithmeticExpression : Expression
    {
        public ArithmeticExpression(Expression left, ArithmeticOperator op, Expression right)
        {
            LeftOperand = left;
            Operator = op;
            RightOperand = right;
        }

        public Expression LeftOperand { get; private set; }

        public Expression RightOperand { get; private set; }

        public ArithmeticOperator Operator { get; private set; }

        public override TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor)
        {
            return visitor.Visit(this);
        }
    }

    public class ComparisonExpression : Expression
    {
        public ComparisonExpression(Expression left, ComparisonOperator op, Expression right)
        {
            LeftOperand = left;
            Operator = op;
            RightOperand = right;
        }

        public Expression LeftOperand { get; private set; }

        public Expression RightOperand { get; private set; }

        public ComparisonOperator Operator { get; private set; }

        public override TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor)
        {
            return visitor.Visit(this);
        }
    }

    public class LogicalExpression : Expression
    {
        public LogicalExpression(Expression left, LogicalConnector connector, Expression right)
        {
            LeftOperand = left;
            Connector = connector;
            RightOperand = right;
        }

        public Expression LeftOperand { get; private set; }

        public Expression RightOperand { get; private set; }

        public LogicalConnector Connector { get; private set; }

        public override TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor)
        {
            return visitor.Visit(this);
        }
    }

    public class TextExpression : Expression
    {
        public TextExpression(Expression left, TextOperator op, Expression right)
        {
            LeftOperand = left;
            Operator = op;
            RightOperand = right;
        }

        public Expression LeftOperand { get; private set; }

        public Expression RightOperand { get; private set; }

        public TextOperator Operator { get; private set; }

        public override TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor)
        {
            return visitor.Visit(this);
        }
    }

    public class UnaryExpression : Expression
    {
        public UnaryExpression(UnaryOperator op, Expression operand)
        {
            Operator = op;
            Operand = operand;
        }

        public Expression Operand { get; private set; }

        public UnaryOperator Operator { get; private set; }

        public override TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor)
        {
            return visitor.Visit(this);
        }
    }

    public class IsNullFunctionExpression : Expression
    {
        /// <summary>
        /// Stores the two arguments of an ISNULL call in argument order.
        /// </summary>
        public IsNullFunctionExpression(Expression input, Expression replacement)
        {
            Input = input;
            Replacement = replacement;
        }

        public Expression Input { get; private set; }

        public Expression Replacement { get; private set; }

        public override TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor)
        {
            return visitor.Visit(this);
        }
    }

    /// <summary>A column of the filtered entity.</summary>
    public class ColumnExpression : Expression
    {
        /// <summary>
        /// PropertyRef here is the SWQL AST type, aliased in the using directives at the top of the
        /// file.
        /// </summary>
        public ColumnExpression(PropertyRef propertyRef)
        {
            PropertyRef = propertyRef;
        }

        public PropertyRef PropertyRef { get; private set; }

        public override TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor)
        {
            return visitor.Visit(this);
        }
    }

    /// <summary>A literal; ToString gives its SQL text ('quoted' strings, invariant numbers, 1/0 booleans).</summary>
    public class ScalarExpression<T> : Expression
    {
        public ScalarExpression(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }

        public TypeInformation Type
        {
            // Worked out on each read from typeof(T), the static type argument, not from the
            // runtime type of Value. A ScalarExpression<object> that holds an int therefore maps
            // from object.
            get { return TypeInformationHelper.FromType(typeof(T)); }
        }

        public override string ToString()
        {
            object v = Value;
            // A char is quoted like a string, and each quote inside is doubled, so O'Brien becomes
            // 'O''Brien'.
            if (v is string || v is char)
                return "'" + v.ToString().Replace("'", "''") + "'";
            // Booleans are written as 1 or 0, never as True or False.
            if (v is bool)
                return (bool)v ? "1" : "0";
            // A DateTime is written in quotes as year first, then a literal T, then the time with
            // three millisecond digits, whatever the current culture. Its Kind and UTC offset are
            // not written.
            if (v is DateTime)
                return "'" + ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            // Numbers and all other types use the invariant culture, so 1.5 is never written as
            // 1,5.
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public override TResult Accept<TResult>(QueryExpressionVisitor<TResult> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
