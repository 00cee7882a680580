using System;
using System.Collections;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.Data.SWQL.AST;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.DataProviders
{
    /// <summary>
    /// Reads every column of one entity, optionally filtered, reusing a single tuple for all rows.
    /// </summary>
    internal class OleDbTableRelation : IEnumerable<Tuple>
    {

        #region Instance variables
        protected string connectionString;

        protected EntityRef entityReference;

        protected FieldMetadata[] fieldMetadata;

        protected readonly Tuple tuple;

        protected readonly int columnCount;

        protected string whereClause;
        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Initializes an instance of the <see cref="OleDbTableRelation"/> object.
        /// </summary>
        /// <param name="entityReference">Entity reference.</param>
        /// <param name="connectionString">Database connectionString</param>
        /// <exception cref="ArgumentNullException"><paramref name="entityReference"/> or <paramref name="connectionString"/> is <see langword="null" />.</exception>
        public OleDbTableRelation(EntityRef entityReference, string connectionString) : this(entityReference, string.Empty, connectionString)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="OleDbTableRelation"/> object.
        /// </summary>
        /// <param name="entityReference">Entity reference.</param>
        /// <param name="whereClause">Where clause</param>
        /// <param name="connectionString">Database connectionString</param>
        /// <exception cref="ArgumentNullException"><paramref name="entityReference"/> or <paramref name="connectionString"/> is <see langword="null" />.</exception>
        public OleDbTableRelation(EntityRef entityReference, string whereClause, string connectionString)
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
            // Null and empty where clauses both mean no filter, because MakeQuery checks with
            // IsNullOrEmpty.
            this.whereClause = whereClause;

            var i = 0;

            // ToArray forces the lazy Select to run here, so i holds the column count when it is
            // read on the next line; three columns give indices 0, 1, 2 and i = 3.
            fieldMetadata = entityReference.Columns.Select(p => new FieldMetadata(i++, p.FullName, p.ConceptualPropertyType)).ToArray();
            columnCount = i;

            tuple = new Tuple(fieldMetadata);
        }
        #endregion

        #region Instance methods

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.</returns>
        public virtual IEnumerator<Tuple> GetEnumerator()
        {
            var query = MakeQuery(entityReference, whereClause);

            using (var connection = new OleDbConnection(connectionString))
            using (var command = new OleDbCommand(query, connection))
            {
                // Unlike the query relation, no error is caught here, so a missing table throws
                // instead of giving an empty result.
                connection.Open();

                using (var dataReader = command.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dataReader.Read())
                    {
                        tuple.ResetValues();

                        for (int i = 0; i < columnCount; i++)
                        {
                            // Reader columns line up with fieldMetadata because MakeQuery emits
                            // the columns in the same order.
                            tuple[i] = dataReader.GetValue(i);
                        }

                        // The shared tuple is overwritten by the next row, so callers must copy
                        // anything they keep.
                        yield return tuple;
                    }
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Makes query in form of "SELECT ... FROM ..."
        /// </summary>
        /// <param name="entityReference">Entity reference.</param>
        /// <returns>Query</returns>
        protected string MakeQuery(EntityRef entityReference)
        {
            return MakeQuery(entityReference, string.Empty);
        }

        /// <summary>
        /// Makes query in form of "SELECT ... FROM ..." with where clause
        /// </summary>
        /// <param name="entityReference">Entity reference.</param>
        /// <param name="whereClause">WHERE clause</param>
        /// <returns>Query</returns>
        protected string MakeQuery(EntityRef entityReference, string whereClause)
        {
            var tableAlias = entityReference.Alias;
            var sb = new StringBuilder();

            var index = 1;
            sb.Append("SELECT ");
            // Aliases are numbered from 1, so three columns become _C1, _C2, _C3, while tuple
            // indices start at 0.
            sb.Append(string.Join(",", entityReference.Columns.Select(p => string.Format("{0}.{1} AS _C{2}", tableAlias, p.Property.Name, index++)).ToArray()));
            sb.Append(" FROM ");
            sb.Append(entityReference.Table.FullName + " " + tableAlias);
            if (!string.IsNullOrEmpty(whereClause))
            {
                sb.Append(" WHERE ");
                // The clause is appended verbatim and must already be valid SQL for the table
                // alias.
                sb.Append(whereClause);
            }

            return sb.ToString();
        }
        #endregion

    }
}
