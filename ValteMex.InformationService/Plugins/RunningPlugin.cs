/*
 * Runs a plugin's information service in an application domain of its own. Start builds a domain
 * whose name, base folder and configuration file come from the PluginInfo. It then creates the
 * service inside that domain from the service type's assembly and starts it at the given base
 * address. Stop later stops that service. Instances come only from Start, which returns one only
 * after the service has started.
 */
using System;
using ValteMex.Logging;
using ValteMex.InformationService.Core;


namespace ValteMex.InformationService.Plugins
{
    internal class RunningPlugin
    {
        private static readonly Log log = new Log();

        private AppDomain appDomain;

        private PluginInfo pluginInfo;

        /// <summary>
        /// This is set only after StartInformationService returns, so every instance that Start
        /// returns has a service that Stop can call.
        /// </summary>
        private InformationServiceService service;

        private RunningPlugin(PluginInfo pluginInfo)
        {
            this.pluginInfo = pluginInfo;
        }

        /// <summary>
        /// Creates the domain and then starts the service; a failure while starting unloads the
        /// created domain.
        /// </summary>
        public static RunningPlugin Start(PluginInfo pluginInfo, string baseAddress)
        {
            if (pluginInfo == null)
            {
                throw new ArgumentNullException("pluginInfo");
            }
            if (baseAddress == null)
            {
                throw new ArgumentNullException("baseAddress");
            }

            log.DebugFormat("Starting {0} plugin with config file {1} and base address {2}.", pluginInfo.Name, pluginInfo.ConfigurationFilePath, baseAddress);
            RunningPlugin plugin = new RunningPlugin(pluginInfo);
            plugin.appDomain = plugin.CreatePluginAppDomain(pluginInfo);
            try
            {
                plugin.service = plugin.StartInformationService(plugin.appDomain, baseAddress);
            }
            catch
            {
                // After the unload, throw; rethrows the start failure with its original stack.
                AppDomain.Unload(plugin.appDomain);
                throw;
            }

            return plugin;
        }

        public void Stop()
        {
            log.InfoFormat("Stopping plugin {0}", pluginInfo.Name);
            service.Stop();
        }

        private AppDomain CreatePluginAppDomain(PluginInfo plugin)
        {
                // ApplicationBase makes the plugin's root folder the domain's base folder, and
                // ConfigurationFile gives the domain the resolved plugin configuration path.
                AppDomainSetup setup = new AppDomainSetup
                                           {ApplicationName = plugin.Name, ConfigurationFile = plugin.ConfigurationFilePath, ApplicationBase = plugin.RootPath};


                // this copies the current domain's permission setting.
                // (arguably questionable)
                var evidence = new System.Security.Policy.Evidence(AppDomain.CurrentDomain.Evidence);

                // A plugin named Alpha gets a domain called domain-Alpha.
                string domainName = "domain-" + setup.ApplicationName;
                return AppDomain.CreateDomain(domainName, evidence, setup);
        }

        private InformationServiceService StartInformationService(AppDomain domain, string baseAddress)
        {
            Type serviceType = typeof(InformationServiceService);

            // create instance of is that lives in another domain
            InformationServiceService service = (InformationServiceService)domain.CreateInstanceFromAndUnwrap(serviceType.Assembly.CodeBase, serviceType.FullName);

            log.Info("Starting service for " + pluginInfo.Name);
            
            // A failure here propagates to Start, which unloads the domain.
            service.Start(baseAddress);

            return service;
        }
    }
}
