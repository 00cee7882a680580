/*
 * Base for scan operators over an in-memory metadata list. It rejects a null list and builds one
 * Tuple from the inherited field metadata, which subclasses reuse for every row they yield.
 */
using System;
using System.Collections.Generic;
using ValteMex.Data.Query;
using ValteMex.Data.Query.PhysicalQueryPlan;
using ValteMex.Data.SWQL.AST;
using Tuple = ValteMex.Data.Query.Tuple;


namespace ValteMex.InformationService.MetadataProvider
{
    abstract class MetadataScanOp<T>: ScanOp
    {
        protected readonly List<T> coll;
        protected readonly Tuple tuple;
        public MetadataScanOp(PropertyRef[] referencedProperties, List<T> coll)
            : base(referencedProperties)
        {
            if(coll == null)
            {
                throw new ArgumentNullException("coll");
            }
            this.coll = coll;
            tuple = new Tuple(fieldMetadata);
        }
    }
}
