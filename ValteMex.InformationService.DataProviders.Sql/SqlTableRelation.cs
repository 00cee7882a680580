/*
 * Reads every mapped column of one entity's table, optionally filtered by a WHERE fragment, and
 * yields each row through a single reused Tuple. The constructor numbers the fields in the order
 * of entityReference.Columns. MakeQuery selects the columns in that same order, so reader column i
 * fills field i. Each enumeration builds the query, opens its own connection and reads to the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ValteMex.Data.Query;
using ValteMex.Data.SWQL.AST;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.DataProviders
{
    public class SqlTableRelation : IEnumerable<Tuple>
    {
        protected string connectionString;
        protected EntityRef entityReference;
        protected FieldMetadata[] fieldMetadata;
        protected readonly Tuple tuple;
        protected readonly int columnCount;
        protected string whereClause;

        /// <summary>
        /// An empty filter means MakeQuery adds no WHERE clause.
        /// </summary>
        public SqlTableRelation(EntityRef entityReference, string connectionString) : this(entityReference, string.Empty, connectionString) { }

        public SqlTableRelation(EntityRef entityReference, string whereClause, string connectionString)
        {
            if (entityReference == null)
            {
                throw new ArgumentNullException("entityReference");
            }

            if (connectionString == null)
            {
                throw new ArgumentNullException("connectionString");
            }

            this.connectionString = connectionString;
            this.entityReference = entityReference;
            // May be null or empty; either way MakeQuery omits the WHERE clause.
            this.whereClause = whereClause;
            //Construct fields data
            int fieldIndex = 0;
            // ToArray runs the query at once, so fieldIndex holds the column count afterwards.
            // Example: three columns get indexes 0, 1 and 2, leaving columnCount at 3.
            fieldMetadata = (from p in entityReference.Columns select new FieldMetadata(fieldIndex++, p.FullName, p.ConceptualPropertyType)).ToArray();
            columnCount = fieldIndex;

            tuple = new Tuple(fieldMetadata);
        }

        public virtual IEnumerator<Tuple> GetEnumerator()
        {
            string query = MakeQuery(entityReference, whereClause);

            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(query, connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // Clears values left over from the previous row; the same tuple is yielded
                        // for every row.
                        tuple.ResetValues();
                        for (int i = 0; i < columnCount; i++)
                        {
                            tuple[i] = reader.GetValue(i);
                        }
                        yield return tuple;
                    }
                }
            }
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Overload that builds the query with no filter.
        /// </summary>
        protected string MakeQuery(EntityRef entityReference)
        {
            return MakeQuery(entityReference, string.Empty);
        }

        /// <summary>
        /// Columns are aliased _C1, _C2 and so on in column order. Example: alias t with columns Id
        /// and Name gives SELECT t.Id AS _C1,t.Name AS _C2 FROM followed by the table's full name
        /// and t. The filter text is appended as given.
        /// </summary>
        protected string MakeQuery(EntityRef entityReference, string whereClause)
        {
            string tableAlias = entityReference.Alias;
            StringBuilder builder = new StringBuilder();
            int index = 1;
            builder.Append("SELECT ");
            builder.Append(string.Join(",", (from p in entityReference.Columns select string.Format("{0}.{1} AS _C{2}", tableAlias, p.Property.Name, index++)).ToArray()));
            builder.Append(" FROM ");
            builder.Append(entityReference.Table.FullName + " " + tableAlias);
            if (!string.IsNullOrEmpty(whereClause))
            {
                builder.Append(" WHERE ");
                builder.Append(whereClause);
            }

            return builder.ToString();
        }

    }
}
