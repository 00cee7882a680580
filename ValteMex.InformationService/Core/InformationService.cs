/*
 * Serves queries and verb calls over WCF from one shared object that may run calls in parallel. A
 * query resolves the current endpoint's settings and installs a QueryExecutionContext carrying the
 * caller's identity. It then runs through QueryProcessor and is either serialized at once or
 * handed to a serializer for later streaming. A verb call gets an executor context from the
 * endpoint, which unpacks the XML parameters, invokes the verb and packages the return. Both paths
 * time the work for debug logging, and their failures become FaultExceptions whose detail is
 * filled through reflection.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.ServiceModel;
using System.Xml;
using System.Collections.Generic;
using System.Runtime.Serialization;            
using ValteMex.InformationService.Serialization;
using ValteMex.Data.Query;
using ValteMex.Data.Query.Processor;
using ValteMex.InformationService.Verb;
using ValteMex.Logging;


namespace ValteMex.InformationService.Core
{
	/// <summary>
	/// One object serves every call and WCF may run calls concurrently; the shown code only reads
	/// the fields after the constructor has set them.
	/// </summary>
	[ServiceBehavior(
        Name = "InformationService",
        IncludeExceptionDetailInFaults = false,
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    class InformationService : IInformationService
    {
        private static readonly Log _log = new Log();
        readonly InformationServiceSettingsCache _settingsCache;

        /// <summary>
        /// Only DataTable and Xml are registered, so GetSerializer rejects any other requested
        /// format with a fault.
        /// </summary>
        readonly Dictionary<QueryOutputFormat, IDataSerializer> _serializers;

        public InformationService()
        {
            _settingsCache = new InformationServiceSettingsCache();
            
            _serializers = new Dictionary<QueryOutputFormat, IDataSerializer>();
            _serializers.Add(QueryOutputFormat.DataTable, new DataTableSerializer());
            _serializers.Add(QueryOutputFormat.Xml, new XmlSerializer());
        }
        #region IInformationService Members

        /// <summary>
        /// The null checks run outside any try block, so they surface as plain
        /// ArgumentNullException rather than faults. The serializer's result is then written as
        /// data-contract bytes typed by serializer.DataType.
        /// </summary>
        public byte[] Query(string query, QueryOptions options)
        {

            if (query == null)
            { 
                throw new ArgumentNullException("query"); 
            }

            if(options == null)
            {
                throw new ArgumentNullException("options");
            }

            IDataSerializer serializer = GetSerializer(options.OutputFormat);
            Type dataType = serializer.DataType;

            var results = RunQuery(query, serializer, false);
            byte[] data =  PackageResult(results, dataType);

            // Disposal has to come after PackageResult, because the bytes are written from this
            // object.
            if(results is IDisposable)
            {
                ((IDisposable)results).Dispose();
            }
            return data;

        }        
        /// <summary>
        /// The endpoint's verb table supplies the executor and a per-call context. Any exception
        /// from lookup, unpacking, the call or packaging becomes a fault whose message names
        /// Invoke.
        /// </summary>
        public XmlElement Invoke(string entity, string verb, params XmlElement[] parameters)
        {
            try
            {
                EndpointInfo ep = GetEndpointInfo();
                VerbExecutor executor;
                VerbExecutorContext context;
                ep.Verbs.GetVerbContext(entity, verb, out executor, out context);
                context.UnpackageParameters(parameters);
                Stopwatch stopWatch = Stopwatch.StartNew();
                context.Invoke();
                XmlElement results = context.PackageReturn();                
                stopWatch.Stop();
                LogLongRunningQuery(stopWatch.Elapsed, string.Format("Verb {0}.{1}", entity, verb));
                return results;

            }
            catch (Exception ex)
            {
                throw NewFaultException<InfoServiceFaultContract>(ex);
            }         

        }
        #endregion

        /// <summary>
        /// On this path the reader goes to PrepareSerialize and is not disposed here. RunQuery
        /// returns null, which is ignored, and MakeFormatter yields an object that writes the
        /// results when it is itself serialized.
        /// </summary>
        public XmlQueryResultFormatter Query(string queryString)
        {
            IDataSerializer serializer = new XmlSerializer();
            RunQuery(queryString, serializer, true);                
            return serializer.MakeFormatter();
        }
        static byte[] PackageResult(object data, Type type)
        {            
            DataContractSerializer s = new DataContractSerializer(type);
            using (MemoryStream ms = new MemoryStream())
            {
                s.WriteObject(ms, data);
                ms.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Used by both Query overloads. QueryExecutionContext.Current is set just before
        /// ProcessQuery receives it. The reader is then either serialized fully inside a using
        /// block, or, when delaySerialization is true, only prepared, and null is returned.
        /// Failures are logged with the query text and rethrown as a fault naming RunQuery.
        /// </summary>
        object RunQuery(string query, IDataSerializer serializer, bool delaySerialization)
        {
            try
            {
                Stopwatch stopWatch = Stopwatch.StartNew();
                EndpointInfo endpointInfo = GetEndpointInfo();

                ServiceSecurityContext context = ServiceSecurityContext.Current;
                if (context != null && _log.IsDebugEnabled)
                {
                    LogIdentityInfo(GetEndpointPath(), context);
                }

                QueryExecutionContext.Current =
                        new QueryExecutionContext(endpointInfo.Schema, endpointInfo, endpointInfo.LimitationsPlugin, GetCurrentIdentity(), endpointInfo.Name);

                IQueryResultReader reader = QueryProcessor.ProcessQuery(query, QueryExecutionContext.Current);
                object results = null;
                if (delaySerialization)
                {                    
                    serializer.PrepareSerialize(reader.Query, endpointInfo.Schema, reader);
                }
                else
                {                    
                    using (reader)
                    {
                        results = serializer.Serialize(reader.Query, endpointInfo.Schema, reader);
                    }
                }
                stopWatch.Stop();
                LogLongRunningQuery(stopWatch.Elapsed, query);
                return results;
            }
            catch (Exception ex)
            {
                _log.ErrorFormat("Exception running query:\n{0}", query);                
                throw NewFaultException<InfoServiceFaultContract>(ex);
            }
        }

        /// <summary>
        /// A call with no WCF security context, such as an in-process one, gets a GenericIdentity
        /// with a fixed name.
        /// </summary>
        static IIdentity GetCurrentIdentity()
        {
            ServiceSecurityContext current = ServiceSecurityContext.Current;
            return current == null ? new GenericIdentity("In-process SWIS") : current.PrimaryIdentity;
        }

        IDataSerializer GetSerializer(QueryOutputFormat format)
        {
            IDataSerializer serializer;
            if (!_serializers.TryGetValue(format, out serializer))
            {
                // The resulting fault names GetSerializer, because that is the caller
                // NewFaultException finds.
                throw NewFaultException<InfoServiceFaultContract>(new NotSupportedException("Unknown requested data format."));
            }
            return serializer;
        }

        public EndpointInfo GetEndpointInfo()
        {
            return _settingsCache.GetEndpointInfo();
        }

        static string GetEndpointPath()
        {
            if (OperationContext.Current != null)
            {
                return OperationContext.Current.EndpointDispatcher.EndpointAddress.Uri.ToString();
            }
            return String.Empty;
        }

        /// <summary>
        /// Logs every timed operation at debug level, whatever its duration. With session abc, 12.5
        /// ms and text "Verb E.V" it writes "Session abc - Query took 12.5 ms: Verb E.V".
        /// </summary>
        static void LogLongRunningQuery(TimeSpan executionTime, string textToLog)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat("Session {2} - Query took {1} ms: {0}",
                    textToLog, executionTime.TotalMilliseconds, GetSessionId());
            }
        }

        static string GetSessionId()
        {
            return OperationContext.Current != null
                ? OperationContext.Current.SessionId
                : "none";
        }

        /// <summary>
        /// StackFrame(1) gives the calling method's name. The detail object comes from T's
        /// parameterless constructor and is filled by calling its public SetFaultDetails(ex)
        /// through reflection. Called from RunQuery, this logs "Exception caught in method
        /// RunQuery" and returns a fault whose message reads "RunQuery failed, check fault
        /// information."
        /// </summary>
        public static FaultException<T> NewFaultException<T>(Exception ex) where T : InfoServiceFaultContract, new()
        {
            StackFrame frame = new StackFrame(1);
            MethodBase caller = frame.GetMethod();
            string callerName = caller.Name;
            T fault = new T();
            Type t = fault.GetType();
            t.InvokeMember("SetFaultDetails",
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
                null, fault, new object[] { ex });
            _log.Error("Exception caught in method " + callerName, ex);
            return new FaultException<T>(fault, callerName + " failed, check fault information.");

        }
        static void LogIdentityInfo(string endpointPath, ServiceSecurityContext context)
        {
            if (_log.IsDebugEnabled)
            {                
                _log.DebugFormat("Endpoint path: {0}", endpointPath);
                _log.DebugFormat("Session: {0}", GetSessionId());
                if (context.WindowsIdentity != null)
                {
                    _log.DebugFormat("Windows User: {0}, Authentication: {1}",
                            context.WindowsIdentity.Name, context.WindowsIdentity.AuthenticationType);
                }
                if ((context.PrimaryIdentity != null))
                {
                    _log.DebugFormat("Primary User: {0}, Authentication: {1}",
                                     context.PrimaryIdentity.Name, context.PrimaryIdentity.AuthenticationType);
                }
            }
        }

    }
}
