using System.Configuration;

namespace ValteMex.InformationService.Configuration
{
    /// <summary>
    /// One folder whose *.xml schema files the service loads and watches; a relative folder is
    /// taken from the application base directory.
    /// </summary>
    public class SchemaFileLocationElement : ConfigurationElement
    {
        [ConfigurationProperty("folder", IsRequired = true, IsKey = true)]
        public string Folder
        {
            get { return (string)this["folder"]; }
            set { this["folder"] = value; }
        }
    }
}
