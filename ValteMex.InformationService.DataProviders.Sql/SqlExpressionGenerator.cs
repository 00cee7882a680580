/*
 * Turns a query expression tree into SQL Server filter text by visiting each node and writing its
 * SQL form to one shared TextWriter. GenerateSQL wraps a StringWriter in a generator, starts the
 * visit at the root and returns the buffered text. Each Visit method writes its own punctuation,
 * recurses into its operands left to right and returns the node unchanged. Binary nodes are
 * wrapped in parentheses, so the output keeps the tree's grouping.
 */
using System;
using System.IO;
using ValteMex.Data.Query.Expressions;
using ValteMex.Data.Utility;

namespace ValteMex.InformationService.DataProviders
{
  /// <summary>
  /// Class used to convert an expression tree into SQL.
  /// </summary>
  public class SqlExpressionGenerator : QueryExpressionVisitor<Expression>
  {
    protected TextWriter writer;
    protected char leftIdentifierQuote = '[';
    protected char rightIdentifierQuote = ']';

    /// <summary>
    /// Indexed by the arithmetic operator cast to int, so each position must match that operator's
    /// enum value.
    /// </summary>
    protected static char[] arithmeticSymbols = new char[] {'+', '-', '*', '/', '%'};
    /// <summary>
    /// Indexed by the comparison operator's integer value, with the trailing comments naming each
    /// position, so inserting or reordering an entry shifts every later mapping.
    /// </summary>
    protected static string[] comparisonSymbols = new string[] {
      "<", "!<", "<=", "=", "!=",            // LessThan, NotLessThan, LessThanOrEqual, Equal, NotEqual
      ">=", ">", "!>",                       // GreaterThanOrEqual, GreaterThan, NotGreaterThan
    };

    protected SqlExpressionGenerator(TextWriter writer)
    {
      this.writer = writer;
    }

    /// <summary>
    /// Converts the specified query expression into SQL.
    /// </summary>
    public static string GenerateSQL(Expression expression)
    {
      if (expression == null)
        throw new ArgumentNullException("expression");

      StringWriter textWriter = new StringWriter();
      SqlExpressionGenerator generator = new SqlExpressionGenerator(textWriter);
      expression.Accept(generator);

      return textWriter.GetStringBuilder().ToString();
    }


    public override Expression Visit(ArithmeticExpression expr)
    {
      writer.Write('(');
      expr.LeftOperand.Accept(this);

      // Parentheses keep nested arithmetic in the tree's order, so a-(b-c) stays a-(b-c).
      writer.Write(arithmeticSymbols[(int)expr.Operator]);

      expr.RightOperand.Accept(this);
      writer.Write(')');

      return expr;
    }

    public override Expression Visit(ColumnExpression expr)
    {
      // Both parts are bracket-quoted, so alias t and property Name give [t].[Name].
      writer.Write("{0}.{1}", 
          QuoteIdentifier(expr.PropertyRef.Parent.Alias), QuoteIdentifier(expr.PropertyRef.Property.Name));

      return expr;
    }

    private string QuoteIdentifier(string name)
    {
      string closing = rightIdentifierQuote.ToString();
      // Doubling each closing bracket stops a name from ending the quoted identifier early; a]b
      // becomes [a]]b], and null becomes [].
      string escaped = (name ?? string.Empty).Replace(closing, closing + closing);
      return leftIdentifierQuote + escaped + closing;
    }

    public override Expression Visit(ComparisonExpression expr)
    {
      writer.Write('(');
      expr.LeftOperand.Accept(this);

      writer.Write(comparisonSymbols[(int)expr.Operator]);

      expr.RightOperand.Accept(this);
      writer.Write(')');

      return expr;
    }

    public override Expression Visit(IsNullFunctionExpression expr)
    {
      writer.Write("ISNULL(");
      expr.Input.Accept(this);
      writer.Write(",");
      expr.Replacement.Accept(this);
      writer.Write(")");

      return expr;
    }

    public override Expression Visit(LogicalExpression expr)
    {
      writer.Write("(");
      expr.LeftOperand.Accept(this);

      switch (expr.Connector)
      {
        case LogicalConnector.And: writer.Write(" AND "); break;
        case LogicalConnector.Or: writer.Write(" OR "); break;
        // Any other connector throws, and the exception leaves GenerateSQL without returning
        // partial text.
        default: throw new NotSupportedException();
      }

      expr.RightOperand.Accept(this);
      writer.Write(")");

      return expr;
    }

    public override Expression Visit<T>(ScalarExpression<T> expr)
    {
      // The N prefix makes SQL Server read a string literal as Unicode; the literal text itself
      // comes from ToString.
      if (expr.Type == TypeInformation.String)
        writer.Write('N');

      writer.Write(expr.ToString());

      return expr;
    }

    public override Expression Visit(TextExpression expr)
    {
      writer.Write('(');
      expr.LeftOperand.Accept(this);

      switch (expr.Operator)
      {
        case TextOperator.LikeF: writer.Write(" LIKE "); break;
        case TextOperator.NotLikeF: writer.Write(" NOT LIKE "); break;
        default: throw new NotSupportedException();
      }

      expr.RightOperand.Accept(this);
      writer.Write(')');

      return expr;
    }

    public override Expression Visit(UnaryExpression expr)
    {
      string left, right;
      switch (expr.Operator)
      {
        case UnaryOperator.Negate: left = "(-"; right = ")"; break;                        // Negation
        case UnaryOperator.Not: left = "(NOT "; right = ")"; break;                        // !X
        // The null tests are postfix, so the operand goes between "(" and the suffix; column x on
        // alias t gives ([t].[x] IS NULL).
        case UnaryOperator.IsNull: left = "("; right = " IS NULL)"; break;                 // IS_NULL(X),
        case UnaryOperator.NotNull: left = "("; right = " IS NOT NULL)"; break;            // NOT_NULL(X)
        default: throw new NotSupportedException();
      }

      writer.Write(left);
      expr.Operand.Accept(this);

      writer.Write(right);

      return expr;
    }
  }
}
