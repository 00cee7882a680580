/*
 * Serves indications as a data provider that needs no settings and cannot report entity columns;
 * each query against an entity becomes an IndicationsScanOp over the columns the query requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.InformationService.Addons;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Indications;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.Indications
{
    public class IndicationsProvider : DataProvider
    {
        protected override void InitializeInternal(Schema schema, ISchemaElementLookup<SettingElement> settings)
        {
        }

        public override IEnumerable<Property> GetEntityColumns(string entityName)
        {
            throw new InvalidOperationException("Metadata provider does not support dynamic schema generation");
        }

        public override IEnumerable<Tuple> CreateRelation(EntityRef entityRef)
        {
            // The requested columns are copied to an array before being passed to the scan.
            return new IndicationsScanOp(entityRef.Columns.ToArray());
        }
    }
}
