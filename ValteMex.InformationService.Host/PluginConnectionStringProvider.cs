using System.Configuration;
using ValteMex.Data;

namespace ValteMex.InformationService.Host
{
    /// <summary>
    /// The "InformationService" connection string of the plugin's own configuration file.
    /// </summary>
    public class PluginConnectionStringProvider : IConnectionStringProvider
    {
        public string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["InformationService"].ConnectionString; }
        }
    }
}
