/*
 * Serves the metadata entities. At initialization it flattens the schema once into lists of
 * entities, verbs, properties and relationships, and registers a scan factory for each metadata
 * entity name. Queries then reach CreateRelation, which hands the entity reference to that factory
 * cache to build the matching scan operator, so InitializeInternal must run before any query.
 */
using System;
using System.Collections.Generic;

using ValteMex.Common.Diagnostics;
using ValteMex.Data;
using ValteMex.Data.Entity;
using ValteMex.Data.Query;
using ValteMex.Data.Query.LogicalQueryPlan;
using ValteMex.Data.Query.PhysicalQueryPlan;
using Query = ValteMex.Data.SWQL.AST;
using Schema = ValteMex.Data.Entity.SchemaModel;
using System.Reflection;
using ValteMex.Logging;
using ValteMex.InformationService.Addons;

namespace ValteMex.InformationService.MetadataProvider
{
	public class MetadataProvider : DataProvider
	{
		private static Log log = new Log();

		private ScanOpFactoryCache factory;

		protected override void InitializeInternal(Schema.Schema schema, Schema.ISchemaElementLookup<Schema.SettingElement> settings)
		{
			List<Schema.EntityType> entities = new List<Schema.EntityType>();
			List<Schema.EntityVerb> verbs = new List<Schema.EntityVerb>();
			List<Schema.Property> properties = new List<Schema.Property>();
			// The relationships are copied into a new list, and all the lists are built only here,
			// so schema changes after initialization do not show in query results.
			List<Schema.Relationship> relationships = new List<Schema.Relationship>(schema.Relationships);

			foreach (Schema.EntityType entity in schema.Entities)
			{
				entities.Add(entity);
				verbs.AddRange(entity.GetVerbs(true));
				properties.AddRange(entity.GetProperties(true));
			}

			factory = new ScanOpFactoryCache();

			factory.ScanOpFactories.Add("Metadata.Entity", new MetadataScanFactory<EntityScanOp, Schema.EntityType>(entities));
			
			factory.ScanOpFactories.Add("Metadata.Verb", new MetadataScanFactory<VerbScanOp, Schema.EntityVerb>(verbs));
			factory.ScanOpFactories.Add("Metadata.Property", new MetadataScanFactory<PropertyScanOp, Schema.Property>(properties));
			factory.ScanOpFactories.Add("Metadata.Relationship", new MetadataScanFactory<AssociationScanOp, Schema.Relationship>(relationships));
			// Three factories share the same relationship list, each with a different scan
			// operator over it.
			factory.ScanOpFactories.Add("Metadata.RelationshipReferencesStartEntity", new MetadataScanFactory<RelationReferencesStartEntityScanOp, Schema.Relationship>(relationships));
			factory.ScanOpFactories.Add("Metadata.RelationshipReferencesTargetEntity", new MetadataScanFactory<RelationReferencesTargetEntityScanOp, Schema.Relationship>(relationships));
		}

		private static void DumpQueryPlan(QueryPlan queryPlan)
		{
			// The plan is rendered as indented XML only when debug logging is enabled, so no cost
			// is paid otherwise.
			if (log.IsDebugEnabled)
			{
				using (System.IO.StringWriter stringWriter = new System.IO.StringWriter())
				using (System.Xml.XmlTextWriter textWriter = new System.Xml.XmlTextWriter(stringWriter))
				{
					textWriter.Formatting = System.Xml.Formatting.Indented;

					XmlDumper xmlDumper = new XmlDumper(textWriter);
					xmlDumper.Dump(queryPlan.Root);
					log.Debug(stringWriter.ToString());
				}
			}
		}

		/// <summary>
		/// The instance type of the metadata rows that describe the given entity's members.
		/// </summary>
		internal static string ConstructInstanceType(Schema.EntityType entity)
		{
			// Returns the same value for every entity; the argument is not read.
			return "Metadata.Property";
		}

		public override IEnumerable<Schema.Property> GetEntityColumns(string entityName)
		{
			// Column discovery is always refused with InvalidOperationException.
			throw new System.InvalidOperationException("Metadata provider does not support dynamic schema generation");
		}

		public override IEnumerable<ValteMex.Data.Query.Tuple> CreateRelation(Query.EntityRef entityReference)
		{
			if (entityReference == null)
			{
				throw new ArgumentNullException("entityReference");
			}

			return factory.MakeScanOperator(entityReference);
		}
	}
}
