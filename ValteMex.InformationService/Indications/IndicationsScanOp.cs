/*
 * Fits indications into the query engine's scan-operator model: the constructor hands the
 * referenced columns to ScanOp, and enumeration builds a Tuple shaped by the base class's field
 * metadata.
 */
using System.Collections.Generic;
using ValteMex.Data.Query;
using ValteMex.Data.Query.PhysicalQueryPlan;
using ValteMex.Data.SWQL.AST;

namespace ValteMex.InformationService.Indications
{
    class IndicationsScanOp: ScanOp
    {
        public IndicationsScanOp(PropertyRef[] columns)
            : base(columns)
        {
        }

        #region IEnumerable<Tuple> Members

        public override IEnumerator<Tuple> GetEnumerator()
        {
            Tuple tuple = new Tuple(fieldMetadata);
            for (int i = 0; i < 0; i++)
            {
                yield return tuple;
            }

        }

        #endregion
    }
}
