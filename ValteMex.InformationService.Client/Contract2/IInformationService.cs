using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using ValteMex.InformationService.Core;

namespace ValteMex.InformationService.Contract2
{
    /// <summary>
    /// The client view of the information service: the same contract name, namespace and operations
    /// as the service's own contract, with QueryXml answered as a raw message.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.valtemex.example/2007/08/informationservice", Name = "InformationService")]
    public interface IInformationService
    {
        [FaultContract(typeof(InfoServiceFaultContract))]
        [OperationContract(Name = "Query")]
        byte[] Query(string query, QueryOptions queryOptions);

        [FaultContract(typeof(InfoServiceFaultContract))]
        [OperationContract(Name = "Invoke")]
        XmlElement Invoke(string entity, string verb, params XmlElement[] parameters);

        [OperationContract(Name = "QueryXml", Action = "http://schemas.valtemex.example/2007/08/informationservice/InformationService/QueryXml", ReplyAction = "*")]
        Message Query(QueryXmlRequest query);
    }

    /// <summary>
    /// The service's QueryOptions under the client contract's name; it adds nothing to the wire form.
    /// </summary>
    [DataContract(Namespace = "http://schemas.valtemex.example/2007/08/informationservice/queryoptions", Name = "QueryOptions")]
    public class QueryOptions : Core.QueryOptions
    {
        public QueryOptions(QueryOutputFormat outputFormat)
            : base(outputFormat)
        {
        }
    }

    /// <summary>
    /// The detail of the service's faults: the message of the error it met.
    /// </summary>
    [DataContract(Name = "InformationServiceFaultContract", Namespace = "http://schemas.vendor.example/2007/08/informationservice")]
    public class InfoServiceFaultContract
    {
        [DataMember(Name = "Message", Order = 1, IsRequired = true)]
        public string Message { get; set; }
    }
}
