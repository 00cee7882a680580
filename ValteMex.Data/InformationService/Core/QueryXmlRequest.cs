using System.ServiceModel;

namespace ValteMex.InformationService.Core
{
    /// <summary>
    /// Request message of the QueryXml operation: the body element QueryXml holding one query element.
    /// </summary>
    [MessageContract(WrapperName = "QueryXml", WrapperNamespace = "http://schemas.valtemex.example/2007/08/informationservice", IsWrapped = true)]
    public class QueryXmlRequest
    {
        [MessageBodyMember(Namespace = "http://schemas.valtemex.example/2007/08/informationservice", Order = 0)]
        public string query;

        public QueryXmlRequest()
        {
        }

        public QueryXmlRequest(string query)
        {
            this.query = query;
        }
    }
}
