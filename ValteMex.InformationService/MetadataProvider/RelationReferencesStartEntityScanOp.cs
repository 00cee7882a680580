/*
 * Yields one row for each relationship that has a base type name, describing that relationship as
 * a reference from its source entity. The constructor translates the query's referenced property
 * names, in column order, into PropertyID values, so enumeration only switches on that array.
 * Every row refills the single shared tuple, so a consumer must read it before advancing.
 */
using System;
using System.Collections.Generic;
using ValteMex.Data.Query;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.SWQL.AST;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.MetadataProvider
{
    class RelationReferencesStartEntityScanOp: MetadataScanOp<Relationship>
    {
        enum PropertyID
        {
            DisplayName,
            Description,
            InstanceType,
            RelationshipName,
            EntityName
        };
        /// <summary>
        /// Slot i selects the value for column i. A property name matching none of the five leaves
        /// its slot at the enum default, DisplayName.
        /// </summary>
        PropertyID[] propertyIDs;
        public RelationReferencesStartEntityScanOp(PropertyRef[] referencedProperties, List<Relationship> relationships)
            : base(referencedProperties, relationships)
        {
            propertyIDs = new PropertyID[referencedProperties.Length];
            int i = 0;
            foreach (PropertyRef prop in referencedProperties)
            {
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
                else if (String.CompareOrdinal(prop.Property.Name, "EntityName") == 0)
                {
                    propertyIDs[i] = PropertyID.EntityName;
                }
                else if (String.CompareOrdinal(prop.Property.Name, "RelationshipName") == 0)
                {
                    propertyIDs[i] = PropertyID.RelationshipName;
                }
                i++;
            }
        }




        public override IEnumerator<Tuple> GetEnumerator()
        {
            foreach (Relationship relationship in coll)
            {
                // A relationship with a null or empty BaseTypeName produces no row.
                if(!String.IsNullOrEmpty(relationship.BaseTypeName))
                {
                    // The tuple is reused across rows, so the previous row's values are cleared
                    // first.
                    tuple.ResetValues();
                    // For columns RelationshipName then InstanceType, slot 0 gets
                    // relationship.FullName and slot 1 gets the constant type name.
                    for (int i = 0; i < propertyIDs.Length; i++)
                    {
                        switch (propertyIDs[i])
                        {
                            case PropertyID.Description:
                                // The object cast lets ?? combine a string with DBNull, so a
                                // missing description is stored as DBNull.Value rather than null.
                                tuple[i] = (object)relationship.Description ?? DBNull.Value;
                                break;
                            case PropertyID.DisplayName:
                                tuple[i] = (object)relationship.DisplayName ?? DBNull.Value;
                                break;
                            case PropertyID.InstanceType:
                                tuple[i] = "Metadata.RelationshipReferencesStartEntity";
                                break;
                            case PropertyID.EntityName:
                                tuple[i] = relationship.Source.EntityTypeName;
                                break;
                            case PropertyID.RelationshipName:
                                tuple[i] = relationship.FullName;
                                break;
                        }
                    }
                    yield return tuple;
                }
            }
        }

    }
}
