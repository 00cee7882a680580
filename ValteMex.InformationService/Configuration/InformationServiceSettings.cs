/*
 * Reads the "informationService" section from the application configuration and exposes its
 * "services" collection, in which each entry is added with a "service" element.
 */
using System.Configuration;

namespace ValteMex.InformationService.Configuration
{
    public sealed class InformationServiceSettings : ConfigurationSection
    {
        private static readonly InformationServiceSettings _defaultSettings = new InformationServiceSettings();

        public static InformationServiceSettings GetSection()
        {
            // When the section is absent, a shared settings object with default values is returned
            // instead of null.
            return (InformationServiceSettings)ConfigurationManager.GetSection("informationService") ?? _defaultSettings;
        }

        [ConfigurationCollection(typeof (ServiceCollection), AddItemName = "service", CollectionType = ConfigurationElementCollectionType.BasicMap)]
        [ConfigurationProperty("services", IsDefaultCollection = false)]
        public ServiceCollection Services
        {
            get
            {
                return (ServiceCollection) this["services"];
            }
        }
    }
}
