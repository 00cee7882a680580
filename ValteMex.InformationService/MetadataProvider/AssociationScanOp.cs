/*
 * Produces one row per schema relationship for the Metadata.Relationship entity, filling only the
 * columns that a query references. The constructor resolves referenced property names to enum IDs
 * once, through a static name map; enumeration then walks the relationship list and switches on
 * each ID to fill the matching tuple slot.
 */
using System.Collections.Generic;
using System.Linq;
using Query = ValteMex.Data.SWQL.AST;
using Schema = ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;

namespace ValteMex.InformationService.MetadataProvider
{
	internal class AssociationScanOp : MetadataScanOp<Schema.Relationship>
	{
		// The following list of "property IDs" identifies the properties
		// of a relationship that can be projected by this scan.
		private enum PropertyID
		{
			DisplayName,
			Description,
			InstanceType,
			Name,
			BaseType,
			SourceType,
			TargetType,
			SourcePropertyName,
			TargetPropertyName,
			SourcePrimaryKeyNames,
			SourceForeignKeyNames,
			TargetPrimaryKeyNames,
			TargetForeignKeyNames,
		};

		// Map the above list into the representation needed by the metadata entity.
		static readonly Dictionary<string, PropertyID> propertyIDNames = new Dictionary<string, PropertyID>(System.StringComparer.Ordinal);

		/// <summary>
		/// Relies on DisplayName and TargetForeignKeyNames being the first and last members with
		/// default consecutive numbering, so every member gets a key equal to its own name.
		/// </summary>
		static AssociationScanOp()
		{
			for (PropertyID propertyID = PropertyID.DisplayName; propertyID <= PropertyID.TargetForeignKeyNames; ++propertyID)
			{
				propertyIDNames[propertyID.ToString()] = propertyID;
			}
		}

		PropertyID[] propertyIDs;

		public AssociationScanOp(Query.PropertyRef[] referencedProperties, List<Schema.Relationship> relationships)
			: base(referencedProperties, relationships)
		{
			propertyIDs = new PropertyID[referencedProperties.Length];

			int index = 0;
			foreach (Query.PropertyRef propertyRef in this.referencedProperties)
			{
				// The lookup is ordinal and case-sensitive, so a property called name instead of
				// Name throws KeyNotFoundException. For referenced properties Name and SourceType,
				// the array becomes [Name, SourceType], aligned index by index with the tuple
				// slots.
				propertyIDs[index++] = propertyIDNames[propertyRef.Property.Name];
			}
		}

		/// <summary>
		/// Gets the enumerator over the relationships and binds them
		/// to the requested output properties.
		/// </summary>
		public override IEnumerator<Tuple> GetEnumerator()
		{
			foreach (Schema.Relationship relationship in coll)
			{
				// The same tuple object is refilled for every relationship and yielded each time,
				// so a consumer must copy its values before moving on to the next row.
				tuple.ResetValues();

				for (int index = 0; index < referencedProperties.Length; ++index)
				{
					switch (propertyIDs[index])
					{
						case PropertyID.Description:
							// A missing description or display name is reported as DBNull rather
							// than null.
							tuple[index] = relationship.Description ?? (object)System.DBNull.Value;
							break;

						case PropertyID.DisplayName:
							tuple[index] = relationship.DisplayName ?? (object)System.DBNull.Value;
							break;

						case PropertyID.InstanceType:
							tuple[index] = "Metadata.Relationship";
							break;

						case PropertyID.BaseType:
							tuple[index] = relationship.BaseTypeName;
							break;

						case PropertyID.Name:
							tuple[index] = relationship.FullName;
							break;

						case PropertyID.SourceType:
							tuple[index] = relationship.Source.EntityTypeName;
							break;

						case PropertyID.TargetType:
							tuple[index] = relationship.Target.EntityTypeName;
							break;

						case PropertyID.SourcePropertyName:
							tuple[index] = relationship.Source.PropertyName;
							break;

						case PropertyID.TargetPropertyName:
							tuple[index] = relationship.Target.PropertyName;
							break;

						case PropertyID.SourcePrimaryKeyNames:
							// Gives one name per key mapping on the source end; the four key-name
							// columns differ only in which end they read and which side of each
							// mapping they take.
							tuple[index] = relationship.Source.PrimaryKeyMappings.Select(e => e.PrimaryKeyName).ToArray();
							break;

						case PropertyID.SourceForeignKeyNames:
							tuple[index] = relationship.Source.PrimaryKeyMappings.Select(e => e.ForeignKeyName).ToArray();
							break;

						case PropertyID.TargetPrimaryKeyNames:
							tuple[index] = relationship.Target.PrimaryKeyMappings.Select(e => e.PrimaryKeyName).ToArray();
							break;

						case PropertyID.TargetForeignKeyNames:
							tuple[index] = relationship.Target.PrimaryKeyMappings.Select(e => e.ForeignKeyName).ToArray();
							break;
						
						default:
							{
								tuple[index] = System.DBNull.Value;
							}
							break;
					}
				}

				yield return tuple;
			}
		}
	}
}
