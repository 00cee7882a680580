using System;
using System.IO;
using System.Linq;
using ValteMex.Data.Query;
using ValteMex.InformationService.Configuration;

namespace ValteMex.InformationService.Core
{
    /// <summary>
    /// Builds, on first use, the EndpointInfo of the informationService section's first service, from
    /// its schema folders and limitations plugin.
    /// </summary>
    class InformationServiceSettingsCache
    {
        private readonly object _lock = new object();
        private EndpointInfo _default;

        /// <summary>
        /// The service's endpoint: the first configured service, or EndpointInfo.Empty when none is configured.
        /// </summary>
        public EndpointInfo GetEndpointInfo()
        {
            lock (_lock)
            {
                if (_default == null)
                    _default = Load();
                return _default;
            }
        }

        private static EndpointInfo Load()
        {
            ServiceElement service = InformationServiceSettings.GetSection().Services.FirstOrDefault();
            if (service == null)
                return EndpointInfo.Empty;
            var folders = service.SchemaFileLocations.Cast<SchemaFileLocationElement>()
                .Select(l => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, l.Folder));
            return new EndpointInfo(folders, CreateLimitationProvider(service), service.Name);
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
