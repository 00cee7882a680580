using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValteMex.Data.Query;
using ValteMex.InformationService.Configuration;

namespace ValteMex.InformationService.Core
{
    /// <summary>
    /// Builds, on first use, one EndpointInfo per service of the informationService section, from
    /// its schema folders and limitations plugin.
    /// </summary>
    class InformationServiceSettingsCache
    {
        private readonly object _lock = new object();
        private Dictionary<string, EndpointInfo> _endpoints;
        private EndpointInfo _default;

        /// <summary>
        /// The service's endpoint: the first configured service, or EndpointInfo.Empty when none is configured.
        /// </summary>
        public EndpointInfo GetEndpointInfo()
        {
            lock (_lock)
            {
                if (_endpoints == null)
                    Load();
                return _default;
            }
        }

        private void Load()
        {
            var endpoints = new Dictionary<string, EndpointInfo>();
            EndpointInfo first = null;
            foreach (ServiceElement service in InformationServiceSettings.GetSection().Services)
            {
                var folders = service.SchemaFileLocations.Cast<SchemaFileLocationElement>()
                    .Select(l => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, l.Folder));
                var endpoint = new EndpointInfo(folders, CreateLimitationProvider(service), service.Name);
                endpoints.Add(service.Name, endpoint);
                if (first == null)
                    first = endpoint;
            }
            _default = first ?? EndpointInfo.Empty;
            _endpoints = endpoints;
        }

        private static ILimitationProvider CreateLimitationProvider(ServiceElement service)
        {
            if (!service.LimitationPluginDefined)
                return null;
            Type type = Type.GetType(service.LimitationsPluginType, true);
            return (ILimitationProvider)Activator.CreateInstance(type);
        }
    }
}
