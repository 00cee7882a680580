/*
 * Writes a query result as raw XML through IXmlSerializable. WriteXml hands the writer to an
 * ISerializationCallback that produces the content, while ReadXml and GetSchema do nothing beyond
 * a null check.
 */
using System;
using System.Threading;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;
using ValteMex.Data.Query;
using ValteMex.Data.Query.PhysicalQueryPlan;

namespace ValteMex.InformationService.Serialization
{
    [XmlSchemaProvider(null, IsAny = true)]
    class XmlQueryResultFormatter : IXmlSerializable
    {
        ISerializationCallback serializationCallback;

        /// <summary>
        /// This constructor leaves the callback null, so WriteXml on such an instance throws
        /// InvalidOperationException.
        /// </summary>
        public XmlQueryResultFormatter()
        {
        }

        public XmlQueryResultFormatter(ISerializationCallback serializationCallback)
        {
            if (serializationCallback == null) { 
                throw new ArgumentNullException("serializationCallback"); 
            }
            this.serializationCallback = serializationCallback;
        }

        #region IXmlSerializable Members
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
        }

        public void WriteXml(XmlWriter writer)
        {            
            // The invariant culture is set on the calling thread before the null checks and is not
            // restored, so anything the callback formats afterwards uses invariant rules.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            if (writer == null) {
                throw new ArgumentNullException("writer"); 
            }
            if (serializationCallback == null)
            {
                throw new InvalidOperationException("serializationCallback is null");
            }
            serializationCallback.OnSerialize(writer);            
        }
        #endregion
    }
}
