/*
 * This is the client side of the information service. InformationServiceProxy passes the three
 * contract operations to either an in-process implementation or a WCF channel, and each context
 * owns one proxy. QueryDataTable requests DataTable output and deserializes the returned bytes
 * with DataContractSerializer. CreateQuery builds on it, copying columns into the properties of T
 * by reflection. Close only touches the proxy's channel, so an in-process service is never closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using ValteMex.InformationService.Contract2;
using ValteMex.InformationService.Core;

namespace ValteMex.InformationService.InformationServiceClient
{
    /// <summary>
    /// The service a context talks to: the given in-process instance or a WCF channel; Channel is
    /// null for an in-process service.
    /// </summary>
    public class InformationServiceProxy : IInformationService
    {
        private readonly IInformationService _service;

        internal InformationServiceProxy(IInformationService service)
        {
            _service = service;
            // The as-cast gives null for a plain in-process object, and the connection and Close
            // use that null to tell the two kinds apart.
            Channel = service as IClientChannel;
        }

        public IClientChannel Channel { get; private set; }

        public byte[] Query(string query, Contract2.QueryOptions queryOptions)
        {
            return _service.Query(query, queryOptions);
        }

        public XmlElement Invoke(string entity, string verb, params XmlElement[] parameters)
        {
            return _service.Invoke(entity, verb, parameters);
        }

        public Message Query(QueryXmlRequest query)
        {
            return _service.Query(query);
        }
    }

    /// <summary>
    /// Runs SWQL queries and turns their rows into objects.
    /// </summary>
    public class InformationServiceContext
    {
        public InformationServiceContext(IInformationService service)
        {
            if (service == null)
                throw new ArgumentNullException("service");
            Proxy = new InformationServiceProxy(service);
        }

        /// <summary>
        /// Opens a channel to the address through the named client endpoint of the configuration.
        /// </summary>
        public InformationServiceContext(string endpointName, string endpointAddress, ServiceCredentials credentials)
        {
            // endpointName selects a client endpoint in configuration, and the address given
            // replaces the one configured there.
            var factory = new ChannelFactory<IInformationService>(endpointName, new EndpointAddress(endpointAddress));
            (credentials ?? ServiceCredentials.None).ApplyTo(factory.Credentials);
            IInformationService channel = factory.CreateChannel();
            ((IClientChannel)channel).Open();
            Proxy = new InformationServiceProxy(channel);
        }

        public InformationServiceProxy Proxy { get; private set; }

        /// <summary>
        /// One T per result row; each column sets the public property of the same name.
        /// </summary>
        public IEnumerable<T> CreateQuery<T>(string swql) where T : new()
        {
            DataTable table = QueryDataTable(swql);
            var setters = new List<KeyValuePair<DataColumn, PropertyInfo>>();
            // Matching uses the case-sensitive default of GetProperty. Columns with no writable
            // public property are skipped, and properties with no column keep the value new T()
            // gave them. The matches are worked out once and reused for every row.
            foreach (DataColumn column in table.Columns)
            {
                PropertyInfo property = typeof(T).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.CanWrite)
                    setters.Add(new KeyValuePair<DataColumn, PropertyInfo>(column, property));
            }

            var items = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                foreach (var setter in setters)
                {
                    object value = row[setter.Key];
                    // A database null leaves the property at its default instead of failing the
                    // conversion.
                    if (value == DBNull.Value)
                        continue;
                    // For an int? property the target is int. A column value of Int64 5 goes
                    // through Convert.ChangeType to Int32 5, which the setter accepts. An Int64 of
                    // 3000000000 would throw OverflowException, and a type that cannot be
                    // converted throws InvalidCastException.
                    Type target = Nullable.GetUnderlyingType(setter.Value.PropertyType) ?? setter.Value.PropertyType;
                    if (!target.IsInstanceOfType(value))
                        value = Convert.ChangeType(value, target);
                    setter.Value.SetValue(item, value, null);
                }
                items.Add(item);
            }
            // A filled list is returned, so the query runs when CreateQuery is called, not when
            // the result is enumerated.
            return items;
        }

        internal DataTable QueryDataTable(string swql)
        {
            byte[] data = Proxy.Query(swql, new Contract2.QueryOptions(QueryOutputFormat.DataTable));
            using (var stream = new MemoryStream(data))
            {
                return (DataTable)new DataContractSerializer(typeof(DataTable)).ReadObject(stream);
            }
        }

        internal void Close()
        {
            // An in-process service has no channel to close. A faulted channel must be aborted
            // because WCF throws on Close of a faulted object.
            if (Proxy.Channel == null || Proxy.Channel.State == CommunicationState.Closed)
                return;
            if (Proxy.Channel.State == CommunicationState.Faulted)
                Proxy.Channel.Abort();
            else
                Proxy.Channel.Close();
        }
    }
}
