using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Text;
using System.Xml;
using ValteMex.InformationService.Addons.Forwarder;
using ValteMex.InformationService.InformationServiceClient;
using QueryXmlRequest = ValteMex.InformationService.Core.QueryXmlRequest;

namespace ValteMex.InformationService.Host
{
    /// <summary>
    /// A service's forwarder (forwarder="ValteMex.InformationService.Host.ClientForwarder, ValteMex.InformationService.Host"):
    /// opens the client library's context to the first client endpoint of the plugin's configuration, presenting the
    /// user name and password the caller sent (HTTP Basic), if any.
    /// </summary>
    public class ClientForwarder : IInformationServiceForwarder
    {
        public InformationServiceProxyContext GetForwardingProxyContext(ServiceSecurityContext securityContext)
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            ChannelEndpointElement endpoint = client.Endpoints.Cast<ChannelEndpointElement>().First();
            var context = new InformationServiceContext(endpoint.Name, endpoint.Address.ToString(), CallerCredentials());
            return new InformationServiceProxyContext(new ForwardedProxy(context.Proxy));
        }

        private static ServiceCredentials CallerCredentials()
        {
            object property;
            OperationContext operation = OperationContext.Current;
            if (operation == null || !operation.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out property))
                return ServiceCredentials.None;
            string authorization = ((HttpRequestMessageProperty)property).Headers[HttpRequestHeader.Authorization];
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return ServiceCredentials.None;
            string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim())).Split(new[] { ':' }, 2);
            return new UsernameCredentials(pair[0], pair.Length > 1 ? pair[1] : string.Empty);
        }

        /// <summary>
        /// The client library's proxy under the forwarder's contract; each call closes the channel after it.
        /// </summary>
        private class ForwardedProxy : IForwardedInformationService
        {
            private readonly InformationServiceProxy _proxy;

            public ForwardedProxy(InformationServiceProxy proxy)
            {
                _proxy = proxy;
            }

            public byte[] Query(string query, QueryOptions queryOptions)
            {
                var format = (Core.QueryOutputFormat)Enum.Parse(typeof(Core.QueryOutputFormat), queryOptions.OutputFormat.ToString());
                return Call(() => _proxy.Query(query, new Contract2.QueryOptions(format)));
            }

            public XmlElement Invoke(string entity, string verb, params XmlElement[] parameters)
            {
                return Call(() => _proxy.Invoke(entity, verb, parameters));
            }

            public Message Query(QueryXmlRequest query)
            {
                return Call(() => _proxy.Query(query));
            }

            private T Call<T>(Func<T> call)
            {
                try
                {
                    return call();
                }
                catch (FaultException<Contract2.InfoServiceFaultContract> ex)
                {
                    // The forwarder's own contract does not declare the client's fault type, so WCF would drop its
                    // detail: the remote service's message goes on as the fault's reason.
                    throw new FaultException(ex.Detail.Message);
                }
                finally
                {
                    if (_proxy.Channel.State == CommunicationState.Opened)
                        _proxy.Channel.Close();
                    else
                        _proxy.Channel.Abort();
                }
            }
        }
    }
}
