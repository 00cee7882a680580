/*
 * Declares contracts that turn a query, its schema and a result reader into output, plus a
 * callback that writes to an XmlWriter.
 */
using System;
using System.Xml;

using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.Data.SWQL.AST;

namespace ValteMex.InformationService.Serialization
{
	internal interface ISerializationCallback
	{
		void OnSerialize(XmlWriter writer);
	}

	/// <summary>
	/// Because it inherits the callback, every data serializer must also implement OnSerialize.
	/// </summary>
	internal interface IDataSerializer : ISerializationCallback
	{
		Type DataType
		{
			get;
		}

		object Serialize(QueryExpr query, ISchema schema, IQueryResultReader reader);

		void PrepareSerialize(QueryExpr query, ISchema schema, IQueryResultReader reader);

		XmlQueryResultFormatter MakeFormatter();
	}
}
