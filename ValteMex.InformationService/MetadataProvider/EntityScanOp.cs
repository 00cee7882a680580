/*
 * Produces the rows of a metadata query over schema entity types, one row per entity in the
 * collection handed to the base class. The constructor turns each referenced property name into a
 * PropertyID at the same index, so column positions are resolved once instead of per row.
 * GetEnumerator then walks the entities and fills each column of the inherited tuple by switching
 * on that precomputed map. The same tuple object is reset, refilled and yielded for every entity,
 * so a consumer must read its values before asking for the next row.
 */
using System;
using System.Collections.Generic;
using ValteMex.Data.Query;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.SWQL.AST;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.MetadataProvider
{
    /// <summary>
    /// Lists one row per schema entity type.
    /// </summary>
    class EntityScanOp: MetadataScanOp<EntityType>
    {
        /// <summary>
        /// Kinds of column this operator can fill. DisplayName is the first member, so it is what
        /// unassigned slots in the map hold.
        /// </summary>
        enum PropertyID
        {
            DisplayName,
            Description,
            InstanceType,
            Name,
            FullName,
            Namespace,
            Type,
            BaseType,
            IsAbstract,
            IsSingleton,
            IsDynamic
        };
        /// <summary>
        /// Column i of each row is filled according to propertyIDs[i]. For example, referenced
        /// properties Name and IsAbstract give the map [Name, IsAbstract], so tuple[0] gets the
        /// entity name and tuple[1] its abstract flag.
        /// </summary>
        PropertyID[] propertyIDs;
        public EntityScanOp(PropertyRef[] referencedProperties, List<EntityType> entities)
            : base(referencedProperties, entities)
        {
            // A property name that matches nothing keeps the enum default, DisplayName.
            propertyIDs = new PropertyID[referencedProperties.Length];
            // i is the column index. It advances for every referenced property, matched or not, so
            // the map stays aligned with the query's columns.
            int i = 0;
            foreach (PropertyRef prop in referencedProperties)
            {
                // The match is ordinal and case-sensitive, so "displayname" matches nothing here
                // and falls back to the default.
                if (String.CompareOrdinal(prop.Property.Name, "DisplayName") == 0)
                {
                    propertyIDs[i] = PropertyID.DisplayName;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "Description") == 0)
                {
                    propertyIDs[i] = PropertyID.Description;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "InstanceType") == 0)
                {
                    propertyIDs[i] = PropertyID.InstanceType;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "Name") == 0)
                {
                    propertyIDs[i] = PropertyID.Name;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "FullName") == 0)
                {
                    propertyIDs[i] = PropertyID.FullName;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "Namespace") == 0)
                {
                    propertyIDs[i] = PropertyID.Namespace;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "Type") == 0)
                {
                    propertyIDs[i] = PropertyID.Type;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "BaseType") == 0)
                {
                    propertyIDs[i] = PropertyID.BaseType;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "IsAbstract") == 0)
                {
                    propertyIDs[i] = PropertyID.IsAbstract;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "IsSingleton") == 0)
                {
                    propertyIDs[i] = PropertyID.IsSingleton;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "IsDynamic") == 0)
                {
                    propertyIDs[i] = PropertyID.IsDynamic;
                }
                i++;
            }

        }


        public override IEnumerator<Tuple> GetEnumerator()
        {
            foreach (EntityType entityType in coll)
            {
                // Values left over from the previous entity are cleared before this row is filled.
                tuple.ResetValues();
                for (int i = 0; i < propertyIDs.Length; i++)
                {
                    switch (propertyIDs[i])
                    {
                        case PropertyID.Description:
                            // A null text becomes DBNull so the column reads as a database null.
                            // Name, FullName and BaseTypeName are stored as they are, without this
                            // conversion.
                            tuple[i] = (object)entityType.Description ?? DBNull.Value;
                            break;
                        case PropertyID.DisplayName:
                            tuple[i] = (object)entityType.DisplayName ?? DBNull.Value;
                            break;
                        case PropertyID.InstanceType:
                            // Every row in this scan reports the same fixed instance type.
                            tuple[i] = "Metadata.Entity";
                            break;
                        case PropertyID.Name:
                            tuple[i] = entityType.Name;
                            break;
                        case PropertyID.FullName:
                            tuple[i] = entityType.FullName;
                            break;
                        case PropertyID.Namespace:
                            // Namespace is FullName up to its last dot, so "A.B.Node" gives "A.B".
                            // A name with no dot makes LastIndexOf return -1 and Substring throw.
                            tuple[i] = entityType.FullName.Substring(0, entityType.FullName.LastIndexOf('.'));
                            break;
                        case PropertyID.IsAbstract:
                            tuple[i] = entityType.IsAbstract;
                            break;
                        case PropertyID.IsSingleton:
                            // Entities are always reported as not singleton.
                            tuple[i] = false;
                            break;
                        case PropertyID.IsDynamic:
                            tuple[i] = entityType.IsDynamic;
                            break;
                        case PropertyID.Type:
                            // Type and FullName produce the same value.
                            tuple[i] = entityType.FullName;
                            break;
                        case PropertyID.BaseType:
                            tuple[i] = entityType.BaseTypeName;
                            break;
                        default:
                            tuple[i] = DBNull.Value;
                            break;
                    }
                }
                // The yielded object is the same tuple for every entity, so a caller that keeps
                // the reference sees it overwritten on the next step.
                yield return tuple;
            }
        }


    }
}
