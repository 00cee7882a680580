/*
 * Exposes the InformationService query and invoke operations, rejecting any null argument before
 * passing the call to one InformationService instance created in the constructor. The string-only
 * Query turns the service's XML result into a WCF Message. It nests the result in two wrapper
 * elements, QueryXmlResult inside QueryXmlResponse in the service namespace, so the response
 * carries those outer element names; the nested XmlSerializableWrapper class writes them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel.Channels;

namespace ValteMex.InformationService.Core
{
    public class InformationServiceFacade
    {
        private readonly InformationService service;

        public InformationServiceFacade()
        {
            this.service = new InformationService();
        }

        /// <summary>
        /// A null argument fails here as ArgumentNullException naming the parameter, before the
        /// service is reached; the service's byte array is returned as is.
        /// </summary>
        public Byte[] Query(string query, QueryOptions queryOptions)
        {
            if (query == null)
                throw new ArgumentNullException("query");
            if (queryOptions == null)
                throw new ArgumentNullException("queryOptions");

            return this.service.Query(query, queryOptions);
        }

        /// <summary>
        /// Because parameters is params, a caller passing no parameters gets an empty array, which
        /// is accepted; only an explicitly passed null array is rejected.
        /// </summary>
        public XmlElement Invoke(string entity, string verb, params XmlElement[] parameters)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            if (verb == null)
                throw new ArgumentNullException("verb");
            if (parameters == null)
                throw new ArgumentNullException("parameters");

            return this.service.Invoke(entity, verb, parameters);
        }

        public Message Query(string query)
        {
            if (query == null)
                throw new ArgumentNullException("query");

            IXmlSerializable queryXmlResult = this.service.Query(query);

            // The inner wrapper writes QueryXmlResult around the service result and the outer one
            // writes QueryXmlResponse around that, giving QueryXmlResponse, then QueryXmlResult,
            // then the result content.
            IXmlSerializable queryXmlResultWrapper =
                new XmlSerializableWrapper() { InnerXmlSerializable = queryXmlResult, WrapperElementName = "QueryXmlResult" };
            IXmlSerializable queryXmlResponseWrapper =
                new XmlSerializableWrapper()
                                {
                                    InnerXmlSerializable = queryXmlResultWrapper,
                                    WrapperElementName = "QueryXmlResponse",
                                    WrapperElementNamespace = "http://schemas.vendor.example/2007/08/informationservice"
                                };
            string action = "http://schemas.vendor.example/2007/08/informationservice/InformationService/QueryXmlResponse";
            // The outer wrapper becomes the message body, the action names the QueryXmlResponse
            // operation, and MessageVersion.Default fixes the envelope and addressing version.
            return Message.CreateMessage(MessageVersion.Default, action, queryXmlResponseWrapper);
        }

        /// <summary>
        /// This wrapper is used to generate a different outer element name when serializing xml data that should be prepared for a http (non-soap) response.
        /// "IsAny" flag is set on the schema provider in order to make sure, that when this object is used for serialization/deserialization, 
        /// components processing the schema won't try to doublecheck that wrapped object types are provided by this service.
        /// </summary>
        [XmlSchemaProvider(null, IsAny = true)]
        class XmlSerializableWrapper : IXmlSerializable
        {
            public string WrapperElementName { get; set; }
            public string WrapperElementNamespace { get; set; }
            public IXmlSerializable InnerXmlSerializable { get; set; }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                if (reader == null)
                    throw new ArgumentNullException("reader");
            }

            public void WriteXml(XmlWriter writer)
            {
                // Writes the start tag, lets the inner object write its own content, then closes
                // the tag, so the inner output always sits inside the wrapper element.
                writer.WriteStartElement(WrapperElementName, WrapperElementNamespace);
                InnerXmlSerializable.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
