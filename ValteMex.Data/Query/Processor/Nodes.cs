/*
 * Evaluates compiled query expressions in memory against a joined row of values. Each Node fixes
 * its Type when it is built, using object when the type is unknown. Eval(row) returns a value, or
 * DBNull for SQL null. Constants, entity columns read at their offsets, and fixed slots are the
 * leaves; binary, IN, unary and function nodes combine the results of their children. The shared
 * value rules live in Values: three-valued truth, loose comparison that converts a string to the
 * other operand's type, arithmetic type promotion, and conversion. ValueComparer reuses these
 * rules as hashing equality, so set operations match the same values that comparison does.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ValteMex.Data.Entity;
using ValteMex.Data.SWQL.AST;

namespace ValteMex.Data.Query.Processor
{
    /// <summary>Value rules of the in-memory operators: SQL nulls (DBNull), loose numeric and string comparison.</summary>
    internal static class Values
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static bool IsNull(object v)
        {
            // A CLR null and DBNull both count as SQL null, so callers need not know which form a
            // value has.
            return v == null || v is DBNull;
        }

        public static bool IsNumeric(object v)
        {
            // The Char and Boolean type codes are not listed, so neither counts as numeric here.
            return v != null && IsNumericType(v.GetType());
        }

        static bool IsNumericType(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>null when unknown (a null operand).</summary>
        public static bool? Truth(object v)
        {
            if (IsNull(v))
                return null;
            if (v is bool)
                return (bool)v;
            // Numbers convert by whether they are zero: 0 is false and 2 is true. A string must be
            // 1, 0 or a word bool.Parse accepts. Any other string, or any other type such as
            // DateTime, fails in ConvertString and throws EntityQueryException.
            return System.Convert.ToBoolean(IsNumeric(v) ? v : ConvertString(v, typeof(bool)), Inv);
        }

        static object ConvertString(object v, Type t)
        {
            object converted;
            // Because of v as string, any value that is not a string fails to convert, so
            // ConvertString succeeds only for strings.
            if (!TryConvert(v as string, t, out converted))
                throw new EntityQueryException(string.Format("Cannot convert '{0}' to {1}", v, t.Name));
            return converted;
        }

        static bool TryConvert(string s, Type t, out object result)
        {
            result = null;
            if (s == null)
                return false;
            try
            {
                // Accepts 1 and 0 as well as what bool.Parse accepts, which is True or False in
                // any case with surrounding whitespace.
                if (t == typeof(bool))
                    result = s == "1" ? true : s == "0" ? false : bool.Parse(s);
                else if (t == typeof(DateTime))
                    result = DateTime.Parse(s, Inv, DateTimeStyles.RoundtripKind);
                else if (t == typeof(Guid))
                    result = new Guid(s);
                else
                    result = System.Convert.ChangeType(s, t, Inv);
                return true;
            }
            catch (FormatException)
            {
                // Only these three exception types become a false result; any other exception
                // propagates to the caller.
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        /// <summary>Orders two non-null values; strings without case, a string against another type converted to it.</summary>
        public static int Compare(object a, object b)
        {
            // The checks run in order. Two strings compare by ordinal, ignoring case. A bool
            // facing a number becomes 1 or 0. Two numbers compare as double if either is floating
            // point, and otherwise exactly as decimal, so 3 and 3.0m are equal.
            if (a is string && b is string)
                return string.Compare((string)a, (string)b, StringComparison.OrdinalIgnoreCase);
            if (a is bool && IsNumeric(b))
                a = (bool)a ? 1 : 0;
            if (b is bool && IsNumeric(a))
                b = (bool)b ? 1 : 0;
            if (IsNumeric(a) && IsNumeric(b))
            {
                // Convert.ToDecimal throws OverflowException for NaN and for very large doubles,
                // so any float or double operand moves the comparison to double.
                if (a is double || a is float || b is double || b is float)
                    return System.Convert.ToDouble(a, Inv).CompareTo(System.Convert.ToDouble(b, Inv));
                return System.Convert.ToDecimal(a, Inv).CompareTo(System.Convert.ToDecimal(b, Inv));
            }
            object converted;
            // A string facing a non-string is parsed as the other operand's type. For example,
            // '10' against 9 becomes the int 10 and compares greater, whereas comparing the text
            // would put "10" first.
            if (a is string && TryConvert((string)a, b.GetType(), out converted))
                a = converted;
            else if (b is string && TryConvert((string)b, a.GetType(), out converted))
                b = converted;
            // Values are compared directly only if they have the same type and are IComparable.
            // Otherwise, for example when the string would not parse, both sides fall back to
            // their invariant text compared without case.
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            return string.Compare(System.Convert.ToString(a, Inv), System.Convert.ToString(b, Inv), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Nulls first, as SQL Server sorts them.</summary>
        public static int CompareWithNulls(object a, object b)
        {
            // Two nulls compare equal, and a null sorts before any value. BinaryNode does not use
            // this method; it returns DBNull for null operands instead.
            bool na = IsNull(a), nb = IsNull(b);
            if (na || nb)
                return na == nb ? 0 : na ? -1 : 1;
            return Compare(a, b);
        }

        /// <summary>
        /// Promotion is checked from the top down. Any string operand turns + into concatenation
        /// and every other operator into double arithmetic. An operand typed object puts off the
        /// choice until evaluation. After that come double, decimal and long, with int as the
        /// default. For example, int + uint gives long, and short * byte gives int.
        /// </summary>
        public static Type ArithmeticType(ExpressionKind kind, Type a, Type b)
        {
            if (a == typeof(string) || b == typeof(string))
                return kind == ExpressionKind.Plus ? typeof(string) : typeof(double);
            if (a == typeof(object) || b == typeof(object))
                return typeof(object);
            if (a == typeof(double) || a == typeof(float) || b == typeof(double) || b == typeof(float))
                return typeof(double);
            if (a == typeof(decimal) || b == typeof(decimal))
                return typeof(decimal);
            if (a == typeof(long) || b == typeof(long) || a == typeof(ulong) || b == typeof(ulong) || a == typeof(uint) || b == typeof(uint))
                return typeof(long);
            return typeof(int);
        }

        public static object Arithmetic(ExpressionKind kind, object a, object b, Type type)
        {
            // A type of object means the operands were not typed when the node was built, so their
            // runtime types decide now. This needs non-null operands, and BinaryNode removes nulls
            // before calling.
            if (type == typeof(object))
                type = ArithmeticType(kind, a.GetType(), b.GetType());
            if (type == typeof(string))
                return System.Convert.ToString(a, Inv) + System.Convert.ToString(b, Inv);
            // In numeric arithmetic a string operand must parse as a double, or
            // EntityQueryException is thrown. In integer arithmetic Convert.ToInt64 then rounds
            // that double to the nearest even integer, so '2.5' becomes 2.
            if (a is string)
                a = ConvertString(a, typeof(double));
            if (b is string)
                b = ConvertString(b, typeof(double));
            if (type == typeof(double))
            {
                double x = System.Convert.ToDouble(a, Inv), y = System.Convert.ToDouble(b, Inv);
                switch (kind)
                {
                    case ExpressionKind.Plus: return x + y;
                    case ExpressionKind.Minus: return x - y;
                    case ExpressionKind.Mult: return x * y;
                    // Div is handled by the default branch, so any other kind passed here divides.
                    // A zero divisor gives infinity or NaN for doubles.
                    default: return x / y;
                }
            }
            if (type == typeof(decimal))
            {
                decimal x = System.Convert.ToDecimal(a, Inv), y = System.Convert.ToDecimal(b, Inv);
                switch (kind)
                {
                    case ExpressionKind.Plus: return x + y;
                    case ExpressionKind.Minus: return x - y;
                    case ExpressionKind.Mult: return x * y;
                    // A decimal divided by zero throws DivideByZeroException.
                    default: return x / y;
                }
            }
            // Integer kinds are computed in long, and a result typed int is cast back down.
            // Integer division truncates toward zero: 7 / 2 is 3, -7 / 2 is -3, and a zero divisor
            // throws DivideByZeroException.
            long l = System.Convert.ToInt64(a, Inv), r = System.Convert.ToInt64(b, Inv), result;
            switch (kind)
            {
                case ExpressionKind.Plus: result = l + r; break;
                case ExpressionKind.Minus: result = l - r; break;
                case ExpressionKind.Mult: result = l * r; break;
                default: result = l / r; break;
            }
            return type == typeof(int) ? (object)(int)result : result;
        }

        public static object ChangeType(object value, Type type)
        {
            // Nulls, targets typed object and values that already have the target type are
            // returned unchanged.
            if (IsNull(value) || type == typeof(object) || value.GetType() == type)
                return value;
            // Convert.ChangeType would round a decimal, so a decimal headed for a non-fractional
            // type is truncated first: 2.7m becomes 2, not 3.
            if (value is decimal && type != typeof(double) && type != typeof(float) && type != typeof(decimal))
                value = decimal.Truncate((decimal)value);
            return System.Convert.ChangeType(value, type, Inv);
        }
    }

    /// <summary>Equality by Values.Compare (nulls equal), for DISTINCT, GROUP BY and COUNT(DISTINCT).</summary>
    internal sealed class ValueComparer : IEqualityComparer<object>, IEqualityComparer<object[]>
    {
        public static readonly ValueComparer Instance = new ValueComparer();

        /// <summary>
        /// The new keyword hides the static object.Equals(object, object). This is the member of
        /// the interface.
        /// </summary>
        public new bool Equals(object x, object y)
        {
            return Values.CompareWithNulls(x, y) == 0;
        }

        public int GetHashCode(object v)
        {
            // Hashes must agree with Equals. Strings hash without case, and every numeric type
            // hashes through its double value, so 3, 3L and 3.0m, which Compare calls equal, share
            // a hash. Null and DBNull both hash to 0.
            if (Values.IsNull(v))
                return 0;
            if (v is string)
                return StringComparer.OrdinalIgnoreCase.GetHashCode(v);
            if (Values.IsNumeric(v))
                return Convert.ToDouble(v, CultureInfo.InvariantCulture).GetHashCode();
            return v.GetHashCode();
        }

        public bool Equals(object[] x, object[] y)
        {
            // Walks the length of x, comparing each position with the single-value rules above.
            for (int i = 0; i < x.Length; i++)
            {
                if (!Equals(x[i], y[i]))
                    return false;
            }
            return true;
        }

        public int GetHashCode(object[] row)
        {
            // Multiplying by 31 before adding each value's hash makes the result depend on order,
            // so (a, b) and (b, a) usually differ. An empty row hashes to 17.
            int hash = 17;
            foreach (object v in row)
                hash = hash * 31 + GetHashCode(v);
            return hash;
        }
    }

    /// <summary>A compiled expression over a row of values.</summary>
    internal abstract class Node
    {
        /// <summary>
        /// The static result type. BinaryNode reads it to choose arithmetic promotion, and ISNULL
        /// copies the type of its first argument. A value of object means the type is known only at
        /// evaluation.
        /// </summary>
        public Type Type = typeof(object);

        public abstract object Eval(object[] row);
    }

    internal sealed class ConstNode : Node
    {
        readonly object _value;

        public ConstNode(object value)
        {
            _value = value;
            // SQL null is passed in as DBNull.Value and stays typed object, so arithmetic that
            // involves it is typed at evaluation. value.GetType() needs a non-null value.
            Type = value is DBNull ? typeof(object) : value.GetType();
        }

        public override object Eval(object[] row)
        {
            return _value;
        }
    }

    /// <summary>A property of a bound entity, at the entity's offset in the joined row.</summary>
    internal sealed class ColNode : Node
    {
        public readonly PropertyRef Ref;

        public ColNode(PropertyRef propertyRef)
        {
            Ref = propertyRef;
            Type = propertyRef.ConceptualPropertyType.ClrType;
        }

        public override object Eval(object[] row)
        {
            // Parent.Offset is where the bound entity's values start in the joined row, and
            // ScanIndex is the property's position in that entity's scan. So if the second entity
            // starts at offset 3, its property at index 1 is row[4]. A null cell becomes DBNull,
            // so every node sees null in one form.
            return row[Ref.Parent.Offset + Ref.ScanIndex] ?? DBNull.Value;
        }
    }

    internal sealed class SlotNode : Node
    {
        readonly int _index;

        public SlotNode(int index, Type type)
        {
            _index = index;
            Type = type;
        }

        public override object Eval(object[] row)
        {
            // Reads a fixed position in the row with the type given by the builder, and turns null
            // into DBNull the same way ColNode does.
            return row[_index] ?? DBNull.Value;
        }
    }

    internal sealed class BinaryNode : Node
    {
        readonly ExpressionKind _kind;
        readonly Node _left, _right;
        Regex _like;
        string _likePattern;

        public BinaryNode(ExpressionKind kind, Node left, Node right)
        {
            _kind = kind;
            _left = left;
            _right = right;
            // Arithmetic kinds take the promoted operand types. Every other kind is a comparison,
            // a logical operator or a LIKE test, and yields bool.
            switch (kind)
            {
                case ExpressionKind.Plus: case ExpressionKind.Minus: case ExpressionKind.Mult: case ExpressionKind.Div:
                    Type = Values.ArithmeticType(kind, left.Type, right.Type);
                    break;
                default:
                    Type = typeof(bool);
                    break;
            }
        }

        public override object Eval(object[] row)
        {
            if (_kind == ExpressionKind.And || _kind == ExpressionKind.Or)
            {
                // Three-valued logic that stops early. stop is the value that decides the result:
                // true for OR, false for AND. If the left operand equals stop, the right operand
                // is never evaluated. Otherwise an unknown on either side gives DBNull. For
                // example, NULL AND FALSE is false, but NULL AND TRUE is DBNull.
                bool stop = _kind == ExpressionKind.Or;
                bool? l = Values.Truth(_left.Eval(row));
                if (l == stop)
                    return stop;
                bool? r = Values.Truth(_right.Eval(row));
                if (r == stop)
                    return stop;
                return l == null || r == null ? (object)DBNull.Value : !stop;
            }
            object a = _left.Eval(row), b = _right.Eval(row);
            // Any other operator with a null operand yields unknown (DBNull), so a = NULL is never
            // true. IS NULL is handled by UnaryNode.
            if (Values.IsNull(a) || Values.IsNull(b))
                return DBNull.Value;
            switch (_kind)
            {
                case ExpressionKind.Plus: case ExpressionKind.Minus: case ExpressionKind.Mult: case ExpressionKind.Div:
                    return Values.Arithmetic(_kind, a, b, Type);
                case ExpressionKind.Eq: return Values.Compare(a, b) == 0;
                case ExpressionKind.Ne: return Values.Compare(a, b) != 0;
                case ExpressionKind.Lt: return Values.Compare(a, b) < 0;
                case ExpressionKind.Le: return Values.Compare(a, b) <= 0;
                case ExpressionKind.Gt: return Values.Compare(a, b) > 0;
                case ExpressionKind.Ge: return Values.Compare(a, b) >= 0;
                case ExpressionKind.Like: return Like(a, b);
                case ExpressionKind.NotLike: return !Like(a, b);
                // Unlisted kinds are accepted when the node is built and throw
                // EntityQueryException only when a row is evaluated.
                default: throw new EntityQueryException("Unsupported operator " + _kind);
            }
        }

        bool Like(object value, object pattern)
        {
            string p = Convert.ToString(pattern, CultureInfo.InvariantCulture);
            // Turns the LIKE pattern into an anchored regular expression: % becomes .*, _ matches
            // any one character, [set] becomes a character class, and everything else is escaped.
            // The regex is cached on the node and rebuilt only when the pattern text changes, so a
            // constant pattern is compiled once. Matching ignores case, and . also matches
            // newlines.
            if (_like == null || p != _likePattern)
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < p.Length; i++)
                {
                    char c = p[i];
                    // A [ with no ] after it has no closing position, so it falls through and is
                    // escaped as a literal.
                    int close = c == '[' ? p.IndexOf(']', i + 1) : -1;
                    if (c == '%')
                        sb.Append(".*");
                    else if (c == '_')
                        sb.Append('.');
                    else if (close > i)
                    {
                        // Backslashes inside a set are doubled so they stay literal. A leading ^
                        // keeps its negating meaning, as in [^a-c], and any other ^ is escaped, so
                        // [a^b] becomes [a\^b]. Range hyphens pass through unchanged.
                        string set = p.Substring(i + 1, close - i - 1).Replace("\\", "\\\\");
                        sb.Append('[').Append(set.StartsWith("^") ? set : set.Replace("^", "\\^")).Append(']');
                        i = close;
                    }
                    else
                        sb.Append(Regex.Escape(c.ToString()));
                }
                _like = new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                _likePattern = p;
            }
            // A value that is not a string is matched through its invariant text, so 12.5 LIKE
            // '12%' is true.
            return _like.IsMatch(Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }

    internal sealed class InNode : Node
    {
        readonly Node _value;
        readonly Node[] _list;
        readonly bool _negate;

        public InNode(Node value, Node[] list, bool negate)
        {
            _value = value;
            _list = list;
            _negate = negate;
            Type = typeof(bool);
        }

        /// <summary>
        /// Follows SQL's null rules for IN. A null test value is unknown. The first match returns
        /// true at once (false for NOT IN), and later items are not evaluated. With no match, any
        /// null in the list makes the result unknown; otherwise the result is false (true for NOT
        /// IN). So 2 IN (1, NULL) is DBNull, while 1 IN (1, NULL) is true.
        /// </summary>
        public override object Eval(object[] row)
        {
            object v = _value.Eval(row);
            if (Values.IsNull(v))
                return DBNull.Value;
            bool sawNull = false;
            foreach (Node n in _list)
            {
                object item = n.Eval(row);
                if (Values.IsNull(item))
                    sawNull = true;
                else if (Values.Compare(v, item) == 0)
                    return !_negate;
            }
            return sawNull ? (object)DBNull.Value : _negate;
        }
    }

    internal sealed class UnaryNode : Node
    {
        readonly UnaryOperator _op;
        readonly Node _operand;

        public UnaryNode(UnaryOperator op, Node operand)
        {
            _op = op;
            _operand = operand;
            // IS NULL and IS NOT NULL yield bool. Every other operator keeps its operand's type.
            Type = op == UnaryOperator.IsNull || op == UnaryOperator.IsNotNull ? typeof(bool) : operand.Type;
        }

        public override object Eval(object[] row)
        {
            object v = _operand.Eval(row);
            switch (_op)
            {
                // These two never return DBNull: a null operand gives a definite true or false.
                case UnaryOperator.IsNull: return Values.IsNull(v);
                case UnaryOperator.IsNotNull: return !Values.IsNull(v);
            }
            // Every other operator passes null through, and unary plus returns the value
            // unchanged.
            if (Values.IsNull(v) || _op == UnaryOperator.UnaryPlus)
                return v;
            if (_op == UnaryOperator.Negative)
                return Values.Arithmetic(ExpressionKind.Minus, Values.ChangeType(0, v.GetType()), v, Type == typeof(object) ? v.GetType() : Type);
            // Any other operator is taken as bitwise NOT. It is computed through long and
            // converted back to the operand's type, so ~5 is -6.
            return Values.ChangeType(~Convert.ToInt64(v, CultureInfo.InvariantCulture), v.GetType());
        }
    }

    /// <summary>The functions the engine itself evaluates; any other name fails when evaluated.</summary>
    internal sealed class FuncNode : Node
    {
        readonly string _name;
        readonly Node[] _args;

        public FuncNode(string name, Node[] args)
        {
            // Names are matched without case. An unknown name leaves Type as object, and Eval
            // rejects that.
            _name = name.ToUpperInvariant();
            _args = args;
            switch (_name)
            {
                // ISNULL takes its first argument's type only in the two-argument form.
                case "ISNULL": Type = args.Length == 2 ? args[0].Type : typeof(object); break;
                case "TOSTRING": Type = typeof(string); break;
                case "DATETIME": Type = typeof(DateTime); break;
                case "SECONDDIFF": case "MINUTEDIFF": case "HOURDIFF": case "DAYDIFF":
                case "WEEKDIFF": case "MONTHDIFF": case "YEARDIFF":
                    Type = typeof(int);
                    break;
            }
        }

        public override object Eval(object[] row)
        {
            object[] arguments = _args.Select(n => n.Eval(row)).ToArray();
            // Both arguments have already been evaluated. The first is returned unless it is null,
            // and the replacement is not converted to the first argument's type.
            if (_name == "ISNULL" && arguments.Length == 2)
                return Values.IsNull(arguments[0]) ? arguments[1] : arguments[0];
            // The arity check reuses Type. The diff functions are typed int and need two
            // arguments; TOSTRING and DATETIME need one. Type object marks an unknown name, or
            // ISNULL with the wrong number of arguments.
            if (Type == typeof(object) || arguments.Length != (Type == typeof(int) ? 2 : 1))
                throw new EntityQueryException(string.Format("Function {0} with {1} argument(s) is not supported here.", _name, arguments.Length));
            // Any null argument makes the result null.
            if (arguments.Any(Values.IsNull))
                return DBNull.Value;
            if (_name == "TOSTRING")
                return Convert.ToString(arguments[0], CultureInfo.InvariantCulture);
            if (_name == "DATETIME")
                return arguments[0] is DateTime ? arguments[0] : DateTime.Parse(Convert.ToString(arguments[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            DateTime x = Convert.ToDateTime(arguments[0], CultureInfo.InvariantCulture), y = Convert.ToDateTime(arguments[1], CultureInfo.InvariantCulture);
            // Counts the unit boundaries crossed between the two times, as T-SQL DATEDIFF does.
            switch (_name)
            {
                // Trunc counts whole units since DateTime.MinValue, so crossing a single boundary
                // counts 1 even when only one second passes: 10:59:59 to 11:00:00 is one HOURDIFF.
                case "SECONDDIFF": return (int)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond));
                case "MINUTEDIFF": return (int)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute));
                case "HOURDIFF": return (int)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour));
                case "DAYDIFF": return (int)(Trunc(y, TimeSpan.TicksPerDay) - Trunc(x, TimeSpan.TicksPerDay));
                // Adding one to the day numbers before dividing by 7 puts each week boundary one
                // day earlier than plain division would, and always on the same weekday.
                case "WEEKDIFF": return (int)((Trunc(y, TimeSpan.TicksPerDay) + 1) / 7 - (Trunc(x, TimeSpan.TicksPerDay) + 1) / 7);
                // MONTHDIFF uses calendar fields only, so the last day of one month to the first
                // day of the next is one month. The default branch can only be YEARDIFF, the one
                // int-typed name left.
                case "MONTHDIFF": return (y.Year - x.Year) * 12 + y.Month - x.Month;
                default: return y.Year - x.Year;
            }
        }

        /// <summary>
        /// Whole units elapsed since DateTime.MinValue. Ticks is never negative, so integer
        /// division rounds down.
        /// </summary>
        static long Trunc(DateTime d, long unit)
        {
            return d.Ticks / unit;
        }
    }
}
