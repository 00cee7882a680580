using System.Collections.Generic;
using ValteMex.Data.Query;
using ValteMex.Data.Query.Expressions;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Addons;

namespace ValteMex.InformationService.DataProviders
{
    /// <summary>
    /// Generic database provider based on OleDb connections.
    /// </summary>
    public class OleDbDataProvider : SqlDataProvider 
    {
        /// <summary>Queries entity with particular entity reference.</summary>
        /// <param name="entityRef">Entity reference.</param>
        /// <returns>Query results.</returns>
        public override IEnumerable<Tuple> CreateRelation(EntityRef entityRef)
        {
            // Whole-entity reads go through the table relation, which builds its own SELECT from
            // the entity's columns.
            return new OleDbTableRelation(entityRef, ConnectionString);
        }

        /// <summary>Queries with particular selects statement and fields.</summary>
        /// <param name="selectStatement">Select statement.</param>
        /// <param name="fields">Fields.</param>
        /// <returns>Query results.</returns>
        public override IEnumerable<Tuple> CreateRelation(SelectStatement selectStatement, ICollection<FieldMetadata> fields)
        {
            // Passes this provider so SQL generation can account for the database type behind the
            // connection.
            return new OleDbQueryRelation(this, selectStatement, ConnectionString, fields);
        }

        /// <summary>Queries entity with particular entity reference, filtered on the database.</summary>
        public override IEnumerable<Tuple> CreateFilteredRelation(EntityRef entityRef, Expression filter)
        {
            return new OleDbTableRelation(entityRef, SqlExpressionGenerator.GenerateSQL(filter), ConnectionString);
        }
    }
}
