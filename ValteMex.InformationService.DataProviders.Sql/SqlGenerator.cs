/*
 * Turns a parsed SWQL select-statement tree into SQL Server query text. A visitor walks the tree
 * and writes each clause to a shared TextWriter. The static GenerateSQL creates a StringWriter,
 * lets the statement accept a new generator, and returns the accumulated text. Each Visit override
 * writes its own keywords and then calls Accept on its children, so the output order is exactly
 * the call order. Function calls go to the data provider for translation first.
 * FunctionTranslations holds a name-keyed table of function rewrites, and SqlDataResultReader
 * adapts a SqlDataReader to the IQueryResultReader interface.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using ValteMex.Data;
using ValteMex.Data.Query;
using ValteMex.Data.SWQL;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Addons;

namespace ValteMex.InformationService.DataProviders
{
    public class SqlGenerator : DefaultSwqlExpressionVisitor
    {
        /// <summary>
        /// Sink that every Visit method appends to; nested clauses share it, so text comes out in
        /// visit order.
        /// </summary>
        protected TextWriter writer;
        /// <summary>
        /// Used to translate function calls, and passed on to the throwaway generators built by the
        /// private GenerateSQL.
        /// </summary>
        protected DataProvider   dataProvider;

        /// <summary>
        /// Protected, so outside callers go through the static GenerateSQL, which pairs the
        /// generator with a fresh StringWriter.
        /// </summary>
        protected SqlGenerator(DataProvider dataProvider, TextWriter writer)
        {
            this.writer       = writer;
            this.dataProvider = dataProvider;
        }

        /// <summary>
        /// Throws on a null statement; the provider is not checked here and is first used when a
        /// function call is visited.
        /// </summary>
        public static string GenerateSQL(SelectStatement statement, DataProvider dataProvider)
        {
            if (statement == null)
            {
                throw new ArgumentNullException("statement");
            }

            StringWriter    writer    = new StringWriter();
            SqlGenerator    generator = new SqlGenerator(dataProvider, writer);
            statement.Accept(generator);

            // The builder holds everything the visit wrote, in order.
            return writer.GetStringBuilder().ToString();
        }



        /// <summary>
        /// With a row window, the query becomes a common table expression that numbers rows with
        /// ROW_NUMBER and keeps a range. For example, FromRowNumber 11 and ToRowNumber 20 give
        /// "WHERE [RowNum] BETWEEN 11 AND 20". The ORDER BY list then appears only inside
        /// OVER(...), and the outer query sorts by [RowNum] instead.
        /// </summary>
        public override void Visit(SelectStatement statement)
        {
            WithRowWindowClause rowWindow = null;
            if (statement.OrderBy.IsDefined)
            {
                rowWindow = statement.OrderBy.RowWindow;
            }
            if (rowWindow != null)
            {
                    writer.Write("WITH [Results] AS (");
                    writer.WriteLine();
                    // With unions, the whole union becomes the derived table [Union] and the
                    // numbering is done over it, so the rows of every branch share one sequence.
                    bool union = statement.Unions.Count > 0;
                    if (union)
                    {
                        writer.WriteLine("SELECT *, ROW_NUMBER() OVER(");
                        // Outside the derived table, only the first select's column names are
                        // visible, so each sort expression is mapped to its alias. The clause gets
                        // a null row window so that it writes only the plain ORDER BY list.
                        new OrderByClause(statement.OrderBy.Columns.Select(o => new OrderByColumn(UnionColumn(statement, o.Expression), o.SortDirection)).ToList(), null).Accept(this);
                        writer.WriteLine(") AS RowNum FROM (");
                    }
                    // This must come after the line above, because UnionColumn may switch on a
                    // column's alias, and the select list written here then includes "AS alias".
                    statement.SelectClause.Accept(this);
                    // Without unions, the row number is appended as one more select column, hence
                    // the leading comma.
                    if (!union)
                    {
                        writer.WriteLine(", ROW_NUMBER() OVER(");
                        statement.OrderBy.Accept(this);
                        writer.Write(") AS RowNum");
                    }
                    writer.WriteLine();
                    statement.FromClause.Accept(this);
                    if (statement.WhereClause.IsDefined)
                    {
                        writer.WriteLine();
                        statement.WhereClause.Accept(this);
                    }

                    if (statement.GroupBy.IsDefined)
                    {
                        writer.WriteLine();
                        statement.GroupBy.Accept(this);
                    }
                    foreach (UnionClause unionClause in statement.Unions)
                    {
                        writer.WriteLine();
                        unionClause.Accept(this);
                    }
                    // Closes the derived table opened for the union.
                    writer.Write(union ? ") AS [Union]" : string.Empty);
                    // The final select orders by [RowNum], so the returned page keeps the
                    // requested sort order.
                    writer.Write(")\r\nSELECT * FROM [Results]\r\nWHERE [RowNum] BETWEEN {0} AND {1}\r\nORDER BY [RowNum]",
                        rowWindow.FromRowNumber, rowWindow.ToRowNumber);
            }
            else
            {
                GenerateSelectStatement(statement);
            }
        }

        // Outside the union, an ORDER BY expression is the first statement's column, named by its alias.
        private SwqlExpression UnionColumn(SelectStatement statement, SwqlExpression expression)
        {
            // Matches by comparing rendered SQL text. For example, ORDER BY [N].[Caption] matches
            // a select column that also renders as [N].[Caption].
            string text = GenerateSQL(expression);
            ColumnExpression column = statement.SelectClause.Columns.FirstOrDefault(c => GenerateSQL(c.Expression) == text);
            if (column == null)
            {
                // If no select column renders the same way, the original expression is used
                // unchanged outside the union.
                return expression;
            }
            // This changes the select clause itself, so its later rendering writes "AS alias". The
            // returned entity has no entity part and renders as just [alias].
            column.AliasDefined = true;
            return new EntityExpression(null, column.Alias);
        }

        /// <summary>
        /// Renders a node with a separate generator and writer, so the main output is left
        /// untouched; it only produces text to compare.
        /// </summary>
        private string GenerateSQL(SwqlNode node)
        {
            StringWriter text = new StringWriter();
            node.Accept(new SqlGenerator(dataProvider, text));
            return text.ToString();
        }

        /// <summary>
        /// Writes the clauses in a fixed order: SELECT, FROM, WHERE, GROUP BY (which carries
        /// HAVING), the unions, then ORDER BY. Each optional clause is preceded by a newline. ORDER
        /// BY comes after the unions, so it sorts the combined result.
        /// </summary>
        protected void GenerateSelectStatement(SelectStatement statement)
        {
            statement.SelectClause.Accept(this);
            writer.WriteLine();
            statement.FromClause.Accept(this);

            if (statement.WhereClause.IsDefined)
            {
                writer.WriteLine();
                statement.WhereClause.Accept(this);
            }

            if (statement.GroupBy.IsDefined)
            {
                writer.WriteLine();
                statement.GroupBy.Accept(this);
            }

            if (statement.Unions.Count > 0)
            {
                foreach (UnionClause union in statement.Unions)
                {
                    writer.WriteLine();
                    union.Accept(this);
                }
            }

            if (statement.OrderBy.IsDefined)
            {
                writer.WriteLine();
                statement.OrderBy.Accept(this);
            }
        }

        /// <summary>
        /// The first column gets a leading space and later ones get ", ". With DISTINCT and a top
        /// of 10, the output reads "SELECT DISTINCT TOP 10 [a], [b]".
        /// </summary>
        public override void Visit(SelectClause select)
        {
            writer.Write("SELECT");
            if (select.Distinct)
            {
                writer.Write(" DISTINCT");
            }

            if (select.TopDefined)
            {
                writer.Write(" ");
                select.Top.Accept(this);
            }

            bool afterFirst = false;
            foreach (ColumnExpression column in select.Columns)
            {
                if (afterFirst)
                {
                    writer.Write(", ");
                }
                else
                {
                    writer.Write(" ");
                }
                column.Accept(this);
                afterFirst = true;
            }
        }

        public override void Visit(TopExpression topExpression)
        {
            // The count is written as is; a count of 5 with IsPercentage set gives "TOP 5
            // PERCENT".
            writer.Write("TOP " + topExpression.Count + (topExpression.IsPercentage ? " PERCENT" : string.Empty));
        }

        public override void Visit(ColumnExpression column)
        {
            // A column whose expression is an expression list is put in parentheses on lines of
            // its own. The alias is written without brackets.
            bool wrapped = column.Expression.ExpressionKind == ExpressionKind.ExpressionList;
            if (wrapped)
            {
                writer.WriteLine(Environment.NewLine + "(");
            }

            column.Expression.Accept(this);

            if (wrapped)
            {
                writer.Write(Environment.NewLine + ")");
            }

            if (column.AliasDefined)
            {
                writer.Write(" AS " + column.Alias);
            }
        }

        public override void Visit(SourceExpression source)
        {
            // Same parenthesising and alias rule as for select columns, applied to FROM and JOIN
            // sources.
            bool wrapped = source.Expression.ExpressionKind == ExpressionKind.ExpressionList;
            if (wrapped)
            {
                writer.WriteLine(Environment.NewLine + "(");
            }

            source.Expression.Accept(this);

            if (wrapped)
            {
                writer.Write(Environment.NewLine + ")");
            }

            if (source.AliasDefined)
            {
                writer.Write(" AS " + source.Alias);
            }
        }

        /// <summary>
        /// For example, a distinct COUNT over [x] renders as "COUNT( DISTINCT [x])". The arguments
        /// are visited as one node, so a list comes out comma-separated.
        /// </summary>
        public override void Visit(AggregateExpression aggregateExpression)
        {
            writer.Write(aggregateExpression.FunctionName);
            writer.Write("(");
            if (aggregateExpression.IsDistinct)
            {
                writer.Write(" DISTINCT ");
            }

            aggregateExpression.Arguments.Accept(this);
            writer.Write(")");
        }

        public override void Visit(BinaryExpression binary)
        {
            // Every binary expression is fully parenthesised, so nesting keeps its grouping
            // whatever the SQL operator precedence is. For example, Eq on [X].[Y] and 5 gives
            // "([X].[Y] = 5)".
            writer.Write("(");

            if (binary.Left.ExpressionKind == ExpressionKind.ExpressionList)
            {
                WriteWithParen(binary.Left);
            }
            else
            {
                binary.Left.Accept(this);
            }

            writer.Write(" " + GetOperatorSymbol(binary.ExpressionKind) + " ");

            // The right side of IN and NOT IN always gets its own parentheses, so a list renders
            // as "([Id] IN (1, 2))".
            bool parenRight = (binary.ExpressionKind == ExpressionKind.In)    ||
                              (binary.ExpressionKind == ExpressionKind.NotIn) ||
                              (binary.Right.ExpressionKind == ExpressionKind.ExpressionList);

            if (parenRight)
            {
                WriteWithParen(binary.Right);
            }
            else
            {
                binary.Right.Accept(this);
            }

            writer.Write(")");
        }

        public override void Visit(ConstantExpression literal)
        {
            // String literals are quoted with each single quote doubled, so O'Neil becomes
            // 'O''Neil'. Other values, including identifier constants such as the DateDiff units,
            // are written verbatim.
            if (literal.Type == ValteMex.Data.SWQL.AST.ValueType.String)
            {
                writer.Write("'" + literal.Value.Replace("'", "''") + "'");
            }
            else
            {
                writer.Write(literal.Value);
            }
        }

        /// <summary>
        /// Names are bracketed: entity N with member Caption gives [N].[Caption]. Without an entity
        /// it gives just [Caption], which is the form UnionColumn relies on.
        /// </summary>
        public override void Visit(EntityExpression entityExpression)
        {
            if (entityExpression.EntityDefined)
            {
                writer.Write("[{0}].", entityExpression.Entity);
            }

            writer.Write("[" + entityExpression.Member + "]");
        }

        /// <summary>
        /// Writes only the comma-separated items; callers such as WriteWithParen add any
        /// parentheses.
        /// </summary>
        public override void Visit(ExpressionListExpression expressionList)
        {
            bool afterFirst = false;
            foreach (SwqlExpression expression in expressionList.Expressions)
            {
                if (afterFirst)
                {
                    writer.Write(", ");
                }

                expression.Accept(this);
                afterFirst = true;
            }
        }

        public override void Visit(FromClause from)
        {
            // With no sources nothing is written, and the joins are skipped too.
            if (from.Sources.Count == 0)
            {
                return;
            }

            writer.Write("FROM ");
            bool afterFirst = false;
            foreach (SourceExpression source in from.Sources)
            {
                if (afterFirst)
                {
                    writer.Write(", ");
                }

                source.Accept(this);
                afterFirst = true;
            }

            // Each join starts on its own line after the comma-separated sources.
            foreach (JoinClause join in from.Joins)
            {
                writer.WriteLine();
                join.Accept(this);
            }
        }

        public override void Visit(FunctionCallExpression function)
        {
            // The result is compared by reference: any object other than the call itself is
            // rendered in its place.
            SwqlExpression translation = dataProvider.TranslateFunction(function);

            // The addon returned a non-function expression - use it.
            if (!object.ReferenceEquals(translation, function))
            {
                translation.Accept(this);
                return;
            }

            // Arguments are separated by a bare comma, for example "DateDiff(second,[a],[b])".
            writer.Write(function.FunctionName);
            writer.Write("(");
            bool afterFirst = false;
            foreach (SwqlExpression argument in function.Parameters)
            {
                if (afterFirst)
                {
                    writer.Write(",");
                }
                argument.Accept(this);
                afterFirst = true;
            }

            writer.Write(")");
        }

        public override void Visit(GroupByClause groupByClause)
        {
            // An empty grouping list writes nothing, and HAVING is skipped with it.
            if (groupByClause.Expressions.Count == 0)
            {
                return;
            }

            // Each expression is preceded by a space, and later ones also by a comma, giving
            // "GROUP BY [a], [b]".
            writer.Write("GROUP BY");
            bool afterFirst = false;
            foreach (SwqlExpression expression in groupByClause.Expressions)
            {
                if (afterFirst)
                {
                    writer.Write(",");
                }
                writer.Write(" ");
                expression.Accept(this);
                afterFirst = true;
            }

            // HavingExpression can actually be undefined, so we try to display the
            // expression only if it's defined.
            //
            if (groupByClause.Having != null && groupByClause.Having.IsDefined)
            {
                writer.WriteLine();
                groupByClause.Having.Accept(this);
            }
        }

        public override void Visit(HavingExpression havingExpression)
        {
            // A HAVING node with no expression writes nothing at all.
            if (havingExpression.Expression != null)
            {
                writer.Write("HAVING ");
                havingExpression.Expression.Accept(this);
            }
        }

        public override void Visit(JoinClause joinClause)
        {
            // The source is visited as a SourceExpression, so its alias follows the table, as in
            // "LEFT JOIN [T] AS t ON (...)".
            writer.Write(GetJoinString(joinClause.Type));
            writer.Write(" ");
            joinClause.Source.Accept(this);
            writer.Write(" ON ");
            joinClause.OnFragment.Accept(this);
        }

        /// <summary>
        /// Writes only the sort list; any row window on the clause is handled by
        /// Visit(SelectStatement), which also calls this method inside OVER(...).
        /// </summary>
        public override void Visit(OrderByClause orderBy)
        {
            if (!orderBy.IsDefined)
            {
                return;
            }

            writer.Write("ORDER BY ");
            bool afterFirst = false;
            foreach (OrderByColumn expression in orderBy.Columns)
            {
                if (afterFirst)
                {
                    writer.Write(", ");
                }
                expression.Accept(this);
                afterFirst = true;
            }
        }

        public override void Visit(OrderByColumn sortColumn)
        {
            sortColumn.Expression.Accept(this);
            writer.Write(" ");
            // Only ascending and descending are mapped; any other direction throws.
            switch (sortColumn.SortDirection)
            {
                case SortDirection.Ascending:
                    writer.Write("ASC");
                    break;

                case SortDirection.Descending:
                    writer.Write("DESC");
                    break;

                default:
                    throw new ArgumentOutOfRangeException("sort");
            }
        }

        public override void Visit(UnaryExpression unary)
        {
            // The null tests are postfix and are wrapped in parentheses, for example "([x] IS
            // NULL)".
            if (unary.Operator == UnaryOperator.IsNull ||
                unary.Operator == UnaryOperator.IsNotNull)
            {
                writer.Write("(");
                unary.Expression.Accept(this);

                if (unary.Operator == UnaryOperator.IsNull)
                {
                    writer.Write(" IS NULL");
                }
                else
                {
                    writer.Write(" IS NOT NULL");
                }
                writer.Write(")");
                return;
            }

            // Prefix operators are written directly before the operand with no parentheses, so
            // Negative over [x] gives "-[x]". Any other operator throws.
            switch (unary.Operator)
            {
                case UnaryOperator.UnaryPlus:
                    writer.Write("+");
                    break;

                case UnaryOperator.Negative:
                    writer.Write("-");
                    break;

                case UnaryOperator.BitwiseNot:
                    writer.Write("~");
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
            unary.Expression.Accept(this);
        }

        public override void Visit(UnionClause unionClause)
        {
            writer.Write("UNION");
            // A union that is not distinct becomes UNION ALL.
            if (!unionClause.IsDistinct)
            {
                writer.Write(" ALL");
            }
            // The inner select goes inside parentheses on lines of its own.
            writer.Write(Environment.NewLine + "(" + Environment.NewLine);

            unionClause.Select.Accept(this);

            writer.Write(Environment.NewLine + ")");
        }

        public override void Visit(WhereClause where)
        {
            // An undefined WHERE clause writes nothing, and callers also check IsDefined before
            // the newline.
            if (!where.IsDefined)
            {
                return;
            }

            writer.Write("WHERE");
            writer.Write(" ");
            where.Expression.Accept(this);
        }

        public override void Visit(XmlReturnClause xmlReturn)
        {
            // Writes the format value verbatim, followed by a trailing space.
            writer.Write("RETURN XML {0} ", xmlReturn.Format);
        }

        private void WriteWithParen(SwqlExpression exp)
        {
            writer.Write("(");
            exp.Accept(this);
            writer.Write(")");
        }

        /// <summary>
        /// Maps binary expression kinds to SQL operators; any kind without a mapping throws. The
        /// unary null tests are handled in Visit(UnaryExpression) instead.
        /// </summary>
        private string GetOperatorSymbol(ExpressionKind @operator)
        {
            switch (@operator)
            {
                case ExpressionKind.And:
                    return "AND";

                case ExpressionKind.Or:
                    return "OR";

                case ExpressionKind.Plus:
                    return "+";

                case ExpressionKind.Minus:
                    return "-";

                case ExpressionKind.Mult:
                    return "*";

                case ExpressionKind.Div:
                    return "/";

                case ExpressionKind.Gt:
                    return ">";

                case ExpressionKind.Ge:
                    return ">=";

                case ExpressionKind.Lt:
                    return "<";

                case ExpressionKind.Le:
                    return "<=";

                case ExpressionKind.Eq:
                    return "=";

                case ExpressionKind.Ne:
                    return "<>";

                case ExpressionKind.Like:
                    return "LIKE";

                case ExpressionKind.NotLike:
                    return "NOT LIKE";

                case ExpressionKind.In:
                    return "IN";

                case ExpressionKind.NotIn:
                    return "NOT IN";
                case ExpressionKind.Is:
                    return "IS";
                case ExpressionKind.IsNot:
                    return "IS NOT";

                default:
                    throw new ArgumentOutOfRangeException("operator");
            }
        }

        /// <summary>
        /// Any join type other than these four throws.
        /// </summary>
        private string GetJoinString(JoinType joinType)
        {
            switch (joinType)
            {
                case JoinType.Inner:
                    return "INNER JOIN";

                case JoinType.Left:
                    return "LEFT JOIN";

                case JoinType.Right:
                    return "RIGHT JOIN";

                case JoinType.Full:
                    return "FULL JOIN";

                default:
                    throw new ArgumentOutOfRangeException("joinType");
            }
        }
    }

	/// <summary>
	/// Maps SWQL function names to converters that rewrite a call into SQL Server form. Lookups
	/// ignore case, so "dayDiff" finds the DayDiff entry.
	/// </summary>
	internal static class FunctionTranslations
    {
        /// <summary>
        /// Fills the table once per application domain. Dictionary.Add throws on a duplicate key,
        /// so each name can be registered only once.
        /// </summary>
        static FunctionTranslations()
        {
            translations = new Dictionary<string, Converter<FunctionCallExpression, SwqlExpression>>(StringComparer.OrdinalIgnoreCase);

            translations.Add("SecondDiff", SecondDiff);
            translations.Add("MinuteDiff", MinuteDiff);
            translations.Add("HourDiff",   HourDiff);
            translations.Add("DayDiff",    DayDiff);
            translations.Add("WeekDiff",   WeekDiff);
            translations.Add("MonthDiff",  MonthDiff);
            translations.Add("YearDiff",   YearDiff);

            translations.Add("DateTime", DateTimeTranslater);
            translations.Add("ToString", ToStringTranslator);
        }

        private static readonly Dictionary<string, Converter<FunctionCallExpression, SwqlExpression>> translations;


        /// <summary>
        /// Returns true whenever the name is in the table, even if the converter hands back the
        /// call unchanged, as DateTimeTranslater does for non-constant input. When it returns
        /// false, translated is null. Syntax exceptions from the converters propagate to the
        /// caller.
        /// </summary>
        public static bool Translate(FunctionCallExpression function, out SwqlExpression translated)
        {
            if (function == null)
            {
                throw new ArgumentNullException("function");
            }

            translated = null;

            Converter<FunctionCallExpression, SwqlExpression> translation;
            if (translations.TryGetValue(function.FunctionName, out translation))
            {
                translated = translation(function);
                return true;
            }

            return false;
        }

        private static SwqlExpression DateTimeTranslater(FunctionCallExpression function)
        {
            // Only a single constant argument is folded into a literal; any other shape is
            // returned unchanged and written as an ordinary call.
            if (function.Parameters.Count == 1 && function.Parameters[0].ExpressionKind == ExpressionKind.Constant)
            {
                ConstantExpression constant = function.Parameters[0] as ConstantExpression;

                DateTime value;
                // Parsing uses the invariant culture, and a text that cannot be parsed is reported
                // as a syntax error.
                if (!DateTime.TryParse(constant.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value))
                {
                    throw new SWQLSyntaxException("Invalid date passed to DateTime.");
                }

                // The result is a string constant, so it is later written in quotes. The format
                // has no fractional part, so sub-second precision is dropped.
                return new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.String, value.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture));
            }

            return function;
        }

        /// <summary>
        /// All the unit-difference functions need exactly two arguments; any other count throws
        /// before the rewrite is built.
        /// </summary>
        private static void CheckDateTimeParameters(FunctionCallExpression expression)
        {
            if (expression.Parameters.Count != 2)
            {
                throw new SWQLSyntaxException(expression.FunctionName + " requires two arguments.");
            }
        }

        /// <summary>
        /// Rewrites SecondDiff(a, b) as DateDiff(second, a, b). The unit is an identifier constant,
        /// so it is written without quotes. SQL Server's DATEDIFF counts unit boundaries crossed
        /// between the two values, not whole elapsed units.
        /// </summary>
        private static SwqlExpression SecondDiff(FunctionCallExpression functionCall)
        {
            CheckDateTimeParameters(functionCall);
            return new FunctionCallExpression("DateDiff",
                new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.Identifier, "second"),
                functionCall.Parameters[0],
                functionCall.Parameters[1]);
        }

        /// <summary>
        /// Same rewrite with the minute unit, so MinuteDiff(a, b) gives DateDiff(minute,a,b).
        /// </summary>
        private static SwqlExpression MinuteDiff(FunctionCallExpression functionCall)
        {
            CheckDateTimeParameters(functionCall);
            return new FunctionCallExpression("DateDiff",
                new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.Identifier, "minute"),
                functionCall.Parameters[0],
                functionCall.Parameters[1]);
        }

        /// <summary>
        /// Same rewrite with the hour unit.
        /// </summary>
        private static SwqlExpression HourDiff(FunctionCallExpression functionCall)
        {
            CheckDateTimeParameters(functionCall);
            return new FunctionCallExpression("DateDiff",
                new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.Identifier, "hour"),
                functionCall.Parameters[0],
                functionCall.Parameters[1]);
        }

        /// <summary>
        /// Same rewrite with the day unit.
        /// </summary>
        private static SwqlExpression DayDiff(FunctionCallExpression functionCall)
        {
            CheckDateTimeParameters(functionCall);
            return new FunctionCallExpression("DateDiff",
                new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.Identifier, "day"),
                functionCall.Parameters[0],
                functionCall.Parameters[1]);
        }

        /// <summary>
        /// Same rewrite with the week unit.
        /// </summary>
        private static SwqlExpression WeekDiff(FunctionCallExpression functionCall)
        {
            CheckDateTimeParameters(functionCall);
            return new FunctionCallExpression("DateDiff",
                new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.Identifier, "week"),
                functionCall.Parameters[0],
                functionCall.Parameters[1]);
        }

        /// <summary>
        /// Same rewrite with the month unit.
        /// </summary>
        private static SwqlExpression MonthDiff(FunctionCallExpression functionCall)
        {
            CheckDateTimeParameters(functionCall);
            return new FunctionCallExpression("DateDiff",
                new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.Identifier, "month"),
                functionCall.Parameters[0],
                functionCall.Parameters[1]);
        }

        /// <summary>
        /// Same rewrite with the year unit.
        /// </summary>
        private static SwqlExpression YearDiff(FunctionCallExpression functionCall)
        {
            CheckDateTimeParameters(functionCall);
            return new FunctionCallExpression("DateDiff",
                new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.Identifier, "year"),
                functionCall.Parameters[0],
                functionCall.Parameters[1]);
        }

        /// <summary>
        /// Rewrites ToString(x) as CONVERT(nvarchar(max), x). The type name is an identifier
        /// constant, so it is written verbatim; any argument count other than one throws.
        /// </summary>
        private static SwqlExpression ToStringTranslator(FunctionCallExpression functionCall)
        {
            if (functionCall.Parameters.Count != 1)
            {
                throw new SWQLSyntaxException(functionCall.FunctionName + " requires one argument.");
            }

            return new FunctionCallExpression("CONVERT",
                new ConstantExpression(ValteMex.Data.SWQL.AST.ValueType.Identifier, "nvarchar(max)"),
                functionCall.Parameters[0]);
        }
    }

    /// <summary>
    /// Forwards every member to the wrapped SqlDataReader and disposes that reader when it is
    /// itself disposed.
    /// </summary>
    public class SqlDataResultReader : IQueryResultReader, IDisposable
    {
        private readonly SqlDataReader _reader;

        public SqlDataResultReader(SqlDataReader reader)
        {
            _reader = reader;
        }

        /// <summary>
        /// Dispose(false) leaves the reader alone, so the reader is released only through an
        /// explicit Dispose call.
        /// </summary>
        ~SqlDataResultReader()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }

        /// <summary>
        /// Nothing is needed here, because a SqlDataReader starts before the first row and the
        /// first MoveNext moves onto it.
        /// </summary>
        public void BeginEnumeration()
        {
        }

        public bool MoveNext()
        {
            // Read returns false once the rows are used up, which ends the enumeration.
            return _reader.Read();
        }

        public int FieldCount
        {
            get { return _reader.FieldCount; }
        }

        public Type GetFieldType(int index)
        {
            return _reader.GetFieldType(index);
        }

        public string GetName(int index)
        {
            return _reader.GetName(index);
        }

        /// <summary>
        /// Returns the same count as FieldCount.
        /// </summary>
        public int Fields
        {
            get { return _reader.FieldCount; }
        }

        /// <summary>
        /// Database nulls come back from SqlDataReader as DBNull.Value, not as null.
        /// </summary>
        public object this[int index]
        {
            get { return _reader[index]; }
        }

        public object this[string name]
        {
            get { return _reader[name]; }
        }

        public object GetValue(int index)
        {
            return _reader.GetValue(index);
        }

        public DateTime GetDateTime(int index)
        {
            return _reader.GetDateTime(index);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The reader is touched only when disposing is true, that is, on an explicit Dispose call.
        /// </summary>
        private void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _reader.Dispose();
                }
        }

        /// <summary>
        /// Any access to Query throws NotSupportedException.
        /// </summary>
        public ValteMex.Data.SWQL.AST.QueryExpr Query
        {
            get { throw new NotSupportedException(); }
        }
    }
}
