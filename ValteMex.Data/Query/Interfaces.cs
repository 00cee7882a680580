using System;
using System.Security.Principal;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Addons;

namespace ValteMex.Data.Query
{
    /// <summary>Forward-only result rows; BeginEnumeration starts (or restarts) the pass.</summary>
    public interface IQueryResultReader : IDisposable
    {
        QueryExpr Query { get; }

        int FieldCount { get; }

        Type GetFieldType(int index);

        void BeginEnumeration();

        bool MoveNext();

        object GetValue(int index);
    }

    public interface IDetailedQueryResultReader : IQueryResultReader
    {
        /// <summary>False when the query asked for nested XML (RETURN XML AUTO).</summary>
        bool Flatten { get; }

        /// <summary>The first FROM entity, with its linked entities, columns and output ordinals.</summary>
        EntityRef GetSchema();
    }

    public interface ILimitationProvider
    {
        QueryExpr ApplyLimitations(ISchema schema, QueryExpr query, IIdentity identity);

        bool SupportEntityLimitation { get; }

        bool SupportStorageLimitation { get; }
    }

    public interface IDataProviderCatalog
    {
        bool TryGetDataProviderForEntity(string entityTypeName, out IDataProvider dataProvider);
    }

    /// <summary>Everything one query runs with. Current is per thread, as the service runs calls concurrently.</summary>
    public class QueryExecutionContext
    {
        [ThreadStatic]
        static QueryExecutionContext _current;

        public QueryExecutionContext(Schema schema, IDataProviderCatalog catalog, ILimitationProvider limitations, IIdentity identity, string endpointName)
        {
            if (schema == null)
                throw new ArgumentNullException("schema");
            if (catalog == null)
                throw new ArgumentNullException("catalog");
            Schema = schema;
            Catalog = catalog;
            Limitations = limitations;
            Identity = identity;
        }

        public static QueryExecutionContext Current
        {
            get { return _current; }
            set { _current = value; }
        }

        public Schema Schema { get; private set; }

        public IDataProviderCatalog Catalog { get; private set; }

        public ILimitationProvider Limitations { get; private set; }

        public IIdentity Identity { get; private set; }
    }
}
