/*
 * Enumerations that label SWQL tree nodes: expression and constant kinds, join and sort options,
 * unary operators, and how a bound property is stored.
 */
namespace ValteMex.Data.SWQL.AST
{
    public enum ExpressionKind
    {
        ExpressionList,
        Constant,
        And,
        Or,
        Plus,
        Minus,
        Mult,
        Div,
        Gt,
        Ge,
        Lt,
        Le,
        Eq,
        Ne,
        Like,
        NotLike,
        In,
        NotIn,
        Is,
        IsNot,
        Entity,
        FunctionCall,
        Aggregate,
        Unary
    }

    /// <summary>
    /// Constants keep their source text. Identifier marks the '*' of SELECT * and COUNT(*), and
    /// Boolean values are "1" or "0".
    /// </summary>
    public enum ValueType
    {
        String,
        Identifier,
        Integer,
        Decimal,
        Boolean,
        Null
    }

    public enum JoinType
    {
        Inner,
        Left,
        Right,
        Full
    }

    public enum SortDirection
    {
        Ascending,
        Descending
    }

    public enum UnaryOperator
    {
        IsNull,
        IsNotNull,
        UnaryPlus,
        Negative,
        BitwiseNot
    }

    public enum PropertyRefKind
    {
        Column,
        XmlStore
    }
}
