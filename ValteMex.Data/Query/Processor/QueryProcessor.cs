/*
 * Entry point that runs one SWQL query from text to a result reader. It parses the text, lets the
 * context's limitation provider rewrite the parsed query, and builds a StatementPlan for the first
 * SELECT and one for each UNION branch. The column counts of all branches must agree. If every
 * plan reports the same pass-through provider, the rewritten statement goes to that provider;
 * otherwise each plan executes in memory and InMemory combines, sorts and limits the rows. In both
 * cases the rows are read into a list before the reader is returned. QueryResultReader then
 * enumerates that list and exposes only the visible columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.Data.Entity;
using ValteMex.Data.SWQL;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Addons;

namespace ValteMex.Data.Query.Processor
{
    /// <summary>
    /// Runs one SWQL query: parse, limit, bind to the schema, then either hand the whole statement to
    /// the single provider that supports pass-through, or scan each entity and finish in memory.
    /// </summary>
    public static class QueryProcessor
    {
        public static IQueryResultReader ProcessQuery(string query, QueryExecutionContext context)
        {
            if (query == null)
                throw new ArgumentNullException("query");
            if (context == null)
                throw new ArgumentNullException("context");

            QueryExpr expr = SwqlParser.Parse(query);
            ILimitationProvider limitations = context.Limitations;
            // Limitations are applied only when the provider reports entity or storage limitation
            // support; otherwise the parsed query is used unchanged.
            if (limitations != null && (limitations.SupportEntityLimitation || limitations.SupportStorageLimitation))
                expr = limitations.ApplyLimitations(context.Schema, expr, context.Identity);

            // Only the first parsed SELECT is processed; any union branches hang off it.
            SelectStatement statement = expr.SelectStatements[0];
            bool hasUnions = statement.Unions.Count > 0;
            // Hidden sort columns, ORDER BY expressions that are not output aliases, are allowed
            // only when the query has no UNION.
            var first = new StatementPlan(context, statement, !hasUnions);
            var unions = statement.Unions.Select(u => new StatementPlan(context, u.Select, false)).ToList();
            if (unions.Any(u => u.VisibleCount != first.VisibleCount))
                throw new EntityQueryException("All statements of a UNION must have the same number of columns.");

            // Output types come from the first statement alone; union branches must only match its
            // visible column count, not its types.
            Type[] types = first.OutputTypes;
            // Rows are flattened unless the XML return format is AUTO, compared without regard to
            // case. Without an XML return at all, flatten is true.
            bool flatten = expr.XmlReturn == null || !string.Equals(expr.XmlReturn.Format, "AUTO", StringComparison.OrdinalIgnoreCase);
            IEnumerable<object[]> rows;

            DataProvider provider = first.PassThroughProvider();
            // Pass-through needs every union branch to return the very same provider instance as
            // the first statement.
            if (provider != null && unions.All(u => u.PassThroughProvider() == provider))
            {
                // Each union branch is rewritten with no unions of its own and no ORDER BY, then
                // attached to the first statement's rewrite, which keeps the ORDER BY.
                var unionClauses = statement.Unions.Select((u, i) => new UnionClause(u.IsDistinct, unions[i].Rewrite(new List<UnionClause>(), false))).ToList();
                // Field metadata reads the statement's column list after the plan has expanded
                // SELECT *, so index i lines up with types[i].
                var fields = statement.SelectClause.Columns
                    .Select((c, i) => new FieldMetadata(i, c.Alias, new ConceptualPropertyType(types[i]))).ToList();
                rows = provider.CreateRelation(first.Rewrite(unionClauses, true), fields).Select(t => t.ToArray());
            }
            else
                rows = InMemory(statement, first, unions);

            // Run now, so that provider and evaluation errors reach the caller rather than the serializer.
            return new QueryResultReader(expr, first.Root, types, rows.ToList(), flatten);
        }

        /// <summary>
        /// Combines the plans' rows in a fixed order: union, sort, TOP, then row window. A DISTINCT
        /// union dedups everything gathered so far, so A UNION ALL B UNION C removes duplicates
        /// across all three.
        /// </summary>
        static IEnumerable<object[]> InMemory(SelectStatement statement, StatementPlan first, List<StatementPlan> unions)
        {
            IEnumerable<object[]> rows = first.Execute();
            for (int i = 0; i < unions.Count; i++)
            {
                rows = rows.Concat(unions[i].Execute());
                if (statement.Unions[i].IsDistinct)
                    rows = StatementPlan.Distinct(rows, first.VisibleCount);
            }
            // Sort keys come only from the first plan; union plans never have hidden columns, so
            // the indexes refer to the same positions in every row.
            if (first.SortKeys.Count > 0)
            {
                var keys = first.SortKeys;
                // The rows are materialized and sorted with a stable OrderBy; key.Value true means
                // descending, which negates the comparison.
                rows = rows.ToList().OrderBy(r => r, Comparer<object[]>.Create((a, b) =>
                {
                    foreach (KeyValuePair<int, bool> key in keys)
                    {
                        int c = Values.CompareWithNulls(a[key.Key], b[key.Key]);
                        if (c != 0)
                            return key.Value ? -c : c;
                    }
                    return 0;
                }));
            }
            SelectClause select = statement.SelectClause;
            if (select.TopDefined)
            {
                if (select.Top.IsPercentage)
                {
                    List<object[]> all = rows.ToList();
                    // A percentage TOP rounds up. With 7 rows and TOP 50 PERCENT, 7 * 50 / 100.0 =
                    // 3.5, which rounds up to 4 rows.
                    rows = all.Take((int)Math.Ceiling(all.Count * select.Top.Count / 100.0));
                }
                else
                    rows = rows.Take(select.Top.Count);
            }
            WithRowWindowClause window = statement.OrderBy.RowWindow;
            if (window != null)
                rows = rows.Skip(Math.Max(window.FromRowNumber, 1) - 1).Take(Math.Max(window.ToRowNumber - Math.Max(window.FromRowNumber, 1) + 1, 0));
            return rows;
        }
    }

    /// <summary>Reads result rows one at a time; values past the output columns (sort keys) are not exposed.</summary>
    internal sealed class QueryResultReader : IDetailedQueryResultReader
    {
        /// <summary>
        /// Entity reference returned by GetSchema, the first statement's root.
        /// </summary>
        readonly EntityRef _root;
        /// <summary>
        /// Visible output types; their count is FieldCount, so hidden sort values at the end of
        /// each row are never addressed.
        /// </summary>
        readonly Type[] _types;
        readonly IEnumerable<object[]> _rows;
        IEnumerator<object[]> _enumerator;

        public QueryResultReader(QueryExpr query, EntityRef root, Type[] types, IEnumerable<object[]> rows, bool flatten)
        {
            Query = query;
            _root = root;
            _types = types;
            _rows = rows;
            Flatten = flatten;
        }

        public QueryExpr Query { get; private set; }

        public bool Flatten { get; private set; }

        public int FieldCount
        {
            get { return _types.Length; }
        }

        public EntityRef GetSchema()
        {
            return _root;
        }

        public Type GetFieldType(int index)
        {
            return _types[index];
        }

        public void BeginEnumeration()
        {
            // Starting again disposes any current enumerator, so a second enumeration begins at
            // the first row.
            Dispose();
            _enumerator = _rows.GetEnumerator();
        }

        public bool MoveNext()
        {
            // MoveNext starts enumeration on its first call, so callers need not call
            // BeginEnumeration.
            if (_enumerator == null)
                BeginEnumeration();
            return _enumerator.MoveNext();
        }

        public object GetValue(int index)
        {
            // Only valid after MoveNext has returned true. Null values are reported as
            // DBNull.Value.
            return _enumerator.Current[index] ?? DBNull.Value;
        }

        public void Dispose()
        {
            if (_enumerator != null)
                _enumerator.Dispose();
            _enumerator = null;
        }
    }
}
