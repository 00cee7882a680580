/*
 * Serves information-service queries and entity verb invocations in process by forwarding each
 * call to one facade instance, after rejecting null arguments with ArgumentNullException; on the
 * way, the contract's query options are rebuilt as their core counterpart.
 */
using System;
using System.ServiceModel.Channels;
using System.Xml;
using ValteMex.InformationService.Contract2;
using ValteMex.InformationService.Core;

namespace ValteMex.InformationService.InProcessAdapter
{
    public class InProcessInformationService : IInformationService
    {
        /// <summary>
        /// Created once in the constructor and reused for every call on this adapter.
        /// </summary>
        private readonly InformationServiceFacade service;

        public InProcessInformationService()
        {
            service = new InformationServiceFacade();
        }

        public byte[] Query(string query, Contract2.QueryOptions queryOptions)
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }
            if (queryOptions == null)
            {
                throw new ArgumentNullException("queryOptions");
            }

            // Only the output format carries over into the core options.
            Core.QueryOutputFormat outputFormat = queryOptions.OutputFormat;
            return service.Query(query, new Core.QueryOptions(outputFormat));
        }

        public XmlElement Invoke(string entity, string verb, params XmlElement[] parameters)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            if (verb == null)
            {
                throw new ArgumentNullException("verb");
            }

            // Calling with no parameters yields an empty array, which passes; only an explicit
            // null is rejected.
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }

            return service.Invoke(entity, verb, parameters);
        }

        public Message Query(QueryXmlRequest query)
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }

            // Only the request's query text reaches the facade.
            return service.Query(query.query);
        }

    }
}
