/*
 * Holds the in-memory model a schema file is parsed into: providers with their settings and
 * functions, entity types with properties, verbs and storage, and relationships with key mappings.
 * SchemaElementCollection gives name-keyed, duplicate-rejecting, case-insensitive lookup while
 * keeping declaration order. EntityType resolves its base type through the owning Schema by name.
 * On request it merges base-type properties and verbs in as copies marked inherited and owned by
 * the derived entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ValteMex.Data.Entity.SchemaModel
{
    public interface ISchema
    {
    }

    public interface ISchemaElementLookup<T> : IEnumerable<T>
    {
        bool ContainsKey(string name);

        bool TryGetValue(string name, out T element);
    }

    /// <summary>Named elements in declaration order, looked up by name without regard to case.</summary>
    public class SchemaElementCollection<T> : ISchemaElementLookup<T>
    {
        /// <summary>
        /// The list keeps declaration order for enumeration. The dictionary serves lookups, and Add
        /// keeps the two in step.
        /// </summary>
        readonly List<T> _items = new List<T>();
        /// <summary>
        /// OrdinalIgnoreCase makes "Name" and "NAME" the same key for both lookup and duplicate
        /// detection.
        /// </summary>
        readonly Dictionary<string, T> _byName = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
        readonly Func<T, string> _key;

        public SchemaElementCollection(Func<T, string> key)
        {
            _key = key;
        }

        /// <summary>
        /// The key is checked before either structure changes, so a rejected duplicate leaves the
        /// list and the dictionary unchanged. A null key is rejected by the dictionary itself with
        /// ArgumentNullException.
        /// </summary>
        public void Add(T item)
        {
            string name = _key(item);
            if (_byName.ContainsKey(name))
                throw new InvalidOperationException(string.Format("'{0}' is declared twice in the schema.", name));
            _byName.Add(name, item);
            _items.Add(item);
        }

        public bool ContainsKey(string name)
        {
            // A null name returns false here rather than reaching the dictionary, which would
            // throw.
            return name != null && _byName.ContainsKey(name);
        }

        public bool TryGetValue(string name, out T element)
        {
            element = default(T);
            // element stays default(T) whenever false is returned, including for a null name.
            return name != null && _byName.TryGetValue(name, out element);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SettingElement
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class FunctionElement
    {
        public FunctionElement(ProviderElement provider)
        {
        }

        public string Name { get; set; }

        public string ReturnTypeName { get; set; }

        public bool SupportsPassthrough { get; set; }
    }

    public class ProviderElement
    {
        public ProviderElement()
        {
            // Settings and functions are each keyed by their name, so a provider that declares the
            // same setting name twice throws on the second one.
            Settings = new SchemaElementCollection<SettingElement>(s => s.Name);
            Functions = new SchemaElementCollection<FunctionElement>(f => f.Name);
        }

        public string Name { get; set; }

        /// <summary>Assembly-qualified type name of the DataProvider.</summary>
        public string TypeName { get; set; }

        public SchemaElementCollection<SettingElement> Settings { get; private set; }

        public SchemaElementCollection<FunctionElement> Functions { get; private set; }
    }

    /// <summary>Where an entity's rows live: a provider and the table the provider reads.</summary>
    public class StorageElement
    {
        public string ProviderName { get; set; }

        /// <summary>The storage table name.</summary>
        public string FullName { get; set; }
    }

    public class EntityVerb
    {
        public string Name { get; set; }

        public string MethodName { get; set; }

        public string CodeBehind { get; set; }

        public string PreserveRefs { get; set; }

        public EntityType OwnerEntity { get; set; }

        public bool IsInherited { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the base entity's verb keeps its owner and
        /// flag. Only the copy is repointed at the inheriting entity and marked inherited.
        /// </summary>
        internal EntityVerb InheritedBy(EntityType owner)
        {
            var copy = (EntityVerb)MemberwiseClone();
            copy.OwnerEntity = owner;
            copy.IsInherited = true;
            return copy;
        }
    }

    public class Property
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public EntityType OwnerEntity { get; set; }

        /// <summary>CLR type name ("System.Int32", "System.String[]") or, for a navigation property, the target entity.</summary>
        public string TypeName { get; set; }

        public bool? IsMetric { get; set; }

        public bool? IsNavigable { get; set; }

        public bool? IsInherited { get; set; }

        public bool? IsInjected { get; set; }

        public bool? IsKey { get; set; }

        public bool? IsSortable { get; set; }

        public string Units { get; set; }

        public string MaxValue { get; set; }

        public string MinValue { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>"XmlStore" for properties kept in an entity's XML store; empty otherwise.</summary>
        public string Kind { get; set; }

        /// <summary>The kind of a DateTime property's stored values; null when the schema gives none.</summary>
        public DateTimeKind? DateTimeKind { get; set; }

        /// <summary>
        /// Same copy rule as for verbs: the base property is left untouched, and the copy reports
        /// the derived entity as owner with IsInherited true.
        /// </summary>
        internal Property InheritedBy(EntityType owner)
        {
            var copy = (Property)MemberwiseClone();
            copy.OwnerEntity = owner;
            copy.IsInherited = true;
            return copy;
        }
    }

    public class EntityType
    {
        readonly List<Property> _properties = new List<Property>();
        readonly List<EntityVerb> _verbs = new List<EntityVerb>();

        public string Name { get; set; }

        public string Namespace { get; set; }

        public string FullName
        {
            // Namespace "Net" and Name "Host" give "Net.Host". A null or empty namespace gives
            // just "Host". Entity lookups use this value.
            get { return string.IsNullOrEmpty(Namespace) ? Name : Namespace + "." + Name; }
        }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string BaseTypeName { get; set; }

        public bool IsAbstract { get; set; }

        public bool IsDynamic { get; set; }

        public StorageElement Storage { get; set; }

        /// <summary>
        /// Set by Schema.AddEntity. It stays null for an entity never added to a schema, and
        /// BaseType then always returns null.
        /// </summary>
        internal Schema Schema { get; set; }

        public IEnumerable<EntityVerb> Verbs
        {
            get { return _verbs; }
        }

        public IEnumerable<Property> Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Takes ownership of the property by setting OwnerEntity. Names are not checked, so a
        /// repeated name is kept twice.
        /// </summary>
        public void AddProperty(Property property)
        {
            property.OwnerEntity = this;
            _properties.Add(property);
        }

        public void AddVerb(EntityVerb verb)
        {
            verb.OwnerEntity = this;
            _verbs.Add(verb);
        }

        /// <summary>
        /// Looked up again on each read by BaseTypeName, so it reflects the schema's current
        /// contents. A name the schema lacks gives null, which ends every base-type walk.
        /// </summary>
        public EntityType BaseType
        {
            get
            {
                EntityType baseType = null;
                if (!string.IsNullOrEmpty(BaseTypeName) && Schema != null)
                    Schema.TryGetEntity(BaseTypeName, out baseType);
                return baseType;
            }
        }

        /// <summary>
        /// Own properties, and with inherited those of the base types not redeclared here, as copies
        /// owned by this entity and marked IsInherited.
        /// </summary>
        public IEnumerable<Property> GetProperties(bool inherited)
        {
            // Own properties come first, then each base level outward. A name already present at a
            // nearer level hides farther ones, compared ignoring case. Example: Host declares
            // Status, and its base Node declares Status and Caption. The result is Host's Status
            // plus a Host-owned copy of Node's Caption. The walk also stops if the chain comes
            // back to this entity.
            var result = new List<Property>(_properties);
            for (EntityType b = inherited ? BaseType : null; b != null && b != this; b = b.BaseType)
            {
                foreach (Property p in b._properties)
                {
                    if (!result.Any(r => string.Equals(r.Name, p.Name, StringComparison.OrdinalIgnoreCase)))
                        result.Add(p.InheritedBy(this));
                }
            }
            return result;
        }

        public IEnumerable<EntityVerb> GetVerbs(bool inherited)
        {
            // Verbs merge by the same rule as properties: own first, nearer base levels override
            // farther ones by name ignoring case, and inherited entries are copies.
            var result = new List<EntityVerb>(_verbs);
            for (EntityType b = inherited ? BaseType : null; b != null && b != this; b = b.BaseType)
            {
                foreach (EntityVerb v in b._verbs)
                {
                    if (!result.Any(r => string.Equals(r.Name, v.Name, StringComparison.OrdinalIgnoreCase)))
                        result.Add(v.InheritedBy(this));
                }
            }
            return result;
        }
    }

    public class KeyMapping
    {
        /// <summary>Key property on this end's entity.</summary>
        public string PrimaryKeyName { get; set; }

        /// <summary>Matching property on the other end's entity.</summary>
        public string ForeignKeyName { get; set; }
    }

    public class RelationshipEnd
    {
        /// <summary>
        /// Filled through PrimaryKeyMappings, which exposes this list itself, so callers add to it
        /// directly.
        /// </summary>
        readonly List<KeyMapping> _mappings = new List<KeyMapping>();

        public string EntityTypeName { get; set; }

        /// <summary>Navigation property, on this end's entity, that leads to the other end.</summary>
        public string PropertyName { get; set; }

        public IList<KeyMapping> PrimaryKeyMappings
        {
            get { return _mappings; }
        }
    }

    public class Relationship
    {
        /// <summary>
        /// Both ends are created here and cannot be replaced from outside, so the parser fills them
        /// in place and they are never null.
        /// </summary>
        public Relationship()
        {
            Source = new RelationshipEnd();
            Target = new RelationshipEnd();
        }

        public string FullName { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string BaseTypeName { get; set; }

        public RelationshipEnd Source { get; private set; }

        public RelationshipEnd Target { get; private set; }
    }
}
