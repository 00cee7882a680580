/*
 * Holds one application template's data as a data contract and deep-copies it by serializing to
 * memory and reading it back. The DataMember attributes sit on the private fields, so the
 * serializer reads and writes those fields directly, while the properties wrap them.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace ConfigGenerator
{
    [Serializable]
    [DataContract(Name = "ApplicationTemplate", Namespace = "http://schemas.example/2007/08/APM")]
    public class ConfigTemplate
    {
        /// <summary>
        /// Members are written by ascending Order, alphabetically within a tie: Id, Name,
        /// ScriptContent, IsMockTemplate, Description, Tags, Created, LastModified.
        /// </summary>
        [DataMember(Name = "Id", Order = 1)]
        private int id;

        [DataMember(Name = "IsMockTemplate", Order = 2)]
        private bool isMockTemplate;

        [DataMember(Name = "Name", Order = 1)]
        private string name = String.Empty;

        [DataMember(Name = "Description", Order = 3)]
        private string description = String.Empty;

        [DataMember(Name = "ScriptContent", Order = 1)]
        private string scriptContent;

        [DataMember(Name = "Tags", Order = 3)]
        private string tags = String.Empty;

        [DataMember(Name = "Created", Order = 4)]
        private DateTime created = default(DateTime);

        [DataMember(Name = "LastModified", Order = 4)]
        private DateTime lastModified = default(DateTime);

        public ConfigTemplate()
        {
        }

        public ConfigTemplate Clone()
        {
            // Every data member is written to XML and a new instance is built from it, so the copy
            // shares no object with the original.
            using (var ms = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(ConfigTemplate));
                serializer.WriteObject(ms, this);
                // Rewinds so reading starts at the first byte written, not at the end of the
                // stream.
                ms.Seek(0, SeekOrigin.Begin);
                return serializer.ReadObject(ms) as ConfigTemplate;
            }
        }

        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public bool IsMockTemplate
        {
            get { return this.isMockTemplate; }
            set { this.isMockTemplate = value; }
        }

        public string Description
        {
            // Deserialization skips field initializers, so a missing element leaves this field
            // null; the getter returns an empty string instead.
            get { return this.description ?? string.Empty; }
            set { this.description = value; }
        }

        public string ScriptContent
        {
            get { return this.scriptContent; }
            set { this.scriptContent = value; }
        }

        public string Tags
        {
            get { return this.tags ?? string.Empty; }
            set { this.tags = value; }
        }

        public DateTime Created
        {
            get { return this.created; }
            set { this.created = value; }
        }

        public DateTime LastModified
        {
            get { return this.lastModified; }
            set { this.lastModified = value; }
        }
    }
}
