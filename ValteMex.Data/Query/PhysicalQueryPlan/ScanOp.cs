/*
 * Turns an entity reference into a source of rows. ScanOpFactoryCache finds the ScanOpFactoryBase
 * registered under the entity's full name and asks it for a ScanOp over the entity's columns. Each
 * ScanOp yields Tuple rows whose values follow the order of the referenced properties. Its
 * fieldMetadata records the index, full name and conceptual type of each position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ValteMex.Data.Entity;
using ValteMex.Data.SWQL.AST;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.Data.Query.PhysicalQueryPlan
{
    /// <summary>Rows of one entity, one value per referenced property, in that order.</summary>
    public abstract class ScanOp : IEnumerable<Tuple>
    {
        protected PropertyRef[] referencedProperties;
        protected FieldMetadata[] fieldMetadata;

        protected ScanOp(PropertyRef[] referencedProperties)
        {
            if (referencedProperties == null)
                throw new ArgumentNullException("referencedProperties");
            this.referencedProperties = referencedProperties;
            // Built once per scan so that subclasses can describe each output position. Entry i
            // describes referencedProperties[i].
            fieldMetadata = new FieldMetadata[referencedProperties.Length];
            for (int i = 0; i < referencedProperties.Length; i++)
                fieldMetadata[i] = new FieldMetadata(i, referencedProperties[i].FullName, referencedProperties[i].ConceptualPropertyType);
        }

        public abstract IEnumerator<Tuple> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class ScanOpFactoryBase
    {
        public abstract ScanOp MakeScanOp(PropertyRef[] referencedProperties);
    }

    /// <summary>Scan factories keyed by entity full name.</summary>
    public class ScanOpFactoryCache
    {
        /// <summary>
        /// Keys ignore case, so an entity name looked up in a different case from the one it was
        /// registered with still matches. Factories are registered through ScanOpFactories.
        /// </summary>
        readonly Dictionary<string, ScanOpFactoryBase> _factories = new Dictionary<string, ScanOpFactoryBase>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, ScanOpFactoryBase> ScanOpFactories
        {
            get { return _factories; }
        }

        public ScanOp MakeScanOperator(EntityRef entityRef)
        {
            ScanOpFactoryBase factory;
            if (!_factories.TryGetValue(entityRef.Entity.FullName, out factory))
                throw new EntityQueryException(string.Format("No scan is defined for entity {0}", entityRef.Entity.FullName));
            // The columns are copied into an array in their EntityRef order, and that order
            // becomes the value order of every row the scan yields.
            return factory.MakeScanOp(entityRef.Columns.ToArray());
        }
    }
}
