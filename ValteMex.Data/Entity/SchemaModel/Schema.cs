/*
 * Merges one or more parsed schema files into single lookups of providers, entity types and
 * relationships, each keyed by name without regard to case, with duplicates rejected. Entities
 * enter through AddEntity, which points each one back at this schema so its base-type lookups
 * resolve against the merged set. GetStorageEntity follows those base links to find where rows
 * live. Resolve turns provider declarations into initialized DataProvider instances and hands each
 * one this schema.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.InformationService.Addons;
using ValteMex.Logging;

namespace ValteMex.Data.Entity.SchemaModel
{
    /// <summary>
    /// Providers, entity types and relationships of one or more merged schema files.
    /// </summary>
    public class Schema : ISchema
    {
        static readonly Log _log = new Log();

        /// <summary>
        /// Providers are keyed by Name, entities by namespace-qualified FullName and relationships
        /// by FullName. All keys compare ignoring case, so "Net.Host" and "NET.HOST" count as one
        /// name and the second Add throws.
        /// </summary>
        readonly SchemaElementCollection<ProviderElement> _providers = new SchemaElementCollection<ProviderElement>(p => p.Name);
        readonly SchemaElementCollection<EntityType> _entities = new SchemaElementCollection<EntityType>(e => e.FullName);
        readonly SchemaElementCollection<Relationship> _relationships = new SchemaElementCollection<Relationship>(r => r.FullName);

        public Schema()
        {
        }

        public Schema(SchemaFile file)
        {
            if (file == null)
                throw new ArgumentNullException("file");
            foreach (ProviderElement p in file.Providers)
                _providers.Add(p);
            // Goes through AddEntity rather than _entities.Add so that each entity's Schema is set
            // and its BaseType can be found.
            foreach (EntityType e in file.Entities)
                AddEntity(e);
            foreach (Relationship r in file.Relationships)
                _relationships.Add(r);
        }

        public ISchemaElementLookup<ProviderElement> Providers
        {
            get { return _providers; }
        }

        public IEnumerable<EntityType> Entities
        {
            get { return _entities; }
        }

        public IEnumerable<Relationship> Relationships
        {
            get { return _relationships; }
        }

        void AddEntity(EntityType entity)
        {
            _entities.Add(entity);
            // Set only after Add succeeds, so an entity rejected as a duplicate keeps its previous
            // schema.
            entity.Schema = this;
        }

        /// <summary>Adds everything the other schema declares; a name declared in both throws.</summary>
        public void MergeSchema(Schema other)
        {
            if (other == null)
                throw new ArgumentNullException("other");
            // Elements are added one at a time, so a duplicate throws partway through and leaves
            // every earlier element of other already in this schema.
            foreach (ProviderElement p in other._providers)
                _providers.Add(p);
            // Merged entities are repointed at this schema, so their base types now resolve
            // against the combined set.
            foreach (EntityType e in other._entities)
                AddEntity(e);
            foreach (Relationship r in other._relationships)
                _relationships.Add(r);
        }

        public bool TryGetEntity(string fullName, out EntityType entity)
        {
            return _entities.TryGetValue(fullName, out entity);
        }

        /// <summary>The storage of the entity, or of its nearest base type that has one.</summary>
        public bool GetStorageEntity(string entityType, out StorageElement storage)
        {
            storage = null;
            EntityType entity;
            if (!TryGetEntity(entityType, out entity))
                return false;
            // Stops after 32 steps, or at a base name the schema lacks, where BaseType is null. A
            // cycle with no storage (A based on B, B based on A) ends with false instead of
            // looping. If A has no storage and B does, B's storage is returned.
            for (int depth = 0; entity != null && depth < 32; entity = entity.BaseType, depth++)
            {
                if (entity.Storage != null)
                {
                    storage = entity.Storage;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates and initializes every declared provider, in schema order. A provider that cannot be
        /// built is logged and left out; its entities then fail when queried.
        /// </summary>
        public IEnumerable<KeyValuePair<string, ISchemaProvider>> Resolve()
        {
            var result = new List<KeyValuePair<string, ISchemaProvider>>();
            foreach (ProviderElement pe in _providers)
            {
                try
                {
                    // throwOnError true makes an unresolvable name throw. The cast throws when the
                    // type is not a DataProvider, and Initialize may throw. All three land in the
                    // catch below.
                    Type type = Type.GetType(pe.TypeName, true);
                    var provider = (DataProvider)Activator.CreateInstance(type);
                    provider.Initialize(this, pe.Settings, pe.Functions);
                    result.Add(new KeyValuePair<string, ISchemaProvider>(pe.Name, provider));
                }
                catch (Exception ex)
                {
                    _log.Error(string.Format("Cannot create data provider '{0}' ({1})", pe.Name, pe.TypeName), ex);
                }
            }
            // Holds only the providers that were built, keyed by their declared name, in
            // declaration order.
            return result;
        }
    }
}
