/*
 * Holds schema file location entries read from .NET configuration and keyed by their Folder value.
 * The indexer and GetSchemaFileLocation both look up by that key, CreateNewElement supplies the
 * element type the configuration system fills in, and Add inserts entries in code.
 */
using System.Configuration;

namespace ValteMex.InformationService.Configuration
{
    public class SchemaFileLocationCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// The path argument has to equal an element's Folder value exactly, because that is the
        /// collection's key.
        /// </summary>
        public SchemaFileLocationElement GetSchemaFileLocation(string path)
        {
            return this[path];
        }

        /// <summary>
        /// BaseGet returns null when no element has this key, so callers get null rather than an
        /// exception.
        /// </summary>
        public SchemaFileLocationElement this[string name] => (SchemaFileLocationElement) BaseGet(name);

        protected override ConfigurationElement CreateNewElement()
        {
            return new SchemaFileLocationElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((SchemaFileLocationElement) element).Folder;
        }

        public void Add(SchemaFileLocationElement element)
        {
            if(element == null) {
                throw new System.ArgumentNullException(nameof(element));
            }

            this.BaseAdd(element);
        }
    }
}
