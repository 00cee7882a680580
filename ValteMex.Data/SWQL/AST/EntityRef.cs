using System;
using System.Collections.Generic;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.InformationService.Addons;

namespace ValteMex.Data.SWQL.AST
{
    /// <summary>
    /// One bound entity occurrence in a query: the FROM/JOIN source or a navigation target, with the
    /// columns its scan must deliver (Columns, in tuple order) and the entities reached from it.
    /// </summary>
    public class EntityRef
    {
        readonly List<PropertyRef> _columns = new List<PropertyRef>();
        readonly List<KeyValuePair<string, EntityRef>> _linked = new List<KeyValuePair<string, EntityRef>>();
        readonly Dictionary<string, PropertyRef> _propertyRefs = new Dictionary<string, PropertyRef>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, ComputedPropertyRef> _computed = new Dictionary<string, ComputedPropertyRef>(StringComparer.OrdinalIgnoreCase);

        public EntityRef(string alias, EntityType entity, StorageElement table)
        {
            Alias = alias;
            Entity = entity;
            Table = table;
        }

        public string Alias { get; private set; }

        public EntityType Entity { get; private set; }

        /// <summary>The storage table (FullName) the entity's provider reads.</summary>
        public StorageElement Table { get; private set; }

        /// <summary>Properties the scan delivers, in tuple order.</summary>
        public IEnumerable<PropertyRef> Columns
        {
            get { return _columns; }
        }

        /// <summary>The tables the entity's columns come from: the entity itself.</summary>
        public IEnumerable<EntityRef> Tables
        {
            get { yield return this; }
        }

        /// <summary>Joined and navigated entities, keyed by navigation property or alias.</summary>
        public IEnumerable<KeyValuePair<string, EntityRef>> LinkedEntities
        {
            get { return _linked; }
        }

        public IDictionary<string, PropertyRef> PropertyRefs
        {
            get { return _propertyRefs; }
        }

        public IDictionary<string, ComputedPropertyRef> ComputedPropertyRefs
        {
            get { return _computed; }
        }

        internal DataProvider Provider { get; set; }

        /// <summary>Position of this entity's first column in the engine's combined row.</summary>
        internal int Offset { get; set; }

        internal int ColumnCount
        {
            get { return _columns.Count; }
        }

        internal void AddLinked(string name, EntityRef entity)
        {
            _linked.Add(new KeyValuePair<string, EntityRef>(name, entity));
        }

        /// <summary>The ref of a property, added to the scan's columns on first use.</summary>
        internal PropertyRef GetColumn(Property property)
        {
            PropertyRef pr;
            if (!_propertyRefs.TryGetValue(property.Name, out pr))
            {
                pr = new PropertyRef(this, property, _columns.Count);
                _propertyRefs.Add(property.Name, pr);
                _columns.Add(pr);
            }
            return pr;
        }
    }

    public class PropertyRef
    {
        internal PropertyRef(EntityRef parent, Property property, int scanIndex)
        {
            Parent = parent;
            Property = property;
            ScanIndex = scanIndex;
            Ordinal = -1;
            if (property != null)
            {
                ConceptualPropertyType = ConceptualPropertyType.FromName(property.TypeName);
                Alias = OutputName = property.Name;
                if (string.Equals(property.Kind, "XmlStore", StringComparison.OrdinalIgnoreCase))
                    Storage = new PropertyStorage(PropertyRefKind.XmlStore);
            }
        }

        public Property Property { get; private set; }

        public EntityRef Parent { get; private set; }

        /// <summary>Output column index, or -1 when the property is read but not returned.</summary>
        public int Ordinal { get; set; }

        public string Alias { get; set; }

        public string OutputName { get; set; }

        public bool SupportsXmlSerializer { get; set; }

        public bool UseAsXmlSerializerKey { get; set; }

        public PropertyRefKind Kind
        {
            get { return Storage == null ? PropertyRefKind.Column : Storage.Kind; }
        }

        public PropertyStorage Storage { get; private set; }

        public ConceptualPropertyType ConceptualPropertyType { get; protected set; }

        public string FullName
        {
            get { return Parent == null ? OutputName : Parent.Alias + "." + Property.Name; }
        }

        /// <summary>Position in the parent's scan tuple.</summary>
        internal int ScanIndex { get; private set; }
    }

    public class PropertyStorage
    {
        public PropertyStorage(PropertyRefKind kind)
        {
            Kind = kind;
        }

        public PropertyRefKind Kind { get; private set; }
    }

    /// <summary>An output column computed from an expression (functions, arithmetic, aggregates).</summary>
    public class ComputedPropertyRef : PropertyRef
    {
        public ComputedPropertyRef(string outputName, ConceptualPropertyType type, int ordinal)
            : base(null, null, -1)
        {
            Alias = OutputName = outputName;
            ConceptualPropertyType = type;
            Ordinal = ordinal;
        }
    }
}
