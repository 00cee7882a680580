/*
 * Keeps an in-memory catalog of plug-in descriptions, read from the "*.plugin" manifest files in
 * one directory and keyed by each manifest's plug-in name. The constructor loads the catalog once
 * and, if the directory exists, starts watching it. Any create, delete or change event restarts a
 * 500 ms one-shot timer, so a burst of events leads to a single reload once the events stop for
 * that long. Each reload builds a fresh dictionary, swaps it in under the lock and then raises
 * ContentChanged, while lookups and listing read the current dictionary under the same lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;

using Microsoft.Win32;

using ValteMex.Logging;

namespace ValteMex.InformationService.Plugins
{
    internal class PluginStore : IPluginStore, IDisposable
    {
        static readonly Log log = new Log();

        /// <summary>
        /// Null when the key or its "PluginsDir" value is absent, and the constructor then rejects it.
        /// </summary>
        static internal string GetDefaultManifestRootPath()
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"Software\ValteMex\InformationService"))
            {
                return regKey == null ? null : (string)regKey.GetValue("PluginsDir");
            }
        }

        /// <summary>
        /// Guards reads of plugins and the swap in Refresh; Refresh fills a separate dictionary
        /// outside the lock, so readers never see a half-built catalog.
        /// </summary>
        object thisLock = new Object();
        bool disposed;
        /// <summary>
        /// Replaced as a whole by Refresh rather than edited in place.
        /// </summary>
        Dictionary<string, PluginInfo> plugins = new Dictionary<string, PluginInfo>();
        FileSystemWatcher fileSystemWatcher = new FileSystemWatcher();
        /// <summary>
        /// Created only when the directory exists at construction; otherwise it stays null and no
        /// watcher events are wired up to use it.
        /// </summary>
        Timer timer;
        string manifestRootPath;

        public PluginStore(string manifestRootPath)
        {
            using (log.Block())
            {
                if (manifestRootPath == null)
                    throw new ArgumentNullException("manifestRootPath");

                this.manifestRootPath = manifestRootPath;

                // Refresh runs before the directory check, so a missing directory only logs a
                // warning and leaves the catalog empty, and the folder is not watched later even
                // if it appears.
                Refresh();

                if (Directory.Exists(manifestRootPath))
                {
                    fileSystemWatcher.Path = manifestRootPath;
                    fileSystemWatcher.Filter = "*.plugin";
                    fileSystemWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                    fileSystemWatcher.Created += new FileSystemEventHandler(OnFileChanged);
                    fileSystemWatcher.Deleted += new FileSystemEventHandler(OnFileChanged);
                    fileSystemWatcher.Changed += new FileSystemEventHandler(OnFileChanged);
                    fileSystemWatcher.EnableRaisingEvents = true;
                    // Created with both due time and period infinite, so it never fires until
                    // OnFileChanged arms it.
                    timer = new Timer(new TimerCallback(OnRepositoryChanged), null, Timeout.Infinite, Timeout.Infinite);
                }
            }
        }

        #region IPluginStore interface
        public event EventHandler ContentChanged;

        public PluginInfo FindPlugin(string name)
        {
            using (log.Block())
            {
                if (name == null)
                    throw new ArgumentNullException("name");

                lock (thisLock)
                {
                    // An unknown name throws rather than returning null; callers that may ask for
                    // an absent plug-in can check Contains first.
                    if (!plugins.ContainsKey(name))
                        throw new ArgumentException(String.Format("plug-in {0} not found", name));

                    return plugins[name];
                }
            }
        }

        public bool Contains(string name)
        {
            using (log.Block())
            {
                if (name == null)
                    throw new ArgumentNullException("name");

                lock (thisLock)
                    return plugins.ContainsKey(name);
            }
        }

        public PluginInfo[] GetPlugins()
        {
            using (log.Block())
            {
                lock (thisLock)
                {
                    // Returns a copy, so callers can keep or change the array while later
                    // refreshes replace the dictionary.
                    PluginInfo[] result = new PluginInfo[plugins.Count];
                    plugins.Values.CopyTo(result, 0);
                    return result;
                }
            }
        }
        #endregion

        #region IDisposable and related implementation
        public void Dispose()
        {
            using (log.Block())
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        ~PluginStore()
        {
            Dispose(false);
        }

        /// <summary>
        /// The finalizer passes false and releases nothing, since the watcher and timer are managed
        /// objects; the disposed flag turns repeat calls into no-ops.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (fileSystemWatcher != null)
                    {
                        fileSystemWatcher.Dispose();
                        fileSystemWatcher = null;
                    }

                    if (timer != null)
                    {
                        timer.Dispose();
                        timer = null;
                    }
                }
                disposed = true;
            }
        }
        #endregion

        #region Repository refresh logic
        void Refresh()
        {
            using (log.Block())
            {
                if (log.IsInfoEnabled)
                    log.InfoFormat("Refreshing using {0} as plug-ins manifest container", manifestRootPath);

                try
                {
                    Dictionary<string, PluginInfo> newPlugins = new Dictionary<string, PluginInfo>();
                    // Uses the same "*.plugin" pattern as the watcher, so only the kinds of files
                    // that can trigger a reload are read.
                    foreach (String pluginFile in Directory.GetFiles(manifestRootPath, "*.plugin"))
                    {
                        PluginInfo pluginInfo = ProcessFile(pluginFile);
                        // A second manifest with a name already taken is skipped like a bad one.
                        if (pluginInfo != null && newPlugins.ContainsKey(pluginInfo.Name))
                            log.WarnFormat("Plug-in manifest {0} is skipped: plug-in {1} is already defined", pluginFile, pluginInfo.Name);
                        else if (pluginInfo != null)
                            newPlugins.Add(pluginInfo.Name, pluginInfo);
                    }

                    lock (thisLock)
                        plugins = newPlugins;

                }
                catch (DirectoryNotFoundException ex)
                {
                    // Reaching this skips the swap above, so the previous catalog stays in place.
                    log.Warn("The plug-ins manifest folder does not exit", ex);
                }
            }
        }

        /// <summary>
        /// Returns null rather than throwing for a manifest that cannot be opened or parsed, so one
        /// bad file does not stop the scan of the rest; an XmlException from parsing is logged by
        /// the inner handler, and other failures, including open errors, by the outer one.
        /// </summary>
        PluginInfo ProcessFile(string file)
        {
            using (log.Block())
            {
                if (log.IsInfoEnabled)
                    log.InfoFormat("Processing plug-in file \"{0}\"", file);

                try
                {
                    using (FileStream manifestStream = File.Open(file, FileMode.Open, FileAccess.Read))
                    {
                        try
                        {
                            PluginInfo pluginInfo = PluginInfo.FromXml(manifestStream);

                            if (log.IsDebugEnabled)
                                log.DebugFormat("Plugin \"{0}\" loaded", pluginInfo.Name);

                            return pluginInfo;
                        }
                        catch (XmlException ex)
                        {
                            log.Warn(String.Format("Error processing plug-in manifest {0}", file), ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Warn(String.Format("Error opening plug-in manifest file {0}", file), ex);
                }

                return null;
            }
        }

        /// <summary>
        /// Each event moves the timer's due time to 500 ms from now with no period; for example,
        /// three saves 100 ms apart give one reload about 500 ms after the last one.
        /// </summary>
        void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            using (log.Block())
            {
                // cheap monitoring of a repository change
                timer.Change(500 /* in msecs */, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread from the timer, so ContentChanged handlers are called off
        /// the watcher's thread, after the new catalog is already visible to lookups.
        /// </summary>
        void OnRepositoryChanged(object state)
        {
            using (log.Block())
            {
                Refresh();

                if (ContentChanged != null)
                    ContentChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
