/*
 * Turns SWQL text into a QueryExpr. The lexer produces the whole token list up front, and a
 * recursive-descent parser walks it with one index, using Accept/Expect helpers that advance only
 * on a match. Parse reads one select statement with its unions, then an optional RETURN XML and an
 * optional ';'. Expressions pass through a precedence chain from OR down to primaries. Conditions
 * are normalised along the way, so the returned tree has no NOT node and no bare value in a
 * condition position. Every error carries the line and column of the offending token.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ValteMex.Data.SWQL.AST;

namespace ValteMex.Data.SWQL
{
    /// <summary>
    /// Recursive-descent parser from SWQL text to a QueryExpr. NOT is pushed into the predicates
    /// below it, and a bare value used as a predicate becomes "value = 1".
    /// </summary>
    public sealed class SwqlParser
    {
        /// <summary>
        /// These words can't be plain names or aliases, compared case-insensitively. A [quoted]
        /// name bypasses the check, and an identifier directly followed by '(' is read as a call
        /// before the check runs.
        /// </summary>
        private static readonly HashSet<string> reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "GROUP", "BY", "HAVING", "ORDER", "ASC", "DESC", "UNION", "ALL", "AS", "ON",
            "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "AND", "OR", "NOT", "LIKE", "IN", "IS", "NULL",
            "TRUE", "FALSE", "DISTINCT", "TOP", "PERCENT", "WITH", "RETURN"
        };

        /// <summary>
        /// Calls to these names are parsed as aggregates, with DISTINCT/ALL and a single argument.
        /// </summary>
        private static readonly HashSet<string> aggregates = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "COUNT", "SUM", "AVG", "MIN", "MAX"
        };

        /// <summary>
        /// The token list always ends with an End token, and index never moves past it because no
        /// Accept or Expect matches an End token; Current is therefore always a valid entry.
        /// </summary>
        private readonly List<Token> tokens;
        private int index;

        private SwqlParser(string query)
        {
            tokens = SwqlLexer.Tokenize(query);
        }

        /// <summary>
        /// Parses exactly one statement with its unions, ORDER BY and WITH ROWS, then an optional
        /// RETURN XML clause and an optional ';'. Any token left before End raises an error, so
        /// trailing text is never ignored. The result always holds a single SelectStatement.
        /// </summary>
        public static QueryExpr Parse(string query)
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }

            SwqlParser parser = new SwqlParser(query);
            SelectStatement statement = parser.ParseSelect();
            XmlReturnClause xmlReturn = null;
            if (parser.Accept("RETURN"))
            {
                parser.Expect("XML");
                // The format after RETURN XML must be a name token and is upper-cased. XML itself
                // is not reserved, so here it is matched as a keyword.
                xmlReturn = new XmlReturnClause(parser.ExpectName("an XML format").ToUpperInvariant());
            }
            parser.AcceptSymbol(";");
            if (parser.Current.Kind != TokenKind.End)
            {
                throw Error(parser.Current, "unexpected " + parser.Current + " after the end of the query");
            }
            return new QueryExpr(new List<SelectStatement> { statement }, xmlReturn);
        }

        /// <summary>
        /// Builds the exception rather than throwing it, so callers write throw Error(...). The
        /// lexer uses it as well. Line and column are 1-based.
        /// </summary>
        internal static SWQLSyntaxException Error(Token token, string message)
        {
            return new SWQLSyntaxException(string.Format(CultureInfo.InvariantCulture,
                "SWQL syntax error at line {0}, column {1}: {2}.", token.Line, token.Column, message));
        }

        private Token Current
        {
            get { return tokens[index]; }
        }

        private Token Next
        {
            // Lookahead is clamped to the last token, which is End, so peeking at the end of input
            // never goes out of range.
            get { return tokens[Math.Min(index + 1, tokens.Count - 1)]; }
        }

        private static bool IsKeyword(Token token, string keyword)
        {
            return token.Kind == TokenKind.Identifier && string.Equals(token.Text, keyword, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsSymbol(Token token, string symbol)
        {
            return token.Kind == TokenKind.Symbol && token.Text == symbol;
        }

        private bool Accept(string keyword)
        {
            if (IsKeyword(Current, keyword))
            {
                index++;
                return true;
            }
            return false;
        }

        private bool AcceptSymbol(string symbol)
        {
            if (IsSymbol(Current, symbol))
            {
                index++;
                return true;
            }
            return false;
        }

        private SWQLSyntaxException Expected(string what)
        {
            return Error(Current, "expected " + what + " but found " + Current);
        }

        private void Expect(string keyword)
        {
            if (!Accept(keyword))
            {
                throw Expected(keyword);
            }
        }

        private void ExpectSymbol(string symbol)
        {
            if (!AcceptSymbol(symbol))
            {
                throw Expected("'" + symbol + "'");
            }
        }

        /// <summary>
        /// A [quoted] name passes even when it is a keyword, such as [From]; a bare reserved word
        /// is rejected.
        /// </summary>
        private string ExpectName(string what)
        {
            Token token = Current;
            if (token.Kind == TokenKind.QuotedIdentifier || (token.Kind == TokenKind.Identifier && !reserved.Contains(token.Text)))
            {
                index++;
                return token.Text;
            }
            throw Expected(what);
        }

        private int ExpectInteger()
        {
            int value;
            // NumberStyles.None allows digits only. A literal too large for int fails TryParse and
            // reports "expected an integer" like any other non-integer token. '-' is always a
            // separate token, so values here are non-negative.
            if (Current.Kind != TokenKind.Integer || !int.TryParse(Current.Text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                throw Expected("an integer");
            }
            index++;
            return value;
        }

        /// <summary>
        /// AS is optional, and the alias may be a [name], a 'string' or a non-reserved identifier.
        /// Without AS, a reserved word such as FROM just ends the column and null is returned;
        /// after AS, a missing alias is an error.
        /// </summary>
        private string AcceptAlias()
        {
            bool aliasDefined = Accept("AS");
            Token token = Current;
            if (token.Kind == TokenKind.QuotedIdentifier || token.Kind == TokenKind.String ||
                (token.Kind == TokenKind.Identifier && !reserved.Contains(token.Text)))
            {
                index++;
                return token.Text;
            }
            if (aliasDefined)
            {
                throw Expected("an alias");
            }
            return null;
        }

        /// <summary>
        /// ORDER BY and WITH ROWS are read after all unions and are stored on the first statement's
        /// OrderBy, so they apply to the combined result. ASC is optional and is the default.
        /// </summary>
        private SelectStatement ParseSelect()
        {
            SelectStatement statement = ParseCore();
            while (Accept("UNION"))
            {
                bool all = Accept("ALL");
                bool paren = AcceptSymbol("(");
                // Plain UNION passes true and UNION ALL passes false. For "UNION (SELECT b FROM
                // Y)" the '(' is consumed before ParseCore and the ')' is expected after it. A
                // parenthesized member can't carry its own ORDER BY, since only ParseSelect reads
                // one.
                statement.Unions.Add(new UnionClause(!all, ParseCore()));
                if (paren)
                {
                    ExpectSymbol(")");
                }
            }

            if (Accept("ORDER"))
            {
                Expect("BY");
                do
                {
                    SwqlExpression expression = ParseExpression();
                    SortDirection direction = SortDirection.Ascending;
                    if (Accept("DESC"))
                    {
                        direction = SortDirection.Descending;
                    }
                    else
                    {
                        Accept("ASC");
                    }
                    statement.OrderBy.Columns.Add(new OrderByColumn(expression, direction));
                }
                while (AcceptSymbol(","));
            }

            // WITH ROWS a TO b takes two integer tokens, and both are stored as given.
            if (Accept("WITH"))
            {
                Expect("ROWS");
                int from = ExpectInteger();
                Expect("TO");
                statement.OrderBy.RowWindow = new WithRowWindowClause(from, ExpectInteger());
            }
            return statement;
        }

        /// <summary>
        /// Reads one SELECT ... GROUP BY/HAVING block. Every clause object is created even when its
        /// clause is absent.
        /// </summary>
        private SelectStatement ParseCore()
        {
            Expect("SELECT");
            bool distinct = Accept("DISTINCT");
            TopExpression top = null;
            if (Accept("TOP"))
            {
                int count = ExpectInteger();
                top = new TopExpression(count, Accept("PERCENT"));
            }

            List<ColumnExpression> columns = new List<ColumnExpression>();
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // '*' is recognised only as the whole column list. It yields one column aliased "*"
            // with aliasDefined false, and no comma after it is read here.
            if (AcceptSymbol("*"))
            {
                columns.Add(new ColumnExpression(new ConstantExpression(AST.ValueType.Identifier, "*"), "*", false));
            }
            else
            {
                do
                {
                    SwqlExpression expression = ParseExpression();
                    string alias = AcceptAlias();
                    bool aliasDefined = alias != null;
                    // Trace for SELECT n.Name, i.Name, a + b: the first column gets "Name". For
                    // the second, "Name" is taken and n=1 gives "Name1". The third gets "Expr3"
                    // from its 1-based position. Explicit aliases also go into names, so generated
                    // names avoid them, but explicit aliases themselves are never renamed.
                    if (!aliasDefined)
                    {
                        alias = DefaultAlias(expression, columns.Count + 1);
                        for (int n = 1; names.Contains(alias); n++)
                        {
                            alias = DefaultAlias(expression, columns.Count + 1) + n.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    names.Add(alias);
                    columns.Add(new ColumnExpression(expression, alias, aliasDefined));
                }
                while (AcceptSymbol(","));
            }

            List<SourceExpression> sources = new List<SourceExpression>();
            List<JoinClause> joins = new List<JoinClause>();
            if (Accept("FROM"))
            {
                do
                {
                    sources.Add(ParseSource());
                }
                while (AcceptSymbol(","));

                // Each pass reads one join. LEFT, RIGHT or FULL may each take an optional OUTER,
                // while INNER or a bare JOIN means an inner join; any other token ends the loop.
                // Every join requires ON with a predicate.
                while (true)
                {
                    JoinType type = JoinType.Inner;
                    if (Accept("LEFT"))
                    {
                        type = JoinType.Left;
                        Accept("OUTER");
                    }
                    else if (Accept("RIGHT"))
                    {
                        type = JoinType.Right;
                        Accept("OUTER");
                    }
                    else if (Accept("FULL"))
                    {
                        type = JoinType.Full;
                        Accept("OUTER");
                    }
                    else if (!Accept("INNER") && !IsKeyword(Current, "JOIN"))
                    {
                        break;
                    }
                    Expect("JOIN");
                    SourceExpression source = ParseSource();
                    Expect("ON");
                    joins.Add(new JoinClause(type, source, ParsePredicate()));
                }
            }

            // A missing WHERE leaves null. A present one goes through ParsePredicate, so a bare
            // value becomes a comparison.
            SwqlExpression where = Accept("WHERE") ? ParsePredicate() : null;

            List<SwqlExpression> groupBy = new List<SwqlExpression>();
            SwqlExpression having = null;
            if (Accept("GROUP"))
            {
                Expect("BY");
                do
                {
                    groupBy.Add(ParseExpression());
                }
                while (AcceptSymbol(","));
                // HAVING is recognised only after a GROUP BY list.
                if (Accept("HAVING"))
                {
                    having = ParsePredicate();
                }
            }

            // Order-by and union lists start empty and are filled by ParseSelect, on the outer
            // statement only.
            return new SelectStatement(new SelectClause(distinct, top, columns), new FromClause(sources, joins),
                new WhereClause(where), new GroupByClause(groupBy, new HavingExpression(having)),
                new OrderByClause(new List<OrderByColumn>(), null), new List<UnionClause>());
        }

        /// <summary>
        /// Gives a column without a written alias its name. A dotted name gives its last segment, a
        /// call or aggregate gives its function name (aggregates already upper case, e.g. COUNT),
        /// and anything else gives "Expr" plus the column's 1-based position.
        /// </summary>
        private static string DefaultAlias(SwqlExpression expression, int position)
        {
            switch (expression.ExpressionKind)
            {
                case ExpressionKind.Entity:
                    return ((EntityExpression)expression).Member;
                case ExpressionKind.FunctionCall:
                    return ((FunctionCallExpression)expression).FunctionName;
                case ExpressionKind.Aggregate:
                    return ((AggregateExpression)expression).FunctionName;
                default:
                    return "Expr" + position.ToString(CultureInfo.InvariantCulture);
            }
        }

        private SourceExpression ParseSource()
        {
            EntityExpression entity = ParseName(ExpectName("an entity name"));
            string alias = AcceptAlias();
            // Without an alias the source is named by its last segment: FROM A.Items gets alias
            // "Items" with aliasDefined false.
            return alias != null ? new SourceExpression(entity, alias, true) : new SourceExpression(entity, entity.Member, false);
        }

        /// <summary>
        /// first is the already-consumed leading name, and each '.' shifts the member into the
        /// entity path: a.b.c gives Entity "a.b" and Member "c". Names after a dot skip the
        /// reserved check, so a keyword is accepted there.
        /// </summary>
        private EntityExpression ParseName(string first)
        {
            string entity = null;
            string member = first;
            while (AcceptSymbol("."))
            {
                if (Current.Kind != TokenKind.Identifier && Current.Kind != TokenKind.QuotedIdentifier)
                {
                    throw Expected("a name after '.'");
                }
                entity = entity == null ? member : entity + "." + member;
                member = Current.Text;
                index++;
            }
            return new EntityExpression(entity, member);
        }

        private SwqlExpression ParsePredicate()
        {
            return ToPredicate(ParseExpression());
        }

        /// <summary>
        /// Precedence runs from lowest to highest: OR, AND, NOT, comparison/IS/LIKE/IN, + and -, *
        /// and /, unary signs, then primaries. The same method parses values and conditions: a + b
        /// comes back unchanged, while each operand of AND or OR is turned into a predicate.
        /// </summary>
        private SwqlExpression ParseExpression()
        {
            SwqlExpression left = ParseAnd();
            while (Accept("OR"))
            {
                // The loop is left-associative: a OR b OR c builds (a OR b) OR c. For example, x
                // OR y > 1 gives (x = 1) OR (y > 1).
                left = new BinaryExpression(ExpressionKind.Or, ToPredicate(left), ToPredicate(ParseAnd()));
            }
            return left;
        }

        private SwqlExpression ParseAnd()
        {
            SwqlExpression left = ParseNot();
            while (Accept("AND"))
            {
                left = new BinaryExpression(ExpressionKind.And, ToPredicate(left), ToPredicate(ParseNot()));
            }
            return left;
        }

        /// <summary>
        /// NOT is resolved here instead of being kept as a node: the operand is made a predicate
        /// and then negated. NOT (a = 1 AND b &lt; 2) becomes a &lt;&gt; 1 OR b &gt;= 2, NOT NOT a
        /// becomes a = 1, and NOT Enabled becomes Enabled &lt;&gt; 1.
        /// </summary>
        private SwqlExpression ParseNot()
        {
            if (Accept("NOT"))
            {
                return Negate(ToPredicate(ParseNot()));
            }
            return ParseComparison();
        }

        private SwqlExpression ParseComparison()
        {
            SwqlExpression left = ParseAdditive();
            Token token = Current;
            // Only one comparison is read, and its right side is an additive expression, so in a =
            // b = c the second '=' is left unread. A symbol that is not a comparison operator ends
            // the comparison here.
            if (token.Kind == TokenKind.Symbol)
            {
                ExpressionKind kind;
                switch (token.Text)
                {
                    case "=": kind = ExpressionKind.Eq; break;
                    case "<>":
                    case "!=": kind = ExpressionKind.Ne; break;
                    case "<": kind = ExpressionKind.Lt; break;
                    case "<=": kind = ExpressionKind.Le; break;
                    case ">": kind = ExpressionKind.Gt; break;
                    case ">=": kind = ExpressionKind.Ge; break;
                    default: return left;
                }
                index++;
                return new BinaryExpression(kind, left, ParseAdditive());
            }

            // IS NULL and IS NOT NULL become unary nodes, and only NULL may follow IS.
            if (Accept("IS"))
            {
                bool not = Accept("NOT");
                Expect("NULL");
                return new UnaryExpression(not ? UnaryOperator.IsNotNull : UnaryOperator.IsNull, left);
            }

            // NOT is taken here only when LIKE or IN comes next, using one token of lookahead.
            // Otherwise it stays unread, the checks below fail, and left is returned.
            bool negated = IsKeyword(token, "NOT") && (IsKeyword(Next, "LIKE") || IsKeyword(Next, "IN"));
            if (negated)
            {
                index++;
            }
            if (Accept("LIKE"))
            {
                return new BinaryExpression(negated ? ExpressionKind.NotLike : ExpressionKind.Like, left, ParseAdditive());
            }
            // IN needs a parenthesized list of one or more expressions, which becomes the right
            // operand.
            if (Accept("IN"))
            {
                ExpectSymbol("(");
                List<SwqlExpression> list = new List<SwqlExpression>();
                do
                {
                    list.Add(ParseExpression());
                }
                while (AcceptSymbol(","));
                ExpectSymbol(")");
                return new BinaryExpression(negated ? ExpressionKind.NotIn : ExpressionKind.In, left, new ExpressionListExpression(list));
            }
            return left;
        }

        private SwqlExpression ParseAdditive()
        {
            SwqlExpression left = ParseMultiplicative();
            // The loop is left-associative: a - b - c builds (a - b) - c. It stops at the first
            // token that is neither + nor -.
            while (true)
            {
                if (AcceptSymbol("+"))
                {
                    left = new BinaryExpression(ExpressionKind.Plus, left, ParseMultiplicative());
                }
                else if (AcceptSymbol("-"))
                {
                    left = new BinaryExpression(ExpressionKind.Minus, left, ParseMultiplicative());
                }
                else
                {
                    return left;
                }
            }
        }

        private SwqlExpression ParseMultiplicative()
        {
            SwqlExpression left = ParseUnary();
            while (true)
            {
                if (AcceptSymbol("*"))
                {
                    left = new BinaryExpression(ExpressionKind.Mult, left, ParseUnary());
                }
                else if (AcceptSymbol("/"))
                {
                    left = new BinaryExpression(ExpressionKind.Div, left, ParseUnary());
                }
                else
                {
                    return left;
                }
            }
        }

        private SwqlExpression ParseUnary()
        {
            // A minus directly before a numeric literal folds into a signed constant, so "- 5"
            // gives Integer "-5"; before anything else it becomes a Negative node. Signs bind
            // tighter than * and /, so -a * b is (-a) * b.
            if (AcceptSymbol("-"))
            {
                if (Current.Kind == TokenKind.Integer || Current.Kind == TokenKind.Decimal)
                {
                    Token number = Current;
                    index++;
                    return new ConstantExpression(number.Kind == TokenKind.Integer ? AST.ValueType.Integer : AST.ValueType.Decimal, "-" + number.Text);
                }
                return new UnaryExpression(UnaryOperator.Negative, ParseUnary());
            }
            if (AcceptSymbol("+"))
            {
                return new UnaryExpression(UnaryOperator.UnaryPlus, ParseUnary());
            }
            if (AcceptSymbol("~"))
            {
                return new UnaryExpression(UnaryOperator.BitwiseNot, ParseUnary());
            }
            return ParsePrimary();
        }

        private SwqlExpression ParsePrimary()
        {
            Token token = Current;
            switch (token.Kind)
            {
                case TokenKind.String:
                    index++;
                    return new ConstantExpression(AST.ValueType.String, token.Text);
                case TokenKind.Integer:
                    index++;
                    return new ConstantExpression(AST.ValueType.Integer, token.Text);
                case TokenKind.Decimal:
                    index++;
                    return new ConstantExpression(AST.ValueType.Decimal, token.Text);
                case TokenKind.QuotedIdentifier:
                    index++;
                    return ParseName(token.Text);
                // Parentheses only group: the inner expression is returned with no wrapper node.
                case TokenKind.Symbol:
                    if (AcceptSymbol("("))
                    {
                        SwqlExpression inner = ParseExpression();
                        ExpectSymbol(")");
                        return inner;
                    }
                    break;
                case TokenKind.Identifier:
                    // An identifier followed by '(' is a call, and this is checked before NULL,
                    // TRUE, FALSE and the reserved set. index += 2 consumes both the name and the
                    // '('.
                    if (IsSymbol(Next, "("))
                    {
                        index += 2;
                        return ParseCall(token.Text);
                    }
                    if (Accept("NULL"))
                    {
                        return new ConstantExpression(AST.ValueType.Null, "NULL");
                    }
                    // TRUE and FALSE become Boolean constants "1" and "0". The saved token still
                    // holds the consumed word and decides which one.
                    if (Accept("TRUE") || Accept("FALSE"))
                    {
                        return new ConstantExpression(AST.ValueType.Boolean, IsKeyword(token, "TRUE") ? "1" : "0");
                    }
                    if (!reserved.Contains(token.Text))
                    {
                        index++;
                        return ParseName(token.Text);
                    }
                    break;
            }
            throw Expected("an expression");
        }

        private SwqlExpression ParseCall(string name)
        {
            // Aggregates take an optional DISTINCT or ALL and exactly one argument. Only COUNT
            // without DISTINCT accepts '*', so COUNT(DISTINCT *) fails as a missing expression.
            // The name is upper-cased: count(x) gives COUNT.
            if (aggregates.Contains(name))
            {
                bool distinct = Accept("DISTINCT");
                if (!distinct)
                {
                    Accept("ALL");
                }
                SwqlExpression argument;
                if (string.Equals(name, "COUNT", StringComparison.OrdinalIgnoreCase) && !distinct && AcceptSymbol("*"))
                {
                    argument = new ConstantExpression(AST.ValueType.Identifier, "*");
                }
                else
                {
                    argument = ParseExpression();
                }
                ExpectSymbol(")");
                return new AggregateExpression(name.ToUpperInvariant(), distinct, argument);
            }

            // Other calls take zero or more comma-separated arguments, so f() closes at once. The
            // function name keeps the case it was written in.
            List<SwqlExpression> parameters = new List<SwqlExpression>();
            if (!AcceptSymbol(")"))
            {
                do
                {
                    parameters.Add(ParseExpression());
                }
                while (AcceptSymbol(","));
                ExpectSymbol(")");
            }
            return new FunctionCallExpression(name, parameters.ToArray());
        }

        /// <summary>
        /// Predicates are the logical, comparison, LIKE, IN and IS kinds, plus IS NULL and IS NOT
        /// NULL unary nodes. Negation, unary plus, bitwise not, constants, names, calls and
        /// aggregates count as values.
        /// </summary>
        private static bool IsPredicate(SwqlExpression expression)
        {
            switch (expression.ExpressionKind)
            {
                case ExpressionKind.And:
                case ExpressionKind.Or:
                case ExpressionKind.Eq:
                case ExpressionKind.Ne:
                case ExpressionKind.Lt:
                case ExpressionKind.Le:
                case ExpressionKind.Gt:
                case ExpressionKind.Ge:
                case ExpressionKind.Like:
                case ExpressionKind.NotLike:
                case ExpressionKind.In:
                case ExpressionKind.NotIn:
                case ExpressionKind.Is:
                case ExpressionKind.IsNot:
                    return true;
                case ExpressionKind.Unary:
                    UnaryOperator op = ((UnaryExpression)expression).Operator;
                    return op == UnaryOperator.IsNull || op == UnaryOperator.IsNotNull;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A value used as a condition becomes value = 1 with a Boolean constant, so WHERE Enabled
        /// gives Enabled = 1. A predicate is returned unchanged, so applying this twice changes
        /// nothing.
        /// </summary>
        private static SwqlExpression ToPredicate(SwqlExpression expression)
        {
            if (IsPredicate(expression))
            {
                return expression;
            }
            return new BinaryExpression(ExpressionKind.Eq, expression, new ConstantExpression(AST.ValueType.Boolean, "1"));
        }

        /// <summary>
        /// Input always comes from ToPredicate, so it is either an IS NULL/IS NOT NULL unary node,
        /// which is flipped, or a BinaryExpression. AND and OR follow De Morgan's laws and recurse
        /// into both sides. Other kinds switch to their inverse with the same operands.
        /// </summary>
        private static SwqlExpression Negate(SwqlExpression predicate)
        {
            UnaryExpression unary = predicate as UnaryExpression;
            if (unary != null)
            {
                return new UnaryExpression(unary.Operator == UnaryOperator.IsNull ? UnaryOperator.IsNotNull : UnaryOperator.IsNull, unary.Expression);
            }

            BinaryExpression binary = (BinaryExpression)predicate;
            switch (binary.ExpressionKind)
            {
                case ExpressionKind.And:
                    return new BinaryExpression(ExpressionKind.Or, Negate(binary.Left), Negate(binary.Right));
                case ExpressionKind.Or:
                    return new BinaryExpression(ExpressionKind.And, Negate(binary.Left), Negate(binary.Right));
                default:
                    return new BinaryExpression(Inverse(binary.ExpressionKind), binary.Left, binary.Right);
            }
        }

        /// <summary>
        /// Maps each comparison to its complement: &lt; to &gt;=, &gt; to &lt;=, = to &lt;&gt;,
        /// LIKE to NOT LIKE, IN to NOT IN, and IS and IS NOT to each other. Among the kinds Negate
        /// passes in, only IsNot reaches the default arm.
        /// </summary>
        private static ExpressionKind Inverse(ExpressionKind kind)
        {
            switch (kind)
            {
                case ExpressionKind.Eq: return ExpressionKind.Ne;
                case ExpressionKind.Ne: return ExpressionKind.Eq;
                case ExpressionKind.Lt: return ExpressionKind.Ge;
                case ExpressionKind.Ge: return ExpressionKind.Lt;
                case ExpressionKind.Gt: return ExpressionKind.Le;
                case ExpressionKind.Le: return ExpressionKind.Gt;
                case ExpressionKind.Like: return ExpressionKind.NotLike;
                case ExpressionKind.NotLike: return ExpressionKind.Like;
                case ExpressionKind.In: return ExpressionKind.NotIn;
                case ExpressionKind.NotIn: return ExpressionKind.In;
                case ExpressionKind.Is: return ExpressionKind.IsNot;
                default: return ExpressionKind.Is;
            }
        }
    }
}
