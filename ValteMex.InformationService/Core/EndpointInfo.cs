/*
 * Holds one endpoint's schema, data providers and verb cache, all built from the XML schema files
 * found in a set of directories. The constructor checks the directories and calls Initialize,
 * which loads and merges the *.xml files, resolves providers, registers verbs and starts one
 * FileNotify per directory. A provider's SchemaChanged event runs OnRepositoryChanged, and so does
 * a change to a watched file once 500 ms pass without further changes. It swaps in a fresh schema,
 * provider set and verb cache under _thisLock. The lookup methods take the same lock and create
 * and cache a provider on first request when the reload has not already stored one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ValteMex.InformationService.Addons;
using ValteMex.InformationService.Verb;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using System.Security.Principal;
using System.ServiceModel;
using ValteMex.Logging;

namespace ValteMex.InformationService.Core
{
    public class EndpointInfo : IDataProviderCatalog
    {
        /// <summary>
        /// Shaped like TimerCallback so FileNotify can wrap it in a Timer.
        /// </summary>
        internal delegate void RefreshSchemaDelegate(object sender);

        private static readonly Log _log = new Log();

        /// <summary>
        /// Built from no directories, so its schema is empty and no watchers are started.
        /// </summary>
        public static readonly EndpointInfo Empty = new EndpointInfo(new string[0], null, string.Empty);

        /// <summary>
        /// Keyed by provider name; filled by CreateProviders on each reload and lazily by
        /// TryGetProviderInternal.
        /// </summary>
        private Dictionary<string, IDataProvider> _dataProviders = new Dictionary<string, IDataProvider>();

        private Schema _schema;

        private VerbCache _verbCache = new VerbCache();

        /// <summary>
        /// Guards _schema, _dataProviders and _verbCache against reloads, which may run on timer
        /// threads.
        /// </summary>
        private object _thisLock = new object();

        private HashSet<string> _allDirectories = new HashSet<string>();

        /// <summary>
        /// A null limitations argument is replaced by NullLimitationProvider.Void, so this is not
        /// null after construction.
        /// </summary>
        private ILimitationProvider _limitationsPlugin = NullLimitationProvider.Void;

        private string _name;

        private List<FileNotify> _fileWatchers = new List<FileNotify>();

        public ILimitationProvider LimitationsPlugin
        {
            get { return _limitationsPlugin; }
        }

        /// <summary>
        /// Gets the schema.
        /// </summary>
        public Schema Schema
        {
            get { lock (_thisLock) return _schema; }
        }

        /// <summary>
        /// Gets the verbs.
        /// </summary>
        public VerbCache Verbs
        {
            // RefreshVerbCache replaces the instance on reload, so a caller holding the returned
            // cache keeps the old verbs.
            get { lock (_thisLock) return _verbCache; }
        }

        public IEnumerable<IDataProvider> DataProviders
        {
            // A copy taken under the lock, so a reload clearing or refilling the dictionary cannot
            // disturb the caller's enumeration.
            get { lock (_thisLock) return _dataProviders.Values.ToList(); }
        }

        public string Name { get { return _name; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="EndpointInfo"/> class.
        /// </summary>
        /// <param name="schemaDirectories">The schema directories.</param>
        /// <param name="limitations">The limitation provider.</param>
        /// <param name="name">The endpoint name.</param>
        public EndpointInfo(IEnumerable<string> schemaDirectories, ILimitationProvider limitations, string name)
        {
            if (schemaDirectories == null)
                throw new ArgumentNullException("schemaDirectories");

            if (name == null)
                throw new ArgumentNullException("name");

            // Each directory must exist when the endpoint is built; the HashSet keeps a duplicate
            // only once, so it is scanned and watched once.
            foreach (string dir in schemaDirectories)
            {
                if (!Directory.Exists(dir))
                    throw new InvalidOperationException(string.Format("Location {0} does not exist.", dir));
                _allDirectories.Add(dir);
            }

            _limitationsPlugin = limitations ?? NullLimitationProvider.Void;
            _name = name;
            Initialize();
        }

        public void Initialize()
        {
            var watchForSchemaChanges = new RefreshSchemaDelegate(OnRepositoryChanged);

            // Runs without taking _thisLock; the watchers are started last, so no file-change
            // reload can overlap this first load.
            _schema = LoadSchemas(RetrieveSchemaFiles(_allDirectories));
            CreateProviders();
            RefreshVerbCache();

            foreach (var directory in _allDirectories)
            {
                var fw = new FileNotify(directory, watchForSchemaChanges);
                _fileWatchers.Add(fw);
            }
        }

        public bool TryGetDataProvider(string providerName, out IDataProvider dataProvider)
        {
            dataProvider = null;

            lock (_thisLock)
            {
                // Only names declared in the current schema count; a provider that fails to build
                // gives false rather than an exception.
                if (!_schema.Providers.ContainsKey(providerName))
                    return false;

                return TryGetProviderInternal(providerName, out dataProvider);
            }
        }

        public bool TryGetDataProviderForEntity(string entityTypeName, out IDataProvider dataProvider)
        {
            dataProvider = null;

            lock (_thisLock)
            {
                StorageElement se;
                // Finds the storage entity for the type, then gets the provider that entity names.
                if (!_schema.GetStorageEntity(entityTypeName, out se))
                    return false;

                return TryGetProviderInternal(se.ProviderName, out dataProvider);
            }
        }

        public bool TryGetDataProviderForFunction(string key, out string dataProviderName)
        {
            lock (_thisLock)
            {
                IDataProvider dataProvider;
                // Providers are tried in schema order, and the first whose supported functions
                // contain the key, ignoring case, wins; providers checked along the way are built
                // and cached as a side effect.
                foreach (ProviderElement pe in _schema.Providers)
                {
                    if (TryGetProviderInternal(pe.Name, out dataProvider))
                    {
                        if (dataProvider.GetSupportedFunctions()
                            .Contains(key, StringComparer.OrdinalIgnoreCase))
                        {
                            dataProviderName = pe.Name;
                            return true;
                        }
                    }
                }

                dataProviderName = null;
                return false;
            }
        }

        private bool TryGetProviderInternal(string providerName, out IDataProvider foundDataProvider)
        {
            foundDataProvider = null;

            // On a cache miss the provider is built from the schema and stored, so later calls
            // reuse the same instance until the next reload clears the dictionary.
            if (!_dataProviders.ContainsKey(providerName))
            {
                try
                {
                    foundDataProvider = MakeDataProvider(providerName);
                }
                catch (InvalidOperationException)
                {
                    // An unknown name, an unresolvable or wrong type, or an
                    // InvalidOperationException from the provider's Initialize all end here as
                    // false; other exceptions propagate.
                    return false;
                }

                _dataProviders.Add(providerName, foundDataProvider);
            }
            else
                foundDataProvider = _dataProviders[providerName];

            return true;
        }

        private DataProvider MakeDataProvider(string providerName)
        {
            ProviderElement providerElement;

            if (!_schema.Providers.TryGetValue(providerName, out providerElement))
                throw new InvalidOperationException(string.Format("Unknwon provider {0}", providerName));

            // Type.GetType returns null for a name it cannot resolve; that provider then counts
            // as not found, like one of the wrong type.
            var providerType = Type.GetType(providerElement.TypeName);
            // Activator.CreateInstance needs a public parameterless constructor, and the instance
            // must derive from DataProvider.
            var createdProvider = providerType == null ? null : Activator.CreateInstance(providerType) as DataProvider;
            if (createdProvider == null)
                throw new InvalidOperationException(
                    string.Format("Error creating an instance of provider [{0}]", providerElement.TypeName));

            // The provider receives the whole schema plus its own settings and function list from
            // its schema entry.
            createdProvider.Initialize(_schema, providerElement.Settings, providerElement.Functions);

            return createdProvider;
        }

        private void RefreshVerbCache()
        {
            // A fresh cache, so verbs removed or changed in the schema do not stay registered.
            _verbCache = new VerbCache();
            foreach (var entity in _schema.Entities)
            {
                foreach (var verb in entity.Verbs)
                {
                    // preserveRefs is false when the attribute is missing, empty or "False", and
                    // true for any other value, "True" included.
                    bool preserveRefs = !(string.IsNullOrEmpty(verb.PreserveRefs) ||
                    verb.PreserveRefs.Equals("False", StringComparison.OrdinalIgnoreCase));
                    // Verbs lacking either a method name or a code-behind are not registered.
                    if (!string.IsNullOrEmpty(verb.MethodName) && !string.IsNullOrEmpty(verb.CodeBehind))
                        _verbCache.RegisterVerb(entity.FullName, verb.Name, verb.MethodName, verb.CodeBehind, preserveRefs);
                }
            }
        }

        /// <summary>
        /// Rebuilds everything under the lock so lookups never see a new schema paired with old
        /// providers or verbs; lookups block until the reload ends.
        /// </summary>
        protected void OnRepositoryChanged(object sender)
        {
            lock (_thisLock)
            {
                // Re-scans the directories, so files added or deleted since the last load are
                // picked up.
                _schema = LoadSchemas(RetrieveSchemaFiles(_allDirectories));
                CreateProviders();
                RefreshVerbCache();
            }
        }

        private List<string> RetrieveSchemaFiles(HashSet<string> schemaDirectories)
        {
            var schemaFiles = new List<string>();
            foreach (string directory in schemaDirectories)
                schemaFiles.AddRange(Directory.GetFiles(directory, "*.xml"));

            return schemaFiles;
        }

        private void CreateProviders()
        {
            // Detaches from the previous providers first so their SchemaChanged events no longer
            // trigger reloads of this endpoint.
            foreach (var provider in _dataProviders)
                ((ISchemaProvider)provider.Value).SchemaChanged -= EndpointInfo_SchemaChanged;

            _dataProviders.Clear();

            // Every resolved provider is watched for SchemaChanged, but only those that are also
            // IDataProvider are offered for lookups.
            var schemaProviders = _schema.Resolve();
            foreach (var provider in schemaProviders)
            {
                if (provider.Value is IDataProvider)
                    _dataProviders.Add(provider.Key, provider.Value as IDataProvider);

                provider.Value.SchemaChanged += EndpointInfo_SchemaChanged;
            }
        }

        private void EndpointInfo_SchemaChanged(object sender, EventArgs e)
        {
            // Reloads under the lock as the file-change path does, and adds no watchers.
            OnRepositoryChanged(sender);
        }

        private Schema LoadSchemas(List<string> schemaFiles)
        {
            var rslt = new Schema();
            foreach (string filePath in schemaFiles)
            {
                try
                {
                    SchemaFile sf = SchemaFile.Parse(filePath);
                    // Each file becomes its own Schema and is merged into the result in the order
                    // the files were listed.
                    rslt.MergeSchema(new Schema(sf));
                }
                catch (Exception ex)
                {
                    string error = string.Format("Error loading schema file : '{0}'", filePath);
                    _log.Error(error, ex);
                    // One failing file discards the files already merged: the endpoint gets an
                    // empty schema, not a partial one, and the error is logged with the file path.
                    return new Schema();
                }
            }

            return rslt;
        }
    }

    /// <summary>
    /// Watches one directory for *.xml files being created, written or deleted, and turns each
    /// burst of such events into one delayed schema reload.
    /// </summary>
    internal class FileNotify
    {
        private FileSystemWatcher fileWatcher;
        private Timer timer;

        public FileNotify(string dirToWatch, EndpointInfo.RefreshSchemaDelegate refreshSchemaDelegate)
        {
            this.fileWatcher = new FileSystemWatcher();
            fileWatcher.Path = dirToWatch;
            fileWatcher.Filter = "*.xml";
            fileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
            fileWatcher.Created += new FileSystemEventHandler(OnFileChanged);
            fileWatcher.Changed += new FileSystemEventHandler(OnFileChanged);
            fileWatcher.Deleted += new FileSystemEventHandler(OnFileChanged);
            fileWatcher.EnableRaisingEvents = true;

            // Created disarmed; OnFileChanged arms it, and the callback then runs on a thread-pool
            // thread.
            timer = new Timer(new TimerCallback(refreshSchemaDelegate), null, Timeout.Infinite, Timeout.Infinite);
        }

        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            // Each event restarts the 500 ms one-shot countdown, so several saves in quick
            // succession run the refresh once, 500 ms after the last event.
            timer.Change(500, Timeout.Infinite);
        }

    }

}
