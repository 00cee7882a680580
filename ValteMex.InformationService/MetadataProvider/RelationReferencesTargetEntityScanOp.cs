/*
 * Produces one metadata row for each relationship that has a base type, describing it as a
 * relationship that references a target entity. The constructor maps each requested property name
 * to an enum value once, so enumeration only switches on that value. Column i of every row holds
 * the value for the i-th requested property.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.Data.SWQL;
using ValteMex.Data.SWQL.AST;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.MetadataProvider
{
    internal class RelationReferencesTargetEntityScanOp : MetadataScanOp<Relationship>
    {
        private enum PropertyID { DisplayName, Description, InstanceType, RelationshipName, EntityName }
        /// <summary>
        /// Parallel to the referenced properties: propertyIDs[i] says which value goes into column
        /// i of each row.
        /// </summary>
        private PropertyID[] propertyIDs;

        public RelationReferencesTargetEntityScanOp(PropertyRef[] referencedProperties, List<Relationship> relationships) : base(referencedProperties, relationships) 
        {
            propertyIDs = new PropertyID[referencedProperties.Length];

            int i = 0;
            foreach (PropertyRef propertyRef in referencedProperties)
            {
                // Names are compared ordinally, so matching is case-sensitive.
                if (string.CompareOrdinal(propertyRef.Property.Name, "DisplayName") == 0)
                    propertyIDs[i] = PropertyID.DisplayName;
                else if (string.CompareOrdinal(propertyRef.Property.Name, "Description") == 0)
                    propertyIDs[i] = PropertyID.Description;
                else if (string.CompareOrdinal(propertyRef.Property.Name, "InstanceType") == 0)
                    propertyIDs[i] = PropertyID.InstanceType;
                else if (string.CompareOrdinal(propertyRef.Property.Name, "EntityName") == 0)
                    propertyIDs[i] = PropertyID.EntityName;
                else if (string.CompareOrdinal(propertyRef.Property.Name, "RelationshipName") == 0)
                    propertyIDs[i] = PropertyID.RelationshipName;
                ++i;
            }
        }

        public override IEnumerator<Tuple> GetEnumerator()
        {
            foreach (Relationship relationship in coll)
            {
                // Relationships with a null or empty base type name produce no row.
                if (!string.IsNullOrEmpty(relationship.BaseTypeName))
                {
                    // The same inherited tuple is reset and refilled for each relationship, so a
                    // consumer must read a yielded row before advancing.
                    tuple.ResetValues();
                    //cycle over requested properties and calculate the appropriate value
                    for (int i = 0; i < propertyIDs.Length; ++i)
                    {
                        switch (propertyIDs[i])
                        {
                            case PropertyID.Description:
                                // A missing description or display name is reported as
                                // DBNull.Value rather than null.
                                tuple[i] = (object)relationship.Description ?? DBNull.Value;
                                break;
                            case PropertyID.DisplayName:
                                tuple[i] = (object)relationship.DisplayName ?? DBNull.Value;
                                break;
                            case PropertyID.InstanceType:
                                // For example, requesting EntityName then InstanceType gives rows
                                // whose column 0 is the target's entity type name and column 1 is
                                // this constant.
                                tuple[i] = "Metadata.RelationshipReferencesTargetEntity";
                                break;
                            case PropertyID.EntityName:
                                tuple[i] = relationship.Target.EntityTypeName;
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
