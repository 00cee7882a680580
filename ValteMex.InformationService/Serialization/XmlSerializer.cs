/*
 * Turns query results into XML in two ways. Serialize builds an in-memory QueryResult element:
 * each row becomes a child named after the first source's alias, with one child per column named
 * by the column's alias. The streaming path needs PrepareSerialize first to store the query,
 * schema and reader. OnSerialize then writes a queryResult element holding a template that
 * describes the columns, followed by the data. A detailed reader that is not flattened gets the
 * nested entity form from AdvancedSerialize; every other reader gets the flat row form from
 * SimpleSerialize.
 */
#region Using...

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections;
using System.Data;
using System.Xml;
using System.Globalization;

using ValteMex.Data;
using ValteMex.Data.Entity;
using ValteMex.Data.Query;
using ValteMex.Data.SWQL.AST;
using ValteMex.Data.Entity.SchemaModel;

#endregion

namespace ValteMex.InformationService.Serialization
{
    internal class XmlSerializer
    : IDataSerializer,
      ISerializationCallback
    {
        #region Data members...

        /// <summary>
        /// Namespace of the data element and of every entity, container and property element in the
        /// nested output; the template elements are written with no namespace argument.
        /// </summary>
        const string IS20Namespace = "http://schemas.vendor.example/2007/08/informationservice";

        static readonly ValteMex.Logging.Log log = new ValteMex.Logging.Log();
        /// <summary>
        /// These four constants form the xsi:nil="true" attribute that marks a DBNull column in
        /// flat output; SimpleSerialize declares the xsi prefix on its root so the attribute
        /// resolves.
        /// </summary>
        internal const string DBNullNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        internal const string DBNullPrefix = "xsi";
        internal const string DBNullAttribute = "nil";
        internal const string DBNullValue = "true";
        /// <summary>
        /// Column output names that start with this prefix, compared case-insensitively, are left
        /// out of both the nested template and the nested data, though they still count in the
        /// entity hash.
        /// </summary>
        internal const string XmlKeyPrefix = "_XMLKey";

        /// <summary>
        /// PrepareSerialize sets these three together and the OnSerialize path reads them;
        /// Serialize uses its own arguments instead.
        /// </summary>
        private QueryExpr query;
        private ISchema schema;
        private IQueryResultReader reader;

        #endregion        

        #region Properties...

        /// <summary>
        /// Reports the same type that Serialize returns.
        /// </summary>
        public Type DataType
        {
            get { return typeof(System.Xml.XmlElement); }
        }

        #endregion

        #region Methods...

        /// <summary>
        /// Needs a first select whose first source and every column are AliasedExpressions;
        /// otherwise the casts throw InvalidCastException.
        /// </summary>
        public Object Serialize(QueryExpr query, ISchema schema, IQueryResultReader reader)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement retVal = doc.CreateElement("QueryResult");
            doc.AppendChild(retVal);
            
            string viewName = ((AliasedExpression)query.SelectStatements[0].FromClause.Sources[0]).Alias;
            
            ReadOnlyCollection<ColumnExpression> columnExpressions = query.SelectStatements[0].SelectClause.Columns;

            // Maps a column index to the DateTimeKind of that DateTime column. Each kind is
            // computed once before any row is read, so each row only looks it up.
            Dictionary<int, DateTimeKind> kindCache = new Dictionary<int, DateTimeKind>();
            
            // Every field's type is checked up front, so a column with an unknown type fails
            // before any row is produced.
            for (int i = reader.FieldCount, j = 0; j < i; j++)
            {
                Type t = reader.GetFieldType(j);
                if (t == null)
                {
                    string message = String.Format("Cannot find type of column {0}", 
                        ((AliasedExpression)columnExpressions[j]).Alias);
                    throw new EntityQueryException(message);
                }

                if (typeof(DateTime).Equals(t))
                {
                    DateTimeKind kind = ColumnTypeHelper.GetDateTimeKind(query.SelectStatements[0], 
                        columnExpressions[j], schema);
                    kindCache.Add(j, kind);
                }
            }

            // Enumeration starts only after the type checks, so a failed check leaves the reader
            // unread.
            reader.BeginEnumeration();

            while (reader.MoveNext())
            {                
                if (retVal != null)
                { 
                    XmlElement node = doc.CreateElement(viewName);
                    retVal.AppendChild(node);
                    
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string colName = ((AliasedExpression)columnExpressions[i]).Alias;
                        object colValue = reader.GetValue(i);
                        
                        // Column aliases are used directly as element names, without encoding.
                        XmlElement colNode = doc.CreateElement(colName);
                        node.AppendChild(colNode);

                        string value;

                        DateTimeKind kind;
                        // A DateTime is given the column's kind without changing its ticks, then
                        // converted to UTC and written in round-trip form ending in Z. A Utc value
                        // keeps its clock time, while a Local value is shifted by the machine's
                        // offset. DBNull skips this branch and goes through ToString, which gives
                        // an empty string.
                        if (kindCache.TryGetValue(i, out kind) && colValue != DBNull.Value)
                        {
                            DateTime date = (DateTime)colValue;
                                                        
                            value = new DateTime(date.Ticks, kind).ToUniversalTime().ToString("o", CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Trailing whitespace is trimmed, so padded text "abc   " becomes
                            // "abc".
                            value = colValue.ToString().TrimEnd();
                        }

                        colNode.InnerText = value;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Must run before OnSerialize. It rejects null arguments, so the later path only has to
        /// check whether reader was set.
        /// </summary>
        public void PrepareSerialize(QueryExpr query, ISchema schema, IQueryResultReader reader)
        {
            if (query == null)
                throw new ArgumentNullException("query");                
            if (schema == null)
                throw new ArgumentNullException("schema");
            if (reader == null)
                throw new ArgumentNullException("reader");

            this.query = query;
            this.schema = schema;
            this.reader = reader;
        }

        /// <summary>
        /// Chooses the nested form only for a detailed reader whose Flatten is false. Every
        /// exception, including the null-writer and not-prepared checks inside the try, is logged
        /// and rethrown with its stack intact.
        /// </summary>
        public void OnSerialize(XmlWriter writer)
        {
            try
            {
                if (writer == null)
                    throw new ArgumentNullException("writer");
                if (reader == null)
                    throw new InvalidOperationException("PrepareSerialize has not been called");

                if (reader is IDetailedQueryResultReader)
                {
                    IDetailedQueryResultReader detailedReader = reader as IDetailedQueryResultReader;
                    if (!detailedReader.Flatten)
                        AdvancedSerialize(writer);
                    else
                        SimpleSerialize(writer);
                }
                else
                {
                    SimpleSerialize(writer);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error serializing query results", ex);
                throw;
            }
        }

        /// <summary>
        /// The template is written straight to the writer, but the data is built in an XmlDocument.
        /// Later rows can add children to entity elements created by earlier rows, and a
        /// forward-only writer could not go back to those elements.
        /// </summary>
        private void AdvancedSerialize(XmlWriter writer)
        {
            IDetailedQueryResultReader detailedReader = reader as IDetailedQueryResultReader;
            EntityRef rootEntityRef = detailedReader.GetSchema();

            writer.WriteStartElement("queryResult");

            writer.WriteStartElement("template");
            EmitAdvancedEntityTemplate(writer, String.Empty, rootEntityRef.Alias, rootEntityRef);
            writer.WriteEndElement();

            // readIndex maps an entity hash to its element and lasts for the whole enumeration. A
            // parent repeated across joined rows is therefore written once, and its linked
            // entities are added under it.
            Dictionary<int, XmlElement> readIndex = new Dictionary<int, XmlElement>();
            XmlDocument doc = new XmlDocument();
            XmlElement dataElem = doc.CreateElement("data", IS20Namespace);
            doc.AppendChild(dataElem);

            reader.BeginEnumeration();
            while (reader.MoveNext())
            {
                // Each row starts at the root entity with parent hash 0 and no container.
                EmitEntityData(String.Empty, rootEntityRef.Alias, rootEntityRef, readIndex, dataElem, 0);
            }

            doc.WriteTo(writer);
            if (log.IsDebugEnabled) 
                log.Debug(doc.InnerXml);
            // The tree is emptied once it has been copied to the writer and optionally logged.
            doc.RemoveAll();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Adds one row's data for resultEntity and, recursively, for its linked entities. An
        /// entity is identified by ComputeEntityHash. An unseen hash gets a new element with its
        /// properties. A known hash reuses the stored element and adds no properties again, so the
        /// row only adds to the linked entities below it.
        /// </summary>
        private void EmitEntityData(string containerName, string entityName, EntityRef resultEntity, 
            Dictionary<int, XmlElement> hashTable, XmlNode parent, int parentHash)
        {            
            int hash = ComputeEntityHash(containerName, entityName, resultEntity, parentHash);
            XmlElement thisEntity = null;
            
            if (!hashTable.ContainsKey(hash))
            {
                foreach (EntityRef tableRef in resultEntity.Tables)
                {
                    foreach (PropertyRef propRef in tableRef.Columns)
                    {
                        if (propRef.Ordinal == -1)
                            continue;
                        if (propRef.SupportsXmlSerializer)
                            continue;
                        if (propRef.OutputName.StartsWith(XmlKeyPrefix, StringComparison.OrdinalIgnoreCase))
                            continue;

                        object value = reader.GetValue(propRef.Ordinal);

                        // The element is created on the first property written and recorded under
                        // its hash, so an entity with nothing to write gets neither an element nor
                        // a hashTable entry.
                        if (thisEntity == null)
                        {
                            thisEntity = AppendEntityElement(containerName, entityName, parent);
                            hashTable.Add(hash, thisEntity);
                        }

                        // EncodeName escapes characters that are not valid in XML names; for
                        // example, an output name with a space, "a b", becomes a_x0020_b.
                        XmlElement thisProperty = parent.OwnerDocument.CreateElement(XmlConvert.EncodeName(propRef.OutputName), IS20Namespace);
                        thisEntity.AppendChild(thisProperty);

                        // An array value becomes one item child per element, each formatted by
                        // SerializeScalarValue; a DBNull array leaves the property element empty.
                        if (propRef.ConceptualPropertyType.IsArray)
                        {
                            if (value != DBNull.Value)
                            {
                                foreach (object item in (IEnumerable)value)
                                {
                                    XmlElement thisItem = parent.OwnerDocument.CreateElement("item", IS20Namespace);
                                    string stringValue = SerializeScalarValue(item);
                                    thisItem.AppendChild(parent.OwnerDocument.CreateTextNode(stringValue));
                                    thisProperty.AppendChild(thisItem);

                                }
                            }
                        }
                        else
                        {
                            string stringValue = SerializeScalarValue(value);
                            thisProperty.AppendChild(parent.OwnerDocument.CreateTextNode(stringValue));
                        }

                    }
                }

                // Computed properties use the same ordinal and SupportsXmlSerializer skips as
                // columns but no prefix check. They format byte arrays as Base64 and DateTime
                // values as RFC 1123 "r" text.
                foreach (ComputedPropertyRef computedPropRef in resultEntity.ComputedPropertyRefs.Values)
                {
                    if (computedPropRef.Ordinal == -1)
                        continue;
                    if (computedPropRef.SupportsXmlSerializer)
                        continue;

                    var value = reader.GetValue(computedPropRef.Ordinal);

                    if (thisEntity == null)
                    {
                        thisEntity = AppendEntityElement(containerName, entityName, parent);
                        hashTable.Add(hash, thisEntity);
                    }

                    XmlElement thisProperty = parent.OwnerDocument.CreateElement(XmlConvert.EncodeName(computedPropRef.OutputName), IS20Namespace);
                    thisEntity.AppendChild(thisProperty);

                    if (value.GetType() == typeof(byte[]))
                    {
                        var bytes = (byte[])value;
                        var stringValue = Convert.ToBase64String(bytes);
                        thisProperty.AppendChild(parent.OwnerDocument.CreateTextNode(stringValue));
                    }
                    else if (value.GetType() == typeof(DateTime))
                    {
                        var stringValue = ((DateTime) value).ToString("r", CultureInfo.InvariantCulture);
                        thisProperty.AppendChild(parent.OwnerDocument.CreateTextNode(stringValue));
                    }
                    else
                    {
                        var stringValue = value.ToString().TrimEnd();
                        thisProperty.AppendChild(parent.OwnerDocument.CreateTextNode(stringValue));
                    }
                }

                // Handles XML-stored properties, chosen by their Storage.Kind. A property whose
                // output name no table column shares, compared case-sensitively, and that supports
                // the XML serializer gets an element unless it is a key.
                foreach (KeyValuePair<string, PropertyRef> personalXmlPropRef in resultEntity.PropertyRefs)
                {
                    if (personalXmlPropRef.Value.Storage == null)
                        continue;
                    if (personalXmlPropRef.Value.Storage.Kind != PropertyRefKind.XmlStore)
                        continue;

                    // Any XML-stored property creates the entity element, even if nothing is then
                    // written for it.
                    if (thisEntity == null)
                    {
                        thisEntity = AppendEntityElement(containerName, entityName, parent);
                        hashTable.Add(hash, thisEntity);
                    }

                    bool isPersonalOnlyProp = true;
                    foreach (EntityRef tableRef in resultEntity.Tables)
                    {
                        foreach (PropertyRef propRef in tableRef.Columns)
                        {
                            if (String.Compare(propRef.OutputName, personalXmlPropRef.Key) != 0)
                                continue;

                            isPersonalOnlyProp = false;
                            break;
                        }
                    }

                    if (isPersonalOnlyProp && personalXmlPropRef.Value.SupportsXmlSerializer)
                    {
                        // don't write keys, we already have those :)
                        if (personalXmlPropRef.Value.UseAsXmlSerializerKey)
                            continue;

                        XmlElement propElem = parent.OwnerDocument.CreateElement(personalXmlPropRef.Value.OutputName, IS20Namespace);
                        thisEntity.AppendChild(propElem);

                        // The text is the property definition's default value, not a reader value,
                        // so every entity gets the same text.
                        string value = personalXmlPropRef.Value.Property.DefaultValue;
                        propElem.AppendChild(parent.OwnerDocument.CreateTextNode(value));
                    }
                }
            }
            else
            {
                // A known hash reuses the element made by an earlier row; no properties are added
                // again.
                thisEntity = hashTable[hash];
            }

            foreach (KeyValuePair<string, EntityRef> linkedEntity in resultEntity.LinkedEntities)
            {
                // Reached only when the entity wrote nothing. The first child of parent with this
                // name in the data namespace is reused; otherwise a bare element is appended
                // directly to parent, outside any container.
                if (thisEntity == null)
                {
                    XmlElement existingElement = parent[entityName, IS20Namespace];
                    if (existingElement == null)
                    {
                        thisEntity = parent.OwnerDocument.CreateElement(entityName, IS20Namespace);
                        parent.AppendChild(thisEntity);
                    }
                    else
                    {
                        thisEntity = existingElement;
                    }
                }

                // Linked entities take this entity's hash as their parent hash, so equal child
                // values under different parents stay apart.
                EmitEntityData(linkedEntity.Key, linkedEntity.Value.Entity.Name, linkedEntity.Value, hashTable, thisEntity, hash);
            }
        }

        /// <summary>
        /// Creates the entity's element under parent, or under its container element when it has one.
        /// </summary>
        private static XmlElement AppendEntityElement(string containerName, string entityName, XmlNode parent)
        {
            XmlElement thisEntity = parent.OwnerDocument.CreateElement(entityName, IS20Namespace);
            if (containerName.Length > 0)
            {
                // The indexer finds the first child by qualified name; container elements have no
                // prefix, so all entities of one set under this parent share one container.
                XmlNode containerNode = parent[containerName];
                if (containerNode == null)
                {
                    containerNode = parent.OwnerDocument.CreateElement(containerName, IS20Namespace);
                    parent.AppendChild(containerNode);
                }
                containerNode.AppendChild(thisEntity);
            }
            else
                parent.AppendChild(thisEntity);
            return thisEntity;
        }

        /// <summary>
        /// Mixes parentHash, the container and entity names, and the row's values of every table
        /// column with an ordinal. Each piece adds its hash code and the total is multiplied by 23.
        /// With parent hash 1, names hashing to 2 and 3 and no columns: 1 × 17 = 17, (17 + 2) × 23
        /// = 437, (437 + 3) × 23 = 10120. Rows giving the same number under one parent reuse one
        /// element.
        /// </summary>
        private int ComputeEntityHash(string containerName, string entityName, EntityRef resultEntity, int parentHash)
        {          
            int hash = parentHash * 17;

            AddObjectToHash(containerName, ref hash);
            AddObjectToHash(entityName, ref hash);

            foreach (EntityRef tableRef in resultEntity.Tables)
            {
                foreach (PropertyRef propRef in tableRef.Columns)
                {
                    if (propRef.Ordinal != -1)
                        AddObjectToHash(reader.GetValue(propRef.Ordinal), ref hash);
                }
            }

            return hash;
        }        

        private static void AddObjectToHash(object value, ref int hash)
        {
            // A null value throws NullReferenceException here; DBNull.Value has a hash code and is
            // mixed in like any other value.
            hash += value.GetHashCode();
            hash *= 23;
        }

        /// <summary>
        /// Describes one entity and, recursively, its linked entities. A non-empty container name
        /// wraps the entity in an entitySet element that is closed after the entity. The dynamic
        /// attribute is Boolean.ToString output, True or False. Linked entities are nested inside
        /// the entity element, before its XML-stored properties.
        /// </summary>
        private void EmitAdvancedEntityTemplate(XmlWriter writer, string containerName, string entityName, EntityRef entity)
        {            
            if (containerName.Length > 0)
            {
                writer.WriteStartElement("entitySet");
                writer.WriteAttributeString("name", containerName);
            }

            writer.WriteStartElement("entity");
            writer.WriteAttributeString("name", entityName);
            writer.WriteAttributeString("type", entity.Entity.FullName);            
            writer.WriteAttributeString("dynamic", entity.Entity.IsDynamic.ToString());
            
            foreach (EntityRef tableRef in entity.Tables)
            {
                foreach (PropertyRef propRef in tableRef.Columns)
                {
                    // These three skips are the same ones EmitEntityData applies to table columns.
                    if (propRef.Ordinal == -1)
                        continue;
                    if (propRef.SupportsXmlSerializer)
                        continue;
                    if (propRef.OutputName.StartsWith(XmlKeyPrefix, StringComparison.OrdinalIgnoreCase))
                        continue;

                    var conceptualType = propRef.ConceptualPropertyType;
                    writer.WriteStartElement("property");
                    writer.WriteAttributeString("name", XmlConvert.EncodeName(propRef.OutputName));
                    writer.WriteAttributeString("type", conceptualType.ToString());                
                    writer.WriteEndElement();
                }
            }

            foreach (ComputedPropertyRef computedPropRef in entity.ComputedPropertyRefs.Values)
            {
                if (computedPropRef.Ordinal == -1)
                    continue;
                if (computedPropRef.SupportsXmlSerializer)
                    continue;

                var conceptualType = computedPropRef.ConceptualPropertyType;
                writer.WriteStartElement("property");
                writer.WriteAttributeString("name", XmlConvert.EncodeName(computedPropRef.OutputName));
                writer.WriteAttributeString("type", conceptualType.ToString());
                writer.WriteEndElement();
            }

            foreach (KeyValuePair<string, EntityRef> linkedEntity in entity.LinkedEntities)
                EmitAdvancedEntityTemplate(writer, linkedEntity.Key, linkedEntity.Value.Entity.Name, linkedEntity.Value);

            // Lists XML-stored properties, chosen by the property's own Kind, whose output name no
            // table column shares. Each serializer-supported non-key one is written with its data
            // type and default value.
            foreach (KeyValuePair<string, PropertyRef> personalXmlPropRef in entity.PropertyRefs)
            {
                if (personalXmlPropRef.Value.Kind != PropertyRefKind.XmlStore)
                    continue;

                bool isPersonalOnlyProp = true;
                foreach (EntityRef tableRef in entity.Tables)
                {
                    foreach (PropertyRef propRef in tableRef.Columns)
                    {
                        if (String.Compare(propRef.OutputName, personalXmlPropRef.Key) != 0)
                            continue;

                        isPersonalOnlyProp = false;
                        break;
                    }
                }

                if (isPersonalOnlyProp && personalXmlPropRef.Value.SupportsXmlSerializer)
                {
                    // don't write keys, we already have those :)
                    if (personalXmlPropRef.Value.UseAsXmlSerializerKey)
                        continue;

                    writer.WriteStartElement("property");
                    writer.WriteAttributeString("name", personalXmlPropRef.Value.OutputName);
                    writer.WriteAttributeString("type", personalXmlPropRef.Value.ConceptualPropertyType.DataType.ToString());
                    writer.WriteAttributeString("defaultValue", personalXmlPropRef.Value.Property.DefaultValue);
                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();

            // Closes the entitySet opened above, after the entity element.
            if (containerName.Length > 0)
                writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one row element per reader row, holding columns named c0, c1 and so on in reader
        /// field order. The template maps these names back to output names through its ordinal
        /// attribute. The xsi prefix is declared on the root so that nil attributes resolve.
        /// </summary>
        private void SimpleSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("queryResult");
            writer.WriteAttributeString("xmlns", DBNullPrefix, null, DBNullNamespace);

            writer.WriteStartElement("template");

            var columns = GetColumns();
            EmitEntityTemplate(writer, columns);

            // The names are built once rather than per row. Their count comes from GetColumns, so
            // the reader must not have more fields than GetColumns returns.
            var renamedColumns = new string[columns.Length];
            for (int i = 0; i < renamedColumns.Length; i++)
                renamedColumns[i] = String.Format("c{0}",
                                                  i.ToString(CultureInfo.InvariantCulture));

            writer.WriteEndElement();

            // The data element opens on the first row, so an empty result has only the template.
            bool dataStarted = false;

            reader.BeginEnumeration();
            while (reader.MoveNext())
            {
                if (!dataStarted)
                {
                    writer.WriteStartElement("data");
                    dataStarted = true;
                }

                writer.WriteStartElement("row");

                for (int i = 0; i < reader.FieldCount; i++)
                {
                    var colValue = reader.GetValue(i);

                    writer.WriteStartElement(renamedColumns[i]);

                    // DBNull is marked with xsi:nil="true" and then written as an empty value,
                    // because its ToString is empty; a DBNull array gets no items.
                    if (colValue.GetType() == typeof(DBNull))
                        writer.WriteAttributeString(DBNullAttribute, DBNullNamespace, DBNullValue);

                    if (columns[i].ConceptualPropertyType.IsArray)
                    {
                        if (colValue != DBNull.Value)
                        {
                            foreach (object val in ((IEnumerable)colValue))
                            {
                                writer.WriteStartElement("item");
                                writer.WriteString(SerializeScalarValue(val));
                                writer.WriteEndElement();
                            }
                        }
                    }
                    else writer.WriteString(SerializeScalarValue(colValue));

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            if (dataStarted)
                writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Byte arrays become Base64, DateTime values become RFC 1123 text in the invariant
        /// culture, and anything else becomes its ToString with trailing whitespace removed. For
        /// example, a byte array of 1, 2, 3 gives "AQID". A null value throws.
        /// </summary>
        private string SerializeScalarValue(object value)
        {
            if (value.GetType() == typeof(byte[]))
            {
                var bytes = (byte[])value;
                return Convert.ToBase64String(bytes);
            }
            
            if (value.GetType() == typeof(DateTime))
                return ((DateTime)value).ToString("r", CultureInfo.InvariantCulture);

            return value.ToString().TrimEnd();
        }

        /// <summary>
        /// Writes one column element per reader field with its output name, conceptual type and
        /// index. A field whose type the reader cannot give stops the template with an
        /// EntityQueryException. columns must have at least FieldCount entries.
        /// </summary>
        private void EmitEntityTemplate(XmlWriter writer, PropertyRef[] columns)
        {
            writer.WriteStartElement("resultset");

            for (int i = reader.FieldCount, j = 0; j < i; j++)
            {
                Type t = reader.GetFieldType(j);
                if (t == null)
                {
                    string message = String.Format("Cannot find type of column {0}", columns[j].Alias);
                    throw new EntityQueryException(message);
                }

                writer.WriteStartElement("column");

                writer.WriteAttributeString("name", columns[j].OutputName);
                writer.WriteAttributeString("type", columns[j].ConceptualPropertyType.ToString());
                writer.WriteAttributeString("ordinal", j.ToString());

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Collects every column with an ordinal from the whole entity tree, sorted by ordinal so
        /// the index matches the reader's field index; a duplicate ordinal throws. A plain reader
        /// has no entity tree: its columns are the first select's, typed by the reader.
        /// </summary>
        private PropertyRef[] GetColumns()
        {
            // For a plain reader, each select column becomes a computed property whose ordinal is
            // its position, so the array index equals the field index.
            if (!(reader is IDetailedQueryResultReader))
                return query.SelectStatements[0].SelectClause.Columns.Select((c, i) => (PropertyRef)new ComputedPropertyRef(
                    c.Alias, new ConceptualPropertyType(reader.GetFieldType(i)), i)).ToArray();

            // The entity tree is walked depth-first with a stack; the order of visits does not
            // matter because the SortedList orders entries by ordinal.
            Stack<EntityRef> tables = new Stack<EntityRef>();
            tables.Push(((IDetailedQueryResultReader)reader).GetSchema());

            SortedList<int, PropertyRef> columns = new SortedList<int, PropertyRef>();
            do
            {
                EntityRef table = tables.Pop();

                foreach (PropertyRef propRef in table.PropertyRefs.Values)
                {
                    // Properties with ordinal -1 are not in the result set and are left out.
                    if (propRef.Ordinal != -1)
                        columns.Add(propRef.Ordinal, propRef);
                }

                foreach (PropertyRef propRef in table.ComputedPropertyRefs.Values)
                {
                    if (propRef.Ordinal != -1)
                        columns.Add(propRef.Ordinal, propRef);
                }

                foreach (KeyValuePair<string, EntityRef> childRef in table.LinkedEntities)
                    tables.Push(childRef.Value);
            } while (tables.Count > 0);

            return columns.Values.ToArray();
        }

        public XmlQueryResultFormatter MakeFormatter()
        {
            return new XmlQueryResultFormatter(this);
        }
        #endregion
    }
}
