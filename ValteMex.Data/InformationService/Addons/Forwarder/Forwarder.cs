/*
 * Client side of forwarding calls to another information service. A forwarder gives each caller's
 * security context an InformationServiceProxyContext that wraps a proxy for the
 * IForwardedInformationService contract. The caller sends Query, Invoke or QueryXml through Proxy
 * and then disposes the context. Disposing closes the proxy's channel, or aborts it if the channel
 * has faulted. QueryOptions and QueryOutputFormat are the data contracts sent with Query to choose
 * its output format.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using ValteMex.InformationService.Core;

namespace ValteMex.InformationService.Addons.Forwarder
{
    /// <summary>
    /// Supplies, per caller, the proxy through which a forwarding service reaches another information service.
    /// </summary>
    public interface IInformationServiceForwarder
    {
        InformationServiceProxyContext GetForwardingProxyContext(ServiceSecurityContext securityContext);
    }

    /// <summary>
    /// The information service wire contract as a forwarder calls it.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.valtemex.example/2007/08/informationservice", Name = "InformationService")]
    public interface IForwardedInformationService
    {
        [OperationContract(Name = "Query")]
        byte[] Query(string query, QueryOptions queryOptions);

        [OperationContract(Name = "Invoke")]
        XmlElement Invoke(string entity, string verb, params XmlElement[] parameters);

        /// <summary>
        /// This method has the same C# name as the first Query, so its wire name and explicit
        /// Action tell the two operations apart. ReplyAction "*" accepts a reply with any action,
        /// and the reply comes back as a raw Message.
        /// </summary>
        [OperationContract(Name = "QueryXml", Action = "http://schemas.valtemex.example/2007/08/informationservice/InformationService/QueryXml", ReplyAction = "*")]
        Message Query(QueryXmlRequest query);
    }

    /// <summary>
    /// Holds one proxy for the length of a forwarded call; disposing closes its channel.
    /// </summary>
    public class InformationServiceProxyContext : IDisposable
    {
        private readonly IForwardedInformationService _proxy;

        public InformationServiceProxyContext(IForwardedInformationService proxy)
        {
            if (proxy == null)
                throw new ArgumentNullException("proxy");
            _proxy = proxy;
        }

        public IForwardedInformationService Proxy
        {
            get { return _proxy; }
        }

        public void Dispose()
        {
            var channel = _proxy as ICommunicationObject;
            // A proxy that is not a communication object has no channel to release, and a closed
            // one needs nothing. Close on a faulted WCF channel throws, so a faulted channel is
            // aborted instead.
            if (channel == null || channel.State == CommunicationState.Closed)
                return;
            if (channel.State == CommunicationState.Faulted)
                channel.Abort();
            else
                channel.Close();
        }
    }

    [DataContract(Namespace = "http://schemas.valtemex.example/2007/08/informationservice/queryoptions", Name = "QueryOutputFormat")]
    public enum QueryOutputFormat
    {
        [EnumMember(Value = "Xml")]
        Xml,
        [EnumMember(Value = "DataTable")]
        DataTable,
    }

    [DataContract(Namespace = "http://schemas.valtemex.example/2007/08/informationservice/queryoptions", Name = "QueryOptions")]
    public class QueryOptions
    {
        /// <summary>
        /// The data contract serializer reads and sets this private readonly field directly, so the
        /// type needs no setter. Because of IsRequired, a message without outputFormat fails to
        /// deserialize.
        /// </summary>
        [DataMember(Name = "outputFormat", Order = 1, IsRequired = true)]
        private readonly QueryOutputFormat outputFormat;

        public QueryOptions(QueryOutputFormat outputFormat)
        {
            this.outputFormat = outputFormat;
        }

        public QueryOutputFormat OutputFormat
        {
            get { return outputFormat; }
        }
    }
}
