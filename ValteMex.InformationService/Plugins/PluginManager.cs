/*
 * Starts and stops the hosted plugins that a plugin store describes, and restarts all of them
 * whenever the store reports a change. Starting reads every plugin from the store and launches
 * each one whose configuration file exists, keeping the launched ones in runningPlugins; stopping
 * stops them and forgets them. StartPlugins refuses to run while any plugin is running, so a
 * restart must stop first.
 */
using System;
using System.Collections.Generic;
using ValteMex.Common.Diagnostics;
using System.Configuration;
using System.IO;
using ValteMex.Logging;
using System.Diagnostics;

namespace ValteMex.InformationService.Plugins
{
    public class PluginManager
    {
        private const string InformationServiceBaseAddressKey = "InformationServiceBaseAddress";
        private static readonly Log log = new Log();

        private IPluginStore pluginStore;
        private readonly string baseAddress;
        private List<RunningPlugin> runningPlugins = new List<RunningPlugin>();
        // Taken by every start and stop, as the store's change event comes on a timer thread.
        private readonly object thisLock = new object();

        public static PluginManager CreateDefault()
        {
            var pluginStore = new PluginStore(PluginStore.GetDefaultManifestRootPath());
            // A missing InformationServiceBaseAddress app setting yields null, which the
            // constructor rejects with ArgumentNullException.
            var baseAddress = ConfigurationManager.AppSettings.Get(InformationServiceBaseAddressKey);
            return new PluginManager(pluginStore, baseAddress);
        }

        internal PluginManager(IPluginStore pluginStore, string baseAddress)
        {
            if (pluginStore == null)
            {
                throw new ArgumentNullException("pluginStore");
            }

            if (baseAddress == null)
            {
                throw new ArgumentNullException("baseAddress");
            }
            
            this.pluginStore = pluginStore;
            this.baseAddress = baseAddress;

            // Subscribed at construction, so a store change before the first StartPlugins call
            // still starts the plugins.
            this.pluginStore.ContentChanged += pluginStore_ContentChanged;
        }

        void pluginStore_ContentChanged(object sender, EventArgs e)
        {
            // When plugins change, completely reload all the plugins
            lock (thisLock)
            {
                // Stop and start run under one lock so that no other start or stop can come
                // between them; the lock is reentrant, so the nested locks in both methods do not
                // deadlock.
                StopPlugins();
                StartPlugins();
            }
        }

        public void StartPlugins()
        {
            lock (thisLock)
            {
                if (this.runningPlugins.Count > 0)
                {
                    throw new InvalidOperationException("Can't start plugins while there are already plugins running.");
                }

                var allPluginInfos = this.pluginStore.GetPlugins();
                this.runningPlugins.AddRange(this.StartPlugins(allPluginInfos));
            }
        }

        private IList<RunningPlugin> StartPlugins(IEnumerable<PluginInfo> plugins)
        {
            var result = new List<RunningPlugin>();
            foreach (var pluginInfo in plugins)
            {
                if (File.Exists(pluginInfo.ConfigurationFilePath))
                {
                    try
                    {
                        // A failure to start one plugin is written to the event log and the
                        // logger, and the loop goes on with the remaining plugins.
                        var runningPlugin = RunningPlugin.Start(pluginInfo, this.baseAddress);
                        result.Add(runningPlugin);
                    }
                    catch (Exception error)
                    {
                        var message = "Error starting plugin " + pluginInfo.Name;
                        EventLogging.WriteEntry(message + "\n" + error.Message, EventLogEntryType.Error);
                        log.Error(message, error);
                    }
                }
                else
                {
                    log.ErrorFormat("Configuration file {0} for plugin {1} does not exist, so the plugin will not be loaded.", pluginInfo.ConfigurationFilePath, pluginInfo.Name);
                }
            }

            return result;
        }

        public void StopPlugins()
        {
            lock (thisLock)
            {
                // Each plugin is stopped in start order, then the list is emptied so that
                // StartPlugins can run again.
                this.runningPlugins.ForEach(plugin => plugin.Stop());
                this.runningPlugins.Clear();
            }
        }
    }

}
