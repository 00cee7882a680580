/*
 * Builds query rows that describe schema properties. The constructor turns each requested column
 * name into a PropertyID once, keeping the columns' order, so that propertyIDs[i] stands for
 * column i. GetEnumerator then walks coll lazily and, for each property, fills one Tuple by
 * running through propertyIDs in that same order. Boolean flags and text bounds that are null in
 * the schema come out as false or as empty strings, so callers get no nulls for those columns. For
 * example, if the requested columns are Name and IsMetric and a property's IsMetric is unset, the
 * row reads ("its name", false).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ValteMex.Data.SWQL.AST;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.MetadataProvider
{
    /// <summary>
    /// Yields one tuple per property, holding only the metadata columns the query asks for, in the
    /// order asked.
    /// </summary>
    internal class PropertyScanOp : MetadataScanOp<Property>
    {
        /// <summary>
        /// Holds one case per metadata column this scan can fill. IsKeys is the case chosen when
        /// the requested column is named "IsKey".
        /// </summary>
        enum PropertyID
        {
            DisplayName,
            Description,
            InstanceType,
            EntityName,
            Name,
            Type,
            IsMetric,
            Units,
            IsNavigable,
            IsInherited,
            IsInjected,
            IsKeys,
            IsSortable,
            MaxValue,
            MinValue
        }

        /// <summary>
        /// Runs in step with referencedProperties: entry i is both the requested column's position
        /// and its slot in every tuple.
        /// </summary>
        PropertyID[] propertyIDs;

        public PropertyScanOp(PropertyRef[] referencedProperties, List<Property> properties)
            : base(referencedProperties, properties)
        {

            // Looked up once here so enumeration switches on an enum instead of comparing strings
            // per row.
            propertyIDs = new PropertyID[referencedProperties.Length];
            // Moves forward once per reference, in the order the references were given, so each ID
            // lands at its column's index.
            int i = 0;
            foreach (PropertyRef p in referencedProperties)
            {
                // Names match exactly and case-sensitively. An unmatched name leaves the slot at
                // 0, which reads as DisplayName.
                if (string.CompareOrdinal(p.Property.Name, "DisplayName") == 0)
                    propertyIDs[i] = PropertyID.DisplayName;
                else if (string.CompareOrdinal(p.Property.Name, "Description") == 0)
                    propertyIDs[i] = PropertyID.Description;
                else if (string.CompareOrdinal(p.Property.Name, "InstanceType") == 0)
                    propertyIDs[i] = PropertyID.InstanceType;
                else if (string.CompareOrdinal(p.Property.Name, "EntityName") == 0)
                    propertyIDs[i] = PropertyID.EntityName;
                else if (string.CompareOrdinal(p.Property.Name, "Name") == 0)
                    propertyIDs[i] = PropertyID.Name;
                else if (string.CompareOrdinal(p.Property.Name, "Type") == 0)
                    propertyIDs[i] = PropertyID.Type;
                else if (string.CompareOrdinal(p.Property.Name, "IsMetric") == 0)
                    propertyIDs[i] = PropertyID.IsMetric;
                else if (string.CompareOrdinal(p.Property.Name, "Units") == 0)
                    propertyIDs[i] = PropertyID.Units;
                else if (string.CompareOrdinal(p.Property.Name, "IsNavigable") == 0)
                    propertyIDs[i] = PropertyID.IsNavigable;
                else if (string.CompareOrdinal(p.Property.Name, "IsInherited") == 0)
                    propertyIDs[i] = PropertyID.IsInherited;
                else if (string.CompareOrdinal(p.Property.Name, "IsInjected") == 0)
                    propertyIDs[i] = PropertyID.IsInjected;
                else if (string.CompareOrdinal(p.Property.Name, "IsKey") == 0)
                    propertyIDs[i] = PropertyID.IsKeys;
                else if (string.CompareOrdinal(p.Property.Name, "IsSortable") == 0)
                    propertyIDs[i] = PropertyID.IsSortable;
                else if (string.CompareOrdinal(p.Property.Name, "MaxValue") == 0)
                    propertyIDs[i] = PropertyID.MaxValue;
                else if (string.CompareOrdinal(p.Property.Name, "MinValue") == 0)
                    propertyIDs[i] = PropertyID.MinValue;

                // Moves forward even when no name matched, so the columns after an unknown name
                // keep their positions.
                i++;
            }
        }

        /// <summary>
        /// Nothing runs until the first MoveNext. Each new enumeration reads coll again and builds
        /// new tuples.
        /// </summary>
        public override IEnumerator<Tuple> GetEnumerator()
        {
            foreach (Property property in coll)
            {
                // One slot per requested column, carrying that column's field metadata.
                Tuple t = new Tuple(fieldMetadata);
                // Starts again at 0 for each property, because slot positions are the same on
                // every row.
                int i = 0;
                foreach (PropertyID p in propertyIDs)
                {
                    switch (p)
                    {
                        case PropertyID.DisplayName:
                            t[i] = property.DisplayName;
                            break;
                        case PropertyID.Description:
                            t[i] = property.Description;
                            break;
                        case PropertyID.InstanceType:
                            // Takes its value from the owning entity and not from the property, as
                            // EntityName does below.
                            t[i] = MetadataProvider.ConstructInstanceType(property.OwnerEntity);
                            break;
                        case PropertyID.EntityName:
                            // This is the owner's full name. The property's own name comes from
                            // the Name case.
                            t[i] = property.OwnerEntity.FullName;
                            break;
                        case PropertyID.Name:
                            t[i] = property.Name;
                            break;
                        case PropertyID.Type:
                            t[i] = property.TypeName;
                            break;
                        case PropertyID.IsMetric:
                            // A nullable flag left unset in the schema reads as false.
                            t[i] = property.IsMetric == null ? false : (bool)property.IsMetric;
                            break;
                        case PropertyID.Units:
                            // Missing units and value bounds come out as empty strings rather than
                            // null.
                            t[i] = property.Units == null ? string.Empty : property.Units;
                            break;
                        case PropertyID.IsNavigable:
                            t[i] = property.IsNavigable == null ? false : (bool)property.IsNavigable;
                            break;
                        case PropertyID.IsInherited:
                            t[i] = property.IsInherited == null ? false : (bool)property.IsInherited;
                            break;
                        case PropertyID.IsInjected:
                            t[i] = property.IsInjected == null ? false : (bool)property.IsInjected;
                            break;
                        // A request for "IsKey" is handled here, and its null becomes false just
                        // as it does for the other flags.
                        case PropertyID.IsKeys:
                            t[i] = property.IsKey == null ? false : (bool)property.IsKey;
                            break;
                        case PropertyID.IsSortable:
                            t[i] = property.IsSortable == null ? false : (bool)property.IsSortable;
                            break;
                        case PropertyID.MaxValue:
                            // For example, a property with no MaxValue gives "" in this slot, not
                            // null.
                            t[i] = property.MaxValue == null ? string.Empty : property.MaxValue;
                            break;
                        case PropertyID.MinValue:
                            t[i] = property.MinValue == null ? string.Empty : property.MinValue;
                            break;
                        default:
                            throw new ArgumentException(string.Format("Unknown propertyID {0}", p));
                    }
                    // Keeps the tuple slot matched to the position of the current ID in
                    // propertyIDs.
                    i++;
                }
                // One tuple is yielded for each property, even when no columns were requested; in
                // that case the tuple has no slots. An empty coll yields no rows.
                yield return t;
            }
        }
    }
}
