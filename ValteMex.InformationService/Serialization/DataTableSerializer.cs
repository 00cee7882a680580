/*
 * Converts a query result into an in-memory DataTable: column types come from the reader and names
 * from the SELECT aliases, DateTime values are re-tagged with the kind the schema assigns, and the
 * finished table is returned. Only Serialize is supported; the XML formatting members throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ValteMex.Data.SWQL.AST;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.Data.Entity;
using System.Xml;

namespace ValteMex.InformationService.Serialization
{
    /// <summary>
    /// Turns the first SELECT of a query into a DataTable, one row per result. Each call builds its
    /// own table, so one instance may serialize concurrent queries.
    /// </summary>
    class DataTableSerializer : IDataSerializer, ISerializationCallback
    {
        public Type DataType
        {
            get { return typeof(DataTable); }
        }

        public object Serialize(QueryExpr query, ISchema schema, IQueryResultReader reader)
        {
            DataTable table = new DataTable("References");

            // Reader field i is paired with column i of this SELECT clause, so the reader must
            // return its fields in select-list order.
            SelectStatement select = query.SelectStatements[0];
            int fieldCount = reader.FieldCount;
            var columns = select.SelectClause.Columns;
            Dictionary<int, DateTimeKind> columnsWithDateTime = new Dictionary<int, DateTimeKind>();
            for (int i = 0; i < fieldCount; i++)
            {
                Type type = reader.GetFieldType(i);
                // If the reader cannot report a field's type, the whole serialization stops with
                // an error naming that column's alias.
                if (type == null)
                {
                    string msg = String.Format("Cannot find type of column {0}", columns[i].Alias);
                    throw new EntityQueryException(msg);
                }

                DataColumn dataColumn = table.Columns.Add(columns[i].Alias, type);
                if (type.Equals(typeof(DateTime)))
                {
                    DateTimeKind kind = ColumnTypeHelper.GetDateTimeKind(select, columns[i], schema);
                    // Keeps the kind by field index so the row loop can re-tag values without
                    // asking the schema again.
                    columnsWithDateTime.Add(i, kind);
                    // Each DateTime column holds its values in the kind the schema gives it, and
                    // each value is then tagged with that kind.
                    dataColumn.DateTimeMode = kind == DateTimeKind.Local ? DataSetDateTime.Local
                        : kind == DateTimeKind.Unspecified ? DataSetDateTime.Unspecified : DataSetDateTime.Utc;
                }
            }

            reader.BeginEnumeration();

            while (reader.MoveNext())
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < fieldCount; i++)
                {
                    var value = reader.GetValue(i);
                    DateTimeKind kind;
                    // DBNull is stored as is; other values keep their ticks and change only their
                    // Kind, so 10:00 Unspecified in a Utc column becomes 10:00 Utc with no clock
                    // conversion.
                    if (columnsWithDateTime.TryGetValue(i, out kind) && DBNull.Value != value)
                    {
                        value = new DateTime(
                            ((DateTime)value).Ticks,
                            kind);
                    }
                    row[i] = value;
                }
                table.Rows.Add(row);
            }

            // Marks all rows Unchanged so the returned table reports no pending edits.
            table.AcceptChanges();

            return table;
        }

        public XmlQueryResultFormatter MakeFormatter()
        {
            throw new NotSupportedException();
        }

        public void PrepareSerialize(QueryExpr query, ISchema schema, IQueryResultReader reader)
        {
            throw new NotSupportedException();
        }

        public void OnSerialize(XmlWriter writer)
        {
            throw new NotSupportedException();
        }
    }
}
