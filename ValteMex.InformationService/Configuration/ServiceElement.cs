/*
 * Describes one configured service: a required key name, optional type names for a limitations
 * plugin, an account validator and a forwarder, a certificate choice, and a nested list of schema
 * file locations. Each property reads and writes the base element's value bag under its attribute
 * name, so each constant key must match the attribute text used in configuration.
 */
using System.Configuration;

namespace ValteMex.InformationService.Configuration
{
	public class ServiceElement : ConfigurationElement
	{
		private const string LimitationsPluginKey = "limitationsPlugin";
		private const string AccountValidatorKey = "accountValidator";
		private const string CertificateKey = "certificate";
        private const string ForwarderKey = "forwarder";

		[ConfigurationProperty("name", IsRequired = true, IsKey = true)]
		public string Name
		{
			get { return (string) this["name"]; }
			set { this["name"] = value; }
		}

		[ConfigurationProperty(LimitationsPluginKey, IsRequired = false)]
		public string LimitationsPluginType
		{
			get { return (string)this[LimitationsPluginKey]; }
			set { this[LimitationsPluginKey] = value; }
		}

		[ConfigurationProperty(AccountValidatorKey, IsRequired=false)]
		public string AccountValidatorType
		{
			get { return (string)this[AccountValidatorKey]; }
			set { this[AccountValidatorKey] = value; }
		}

		[ConfigurationProperty(CertificateKey, IsRequired = false, DefaultValue = ServiceCertificateType.None)]
		public ServiceCertificateType Certificate
		{
			get { return (ServiceCertificateType) this[CertificateKey]; }
			set { this[CertificateKey] = value; }
		}

        [ConfigurationProperty(ForwarderKey, IsRequired = false)]
        public string Forwarder
        {
            get { return (string) this[ForwarderKey]; }
            set { this[ForwarderKey] = value;}
        }


		/// <summary>
		/// The empty property name makes this the default collection, so schemaFileLocation entries
		/// sit directly inside the service element rather than under a wrapper element.
		/// </summary>
		[ConfigurationProperty("", IsDefaultCollection = true)]
		[ConfigurationCollection(typeof(SchemaFileLocationCollection), AddItemName = "schemaFileLocation", CollectionType = ConfigurationElementCollectionType.BasicMap)]
		public SchemaFileLocationCollection SchemaFileLocations
		{
			get { return (SchemaFileLocationCollection)this[""]; }
		}

		public bool LimitationPluginDefined
		{
			// An attribute that is present but set to an empty string counts as not defined, the
			// same as an absent one.
			get { return !string.IsNullOrEmpty((string) this[LimitationsPluginKey]); }
		}
	}
}
