/*
 * Declares the WCF contract of the information service: a binary query that takes options, a verb
 * invocation on an entity, and an XML query, plus the output format enum that the options carry.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using ValteMex.InformationService.Serialization;

namespace ValteMex.InformationService.Core
{
	[ServiceContract(Namespace="http://schemas.valtemex.example/2007/08/informationservice", Name="InformationService")]
	interface IInformationService
	{
		[FaultContract(typeof(InfoServiceFaultContract))]
		[OperationContract(Name="Query")]
		byte[] Query(string query, QueryOptions queryOptions);

		[OperationContract(Name="Invoke")]
		[FaultContract(typeof(InfoServiceFaultContract))]
		System.Xml.XmlElement Invoke(string entity, string verb, params System.Xml.XmlElement[] parameters);

		/// <summary>
		/// Both Query overloads need distinct operation names on the wire, so this one is exposed
		/// as QueryXml; unlike the other two, it declares no fault contract.
		/// </summary>
		[OperationContract(Name="QueryXml")]
		XmlQueryResultFormatter Query(string query);
	}

	[DataContract(Namespace = "http://schemas.valtemex.example/2007/08/informationservice/queryoptions", Name = "QueryOutputFormat")]
	public enum QueryOutputFormat
	{
		[EnumMember(Value = "Xml")]
		Xml,
		[EnumMember(Value = "DataTable")]
		DataTable,
	}
}
