/*
 * Hosts the information service endpoints as WCF ServiceHosts, one per service element in the
 * informationService configuration section, all on the same base address. Start hooks an
 * AssemblyResolve handler that looks for missing assemblies as DLLs in the AppDomain base
 * directory and then beside this assembly. It then builds, configures and opens each host. Stop
 * closes the hosts and removes the handler, so Start and Stop work as a pair around the shared
 * host list, which both lock. A null lifetime lease keeps the remoted object alive while its
 * AppDomain runs.
 */
namespace ValteMex.InformationService.Core
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Security;
    using System.Web.Security;
    using ValteMex.Common.Diagnostics;
    using ValteMex.InformationService.Configuration;
    using ValteMex.Logging;

    /// <summary>
    /// Service wrapper to use information service as a plugin
    /// </summary>
    [Serializable]
    public class InformationServiceService : MarshalByRefObject
    {
        #region Constants

        private const string EventSourceKey = "SWInformationServiceEventSource";
        private const string DefaultEventSource = "SWInformationService2";
        /// <summary>
        /// App setting whose value, when non-empty, replaces the base address passed to Start.
        /// </summary>
        private const string pluginInformationServiceBaseAddressKey = "InformationServiceBaseAddress";

        #endregion

        #region Fields

        /// <summary>
        /// Hosts opened by Start and closed by Stop; each method that walks or changes the list
        /// holds a lock on it.
        /// </summary>
        private readonly List<ServiceHost> _serviceHosts = new List<ServiceHost>();
        private static readonly Log _log = new Log();

        #endregion

        /// <summary>
        /// A missing or empty app setting keeps the caller's address. The resolve handler is hooked
        /// before the configuration section is read, so any assembly that fails to load from then
        /// on, including while the section is read, goes through the handler.
        /// </summary>
        public void Start(string baseAddress)
        {
            string addressFromConfig = ConfigurationManager.AppSettings.Get(pluginInformationServiceBaseAddressKey);
            if (!string.IsNullOrEmpty(addressFromConfig))
            {
                baseAddress = addressFromConfig;
            }

            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            var informationServiceSettings =
                ConfigurationManager.GetSection("informationService") as InformationServiceSettings;
            Start(informationServiceSettings, baseAddress);
        }

        /// <summary>
        /// Tries the AppDomain base directory first and falls back to this assembly's directory;
        /// returning null leaves the load failure to the runtime.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly resolvedAssembly = LoadAssembly(args, AppDomain.CurrentDomain.BaseDirectory);

            if (resolvedAssembly == null)
            {
                string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                resolvedAssembly = LoadAssembly(args, assemblyDirectory);
            }

            return resolvedAssembly;
        }

        private static Assembly LoadAssembly(ResolveEventArgs args, string searchLocation)
        {
            Assembly resolvedAssembly = null;
            string[] assemblyName = args.Name.Split(',');
            string assemblyPath = Path.Combine(searchLocation, assemblyName[0].Trim() + ".dll");
            if (File.Exists(assemblyPath))
            {
                resolvedAssembly = Assembly.LoadFrom(assemblyPath);
            }
            return resolvedAssembly;
        }

        public void Start(InformationServiceSettings settings, string baseAddress)
        {
            Log.Configure(string.Empty);
            using (_log.Block())
            {
                _log.DebugFormat("InformationServiceService starting in AppDomain {0}",
                    AppDomain.CurrentDomain.FriendlyName);
                try
                {
                    // The fully qualified host name is fetched once and used for every temporary
                    // certificate made in CreateService.
                    string dnsHostName = UnsafeNativeMethods.GetFQDNComputerName();
                    EventLogging.EventSource = GetEventSource();
                    lock (_serviceHosts)
                    {
                        foreach (ServiceElement service in settings.Services)
                        {
                            ServiceHost serviceHost = CreateService(service, dnsHostName, baseAddress);

                            _log.Info("Opening channel for Information Service. " + service.Name);
                            // The host is added before Open, so a host whose Open throws is still
                            // in the list and Stop can close or abort it.
                            _serviceHosts.Add(serviceHost);
                            serviceHost.Open();

                            EventLogging.WriteEntry("Information Service communication started.");
                        }
                        // Listening addresses are logged once, after every configured host has
                        // opened.
                        LogInfo();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and rethrown, and hosts opened earlier in the loop
                    // stay open until Stop is called.
                    _log.Error("Information Service failed to open a channel.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Falls back to the default source name, with a warning, when the app setting is missing
        /// or empty.
        /// </summary>
        private string GetEventSource()
        {
            string source = ConfigurationManager.AppSettings.Get(EventSourceKey);
            if (string.IsNullOrEmpty(source))
            {
                source = DefaultEventSource;
                _log.WarnFormat("No app setting with key {0} found. Using {1} as the event source.", EventSourceKey,
                    source);
            }
            return source;
        }

        private static ServiceHost CreateService(ServiceElement serviceElement, string dnsHostName, string baseAddress)
        {
            Type hostType = GetHostType(serviceElement);
            var serviceHost = new ServiceHost(hostType, new Uri(baseAddress));

            // A null validator, or an object of neither recognised type, leaves the host's user
            // name authentication untouched here.
            object validator = GetValidator(serviceElement);
            if (validator != null)
            {
                ServiceCredentials credentials = serviceHost.Credentials;
                UserNamePasswordServiceCredential userNameAuth = credentials.UserNameAuthentication;
                if (validator is System.IdentityModel.Selectors.UserNamePasswordValidator)
                {
                    userNameAuth.UserNamePasswordValidationMode = UserNamePasswordValidationMode.Custom;
                    userNameAuth.CustomUserNamePasswordValidator = validator as System.IdentityModel.Selectors.UserNamePasswordValidator;
                }
                else if (validator is MembershipProvider)
                {
                    userNameAuth.UserNamePasswordValidationMode = UserNamePasswordValidationMode.MembershipProvider;
                    userNameAuth.MembershipProvider = validator as MembershipProvider;
                    userNameAuth.MembershipProvider.Initialize(string.Empty, new System.Collections.Specialized.NameValueCollection());
                }
            }

            IntPtr certContext;
            // A self-signed certificate for the host name is set only when the element asks for a
            // temporary one and native creation succeeds; otherwise no certificate is assigned
            // here.
            if (serviceElement.Certificate == ServiceCertificateType.Temporary && UnsafeNativeMethods.CreateSelfSignedCertificate(dnsHostName, out certContext))
            {
                serviceHost.Credentials.ServiceCertificate.Certificate = new X509Certificate2(certContext);
            }

            // hook up service logging events
            serviceHost.Closed += ServiceConnectionClosed;
            serviceHost.Opened += ServiceConnectionOpened;
            
            return serviceHost;
        }

        private static Type GetHostType(ServiceElement serviceElement)
        {
            // A non-empty Forwarder setting selects the forwarding service type; only its presence
            // is checked here.
            if (!string.IsNullOrEmpty(serviceElement.Forwarder))
            {
                return typeof (InformationServiceForwarder);
            }
            return typeof (InformationService);
        }

        private static object GetValidator(ServiceElement element)
        {
            // Type.GetType returns null for a name it cannot resolve, which means no validator; a
            // resolved type needs a public parameterless constructor for CreateInstance.
            Type validatorType = Type.GetType(element.AccountValidatorType);
            if (validatorType != null)
            {
                return Activator.CreateInstance(validatorType);
            }
            return null;
        }

        private void LogInfo()
        {
            foreach (var serviceHost in _serviceHosts)
            {
                foreach (ChannelDispatcherBase channel in serviceHost.ChannelDispatchers)
                {
                    _log.InfoFormat("Listening on {0}", channel.Listener.Uri.AbsoluteUri);
                }
            }
        }

        private static void ServiceConnectionOpened(object sender, EventArgs e)
        {
            _log.Debug("Information Service communication opened.");
        }

        private static void ServiceConnectionClosed(object sender, EventArgs e)
        {
            _log.Debug("Information Service communication closed.");
        }

        /// <summary>
        /// Stop the Information Service Core.
        /// </summary>
        public void Stop()
        {
            _log.Debug("Stopping Information Service communication.");
            lock (_serviceHosts)
            {
                // Each host is stopped on its own, and a host whose Close fails is aborted, not
                // rethrown, so the remaining hosts are still closed; the list is then emptied for
                // a later Start.
                _serviceHosts.ForEach(Stop);
                _serviceHosts.Clear();  
            }
            // Balances the subscription made in Start(string), so repeated start and stop cycles
            // do not pile up handlers.
            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            EventLogging.WriteEntry("Information Service communication stopped.");
        }

        private static void Stop(ServiceHost host)
        {
            try
            {
                // An already closed host is skipped; if Close throws, the host is aborted so it
                // does not stay half open.
                if (host != null && host.State != CommunicationState.Closed)
                {
                    host.Close();
                }
            }
            catch
            {
                if (host != null) 
                    host.Abort();
            }
        }

        /// <summary>
        /// Makes the object live indefinitely until it is unloaded or killed when AppDomain is stopping.
        /// </summary>
        /// <returns>null</returns>
        public override object InitializeLifetimeService()
        {
            // A null lease means remoting never collects this object while the AppDomain lives.
            return null;
        }
    }
}
