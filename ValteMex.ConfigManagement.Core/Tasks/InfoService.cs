/*
 * Supplies shared, lazily built access to the information service, either as a query context or as
 * a data connection. Both paths choose an endpoint the same way: when AdvancedTask holds dynamic
 * endpoint XML, getEndPointDetails parses its name, address and binding setting; otherwise the
 * first client endpoint in the application configuration is used. The endpoint fields and binding
 * setting are static, shared by both paths and guarded by one lock. Credentials come from
 * AdvancedTask's username and password, as Windows credentials when the binding setting is
 * "Windows" and as username credentials otherwise.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using ValteMex.InformationService.Contract2;
using ValteMex.InformationService.InformationServiceClient;
using System.Xml;
using System.Reflection;
using ValteMex.Logging;

namespace ValteMex.ConfigManagement.Core.Tasks
{   
    /// <summary>
    /// Static, so one context and one connection serve every caller in the process.
    /// </summary>
    internal static class InfoService
    {
        /// <summary>
        /// Single lock for rebuilding both the context and the connection and for swapping the
        /// endpoint fields.
        /// </summary>
        private static object locker=new object();
        private static InformationServiceContext context;
        private static InformationServiceConnection _connection;
        /// <summary>
        /// Endpoint currently in use; compared with the parsed dynamic endpoint to detect a switch.
        /// </summary>
        private static string localEndpointAddress;
        private static string localEndpointName;           
        private static string dynEndpointAddress;
        private static string dynEndpointName;
        /// <summary>
        /// Empty means username credentials and "Windows" means Windows credentials; set by parsing
        /// the dynamic XML, or reset when the config endpoint is used.
        /// </summary>
        private static string bindingConfiguration;
        
        
        /// <summary>
        /// Ensures context has an open channel before a query. Example: if the current endpoint
        /// came from config with name A and the dynamic XML now names B, the old channel is closed
        /// and A is replaced by B; because the channel is no longer Opened, a new context is then
        /// built for B.
        /// </summary>
        private static void Connect()
       {
           if (AdvancedTask._DynamicEndpoint != "")
           {
               // Re-parsed on every call, so a changed endpoint string takes effect on the next
               // query.
               getEndPointDetails();

                //check for different network path
               lock (locker)
               {
                   if (localEndpointAddress != dynEndpointAddress || localEndpointName!=dynEndpointName)
                   {
                       // Closing the old channel moves it out of Opened, which forces the rebuild
                       // below.
                       if (context != null && context.Proxy.Channel.State != CommunicationState.Closed)
                           context.Proxy.Channel.Close();

                       localEndpointAddress = dynEndpointAddress;
                       localEndpointName = dynEndpointName;
                   }
               }
           }  

          // Checked outside the lock so an already open channel costs no locking; rechecked inside
          // because another thread may have rebuilt it while this one waited.
          if (context == null || context.Proxy.Channel.State != CommunicationState.Opened)
           {
               lock (locker)
               {
                   if (context == null || context.Proxy.Channel.State != CommunicationState.Opened)
                   {
                       if (AdvancedTask._DynamicEndpoint == "") 
                       {                           
                           // Reads the system.serviceModel client section; at least one endpoint
                           // must be configured, since only the first one listed is used.
                           var clientSection = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;                          
                           var endpoints = clientSection.ElementInformation.Properties[string.Empty].Value as ChannelEndpointElementCollection;                          
                           var urlList = new List<string>();
                           var nameList = new List<string>();

                           foreach (ChannelEndpointElement endpoint in endpoints)
                           {
                               nameList.Add(endpoint.Name);
                               urlList.Add(endpoint.Address.ToString());
                           }
                           Logger.LogMessage("conContextOpen", Logger.Type.LogDebug, MethodBase.GetCurrentMethod());                          
                           localEndpointAddress = urlList[0];
                           localEndpointName = nameList[0];
                           // Clears any binding setting left by an earlier dynamic endpoint, so
                           // the config path uses username credentials.
                           bindingConfiguration = "";
                       }
                                                
                       // The binding setting comes only from the dynamic endpoint XML; without one
                       // username credentials are used.
                       // A faulted or closed channel being replaced is aborted, which releases it.
                       if (context != null)
                           context.Proxy.Channel.Abort();
                       if (bindingConfiguration == "Windows")  //if call from APM
                       {
                           //Create context based on local sws
                           context = new InformationServiceContext(localEndpointName, localEndpointAddress,MakeWindowsCredentials());                           
                       }
                       else
                       {
                           //Create context based on remote sws                           
                           context = new InformationServiceContext(localEndpointName, localEndpointAddress, new UsernameCredentials(AdvancedTask._Username,
                               AdvancedTask._Password));                        
                       }            
                   } 
               } 
           }
       }
        /// <summary>
        /// Connect must run first so that context is non-null and open; the query text is passed
        /// through unchanged.
        /// </summary>
        public static IEnumerable<T> CreateQuery<T>(string swql) where T : new()
        {
            Connect();
            return context.CreateQuery<T>(swql);
        }


        public static void getEndPointDetails()
        {
            string inputXml = AdvancedTask._DynamicEndpoint;
            //sample inputxml= "<endpoint name='BasicHttpBinding_InformationService2' bindingName='Auto Detection' address='http://localhost:17777/ValteMex/InformationService/v3/Json/' bindingConfiguration='Windows'/>";
            var doc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the XML are not fetched.
            doc.XmlResolver = null;
            // Parses the string; malformed XML throws XmlException and leaves the endpoint fields
            // unchanged.
            doc.InnerXml = inputXml;            
            XmlElement root = doc.DocumentElement;
            // GetAttribute returns an empty string for a missing attribute, so XML without
            // bindingConfiguration leads to username credentials.
            dynEndpointAddress = root.GetAttribute("address");
            dynEndpointName = root.GetAttribute("name");
            bindingConfiguration = root.GetAttribute("bindingConfiguration");
        }
     
        /// <summary>
        /// Uses the same endpoint selection and double-checked rebuild as Connect, but for a
        /// connection object, which it also opens and returns as the shared instance.
        /// </summary>
        internal static InformationServiceConnection OpenConnection()
        {
            if (AdvancedTask._DynamicEndpoint != "")
            {
                getEndPointDetails();
                //check for different network path

                lock (locker)
                {
                    if (localEndpointAddress != dynEndpointAddress || localEndpointName != dynEndpointName)
                    {
                        // Closing the old connection takes it out of Open, forcing the rebuild
                        // below.
                        if (_connection != null && _connection.State != System.Data.ConnectionState.Closed)
                            _connection.Close();

                        localEndpointAddress = dynEndpointAddress;
                        localEndpointName = dynEndpointName;
                    }
                }
            }
                      
            if (_connection == null || _connection.State != System.Data.ConnectionState.Open)
            {
                lock (locker)
                {
                    if (_connection == null || _connection.State != System.Data.ConnectionState.Open)
                    {
                        if (AdvancedTask._DynamicEndpoint == "")
                        {
                            var clientSection = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;
                            var endpoints = clientSection.ElementInformation.Properties[string.Empty].Value as ChannelEndpointElementCollection;
                            var urlList = new List<string>();
                            var nameList = new List<string>();

                            foreach (ChannelEndpointElement endpoint in endpoints)
                            {
                                nameList.Add(endpoint.Name);
                                urlList.Add(endpoint.Address.ToString());
                            }

                            localEndpointAddress = urlList[0];
                            localEndpointName = nameList[0];
                            bindingConfiguration = "";
                        }

                        // A broken or closed connection being replaced is closed first, which releases it.
                        if (_connection != null)
                            _connection.Close();
                        if (bindingConfiguration == "Windows")  //if call from APM
                        {
                            //Create context based on local sws
                            _connection = new InformationServiceConnection(localEndpointName, localEndpointAddress, MakeWindowsCredentials());
                        }
                        else
                        {
                            //Create context based on remote sws                           
                            _connection = new InformationServiceConnection(localEndpointName, localEndpointAddress, new UsernameCredentials(AdvancedTask._Username,
                                AdvancedTask._Password));
                        }
                        Logger.LogMessage("connopen", Logger.Type.LogDebug, MethodBase.GetCurrentMethod());
                        //open context           
                        if (_connection.State != System.Data.ConnectionState.Open && _connection.State != System.Data.ConnectionState.Broken)
                            _connection.Open();
                        if (_connection.State == System.Data.ConnectionState.Broken)
                        {
                            _connection.Close();
                            _connection.Open();
                        }
                    }
                }
            }
            return _connection;
        }

        /// <summary>
        /// Builds Windows credentials from AdvancedTask's username and password. Example:
        /// "corp\jdoe" splits into domain "corp" and user "jdoe"; "a\b\c" splits into three parts,
        /// so the whole string stays the user with an empty domain.
        /// </summary>
        private static ServiceCredentials MakeWindowsCredentials()
        {
            ServiceCredentials serviceCredentials = null;
            string domain = string.Empty;
            // When both are empty or null, ServiceCredentials.None is used; if only the password
            // is set, username is null and Contains throws NullReferenceException.
            if (string.IsNullOrEmpty(AdvancedTask._Username) && string.IsNullOrEmpty(AdvancedTask._Password))
            {
                serviceCredentials = ServiceCredentials.None;
            }
            else
            {
                string username = AdvancedTask._Username;
                string password = AdvancedTask._Password;

                if (username.Contains("\\"))
                {
                    var splitter = new string[1] { @"\" };
                    var splitString = username.Split(splitter, System.StringSplitOptions.None);

                    if (splitString.Length == 2)
                    {
                        domain = splitString[0];
                        username = splitString[1];
                    }
                }
                serviceCredentials = new WindowsCredential(domain, username, password);
            }

            return serviceCredentials;
        }
    }
}
