using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.Data.Query.Expressions;
using ValteMex.Data.SWQL.AST;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.Addons
{
    public interface ISchemaProvider
    {
        event EventHandler SchemaChanged;
    }

    public interface IDataProvider
    {
        IEnumerable<string> GetSupportedFunctions();
    }

    /// <summary>A provider that can filter an entity's rows at the source.</summary>
    public interface IDataProviderWithFilters
    {
        bool EntitySupportsFilters(EntityRef entityRef);

        IEnumerable<Tuple> CreateFilteredRelation(EntityRef entityRef, Expression filter);
    }

    /// <summary>
    /// Base of the data providers a schema names. Initialize runs once, after construction.
    /// </summary>
    public abstract class DataProvider : IDataProvider, ISchemaProvider
    {
        protected List<FunctionElement> _functions = new List<FunctionElement>();

        public event EventHandler SchemaChanged;

        protected Schema Schema { get; private set; }

        /// <summary>Stores the schema, takes the schema-declared functions, then runs InitializeInternal.</summary>
        public void Initialize(Schema schema, ISchemaElementLookup<SettingElement> settings, IEnumerable<FunctionElement> functions)
        {
            if (schema == null)
                throw new ArgumentNullException("schema");
            Schema = schema;
            if (functions != null)
                _functions.AddRange(functions);
            InitializeInternal(schema, settings);
        }

        protected abstract void InitializeInternal(Schema schema, ISchemaElementLookup<SettingElement> settings);

        /// <summary>True when the entity's columns come from storage names rather than from the schema alone.</summary>
        public virtual bool RequiresExpansion
        {
            get { return false; }
        }

        /// <summary>True when whole statements may be sent to this provider.</summary>
        public virtual bool SupportPassThrough
        {
            get { return false; }
        }

        public virtual bool TableSupportPassThrough(string tableName)
        {
            return false;
        }

        public IEnumerable<string> GetSupportedFunctions()
        {
            return _functions.Select(f => f.Name).ToList();
        }

        /// <summary>Columns of a dynamic entity; an empty set means any column is accepted.</summary>
        public abstract IEnumerable<Property> GetEntityColumns(string entityName);

        /// <summary>All rows of one entity, one value per entityRef.Columns item, in that order.</summary>
        public abstract IEnumerable<Tuple> CreateRelation(EntityRef entityRef);

        /// <summary>Rows of a whole statement, rewritten to storage names; one field per select column.</summary>
        public virtual IEnumerable<Tuple> CreateRelation(SelectStatement selectStatement, ICollection<FieldMetadata> fields)
        {
            throw new NotSupportedException(GetType().Name + " does not run whole statements.");
        }

        /// <summary>Returns the call itself when the provider has no translation for it.</summary>
        public virtual SwqlExpression TranslateFunction(FunctionCallExpression functionCall)
        {
            return functionCall;
        }
    }
}
