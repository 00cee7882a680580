/*
 * Carries the requested output format as an immutable data contract; the private field itself is
 * the required outputFormat member, filled on receipt by the serializer.
 */
using System.Runtime.Serialization;

namespace ValteMex.InformationService.Core
{
	[DataContract(Namespace = "http://schemas.valtemex.example/2007/08/informationservice/queryoptions", Name = "QueryOptions")]
	public class QueryOptions
	{
		[DataMember(Name = "outputFormat", Order=1, IsRequired=true)]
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
