using System;
using System.Collections.Generic;

using Query = ValteMex.Data.SWQL.AST;
using Schema = ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.Data.Query.PhysicalQueryPlan;
using ValteMex.InformationService.Addons;

namespace ValteMex.InformationService.MetadataProvider
{
	// Metadata scan factories and operators are instance size-of-1 with respect
	// to their base enumeration of metadata entities, as the entity list doesn't
	// change at runtime and thus doesn't need to be reconstructed on each query.
	internal class MetadataScanFactory<TScanOp, TEntity> : ScanOpFactoryBase
		where TScanOp : MetadataScanOp<TEntity>
	{
		/// <summary>
		/// This initializer is always replaced in the constructor by the list passed in, which is
		/// shared, not copied.
		/// </summary>
		private readonly List<TEntity> entities = new List<TEntity>();

		public MetadataScanFactory(List<TEntity> entities)
		{
			if (entities == null)
			{
				throw new ArgumentNullException("entities");
			}
			this.entities = entities;
		}

		public override ScanOp MakeScanOp(Query.PropertyRef[] referencedProperties)
		{
			// TScanOp must expose a public constructor taking (PropertyRef[], List<TEntity>);
			// otherwise this fails at run time, not compile time.
			return (TScanOp)Activator.CreateInstance(typeof(TScanOp), referencedProperties, entities);
		}
	}
}
