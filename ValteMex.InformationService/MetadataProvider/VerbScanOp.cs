/*
 * Produces the metadata rows for verbs: each EntityVerb in the base class's collection becomes one
 * tuple whose columns follow the order of the referenced properties. The constructor maps each
 * property name to a PropertyID once, so enumeration only switches on the precomputed IDs.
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
    /// Lists one row per verb of every entity type, inherited verbs included.
    /// </summary>
    class VerbScanOp : MetadataScanOp<EntityVerb>
    {
        enum PropertyID
        {
            Unknown,
            InstanceType,
            EntityName,
            Name,
            MethodName,
            CodeBehind,
            PreserveRefs,
            IsInherited
        };

        PropertyID[] propertyIDs;

        public VerbScanOp(PropertyRef[] referencedProperties, List<EntityVerb> verbs)
            : base(referencedProperties, verbs)
        {
            propertyIDs = new PropertyID[referencedProperties.Length];
            for (int i = 0; i < referencedProperties.Length; i++)
            {
                PropertyID id;
                // Matching is case-sensitive. A name with no enum member keeps the default
                // Unknown, and its column is never assigned below.
                if (Enum.TryParse(referencedProperties[i].Property.Name, false, out id))
                    propertyIDs[i] = id;
            }
        }

        public override IEnumerator<Tuple> GetEnumerator()
        {
            foreach (EntityVerb verb in coll)
            {
                // The same tuple instance is refilled and yielded for every verb, so a consumer
                // must read its values before moving to the next one.
                tuple.ResetValues();
                for (int i = 0; i < propertyIDs.Length; i++)
                {
                    switch (propertyIDs[i])
                    {
                        case PropertyID.InstanceType:
                            tuple[i] = "Metadata.Verb";
                            break;
                        case PropertyID.EntityName:
                            tuple[i] = verb.OwnerEntity.FullName;
                            break;
                        case PropertyID.Name:
                            tuple[i] = verb.Name;
                            break;
                        case PropertyID.MethodName:
                            // A null method name becomes DBNull.Value, so the column reads as NULL
                            // rather than a CLR null; CodeBehind and PreserveRefs below do the
                            // same.
                            tuple[i] = (object)verb.MethodName ?? DBNull.Value;
                            break;
                        case PropertyID.CodeBehind:
                            tuple[i] = (object)verb.CodeBehind ?? DBNull.Value;
                            break;
                        case PropertyID.PreserveRefs:
                            tuple[i] = (object)verb.PreserveRefs ?? DBNull.Value;
                            break;
                        case PropertyID.IsInherited:
                            tuple[i] = verb.IsInherited;
                            break;
                    }
                }
                yield return tuple;
            }
        }
    }
}
