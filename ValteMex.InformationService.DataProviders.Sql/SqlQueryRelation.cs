/*
 * Runs a select statement against SQL Server and exposes the result rows as a lazily enumerated
 * sequence of tuples. Because of the iterator, the SQL is generated, logged and executed on the
 * first MoveNext of each enumeration, and every pass opens its own connection. A single Tuple is
 * refilled for each row, so callers must copy the values before advancing. A failure with error
 * 208 on execution yields no rows; other SQL errors propagate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using ValteMex.Data.Query;
using ValteMex.Data.SWQL.AST;
using ValteMex.Logging;
using ValteMex.InformationService.Addons;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.DataProviders
{
    public class SqlQueryRelation : IEnumerable<Tuple>
    {
        protected readonly string connectionString;
        protected readonly SelectStatement selectStatement;
        /// <summary>
        /// This one instance is reused for every row, and its values are overwritten on each Read.
        /// </summary>
        protected readonly Tuple tuple;
        /// <summary>
        /// The reader is expected to return at least this many columns, in the same order as
        /// fields.
        /// </summary>
        protected readonly int columnCount;
        protected readonly DataProvider dataProvider;
        private static Log log = new Log();

        public SqlQueryRelation(DataProvider dataProvider, SelectStatement selectStatement, string connectionString, ICollection<FieldMetadata> fields)
        {
            if (dataProvider == null)
            {
                throw new ArgumentNullException("dataProvider");
            }

            if (selectStatement == null)
            {
                throw new ArgumentNullException("selectStatement");
            }

            if (connectionString == null)
            {
                throw new ArgumentNullException("connectionString");
            }

            this.dataProvider = dataProvider;
            this.connectionString = connectionString;
            this.selectStatement = selectStatement;
            columnCount = fields.Count;
            tuple = new Tuple(fields.ToArray());
        }

        public virtual IEnumerator<Tuple> GetEnumerator()
        {
            // The SQL text is regenerated from the statement and provider on every enumeration.
            string query = SqlGenerator.GenerateSQL(selectStatement, dataProvider);
            log.Debug("Passthrough query:");
            log.Debug(query);

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand sqlComm;
                try
                {
                    sqlComm = new SqlCommand(query, connection);
                }
                catch (SqlException e)
                {
                    log.DebugFormat("An SqlException: '{0}' has been thrown", e.Message);
                    throw;
                }
                SqlDataReader sqlReader = null;
                using (SqlCommand command = sqlComm)
                {
                    connection.Open();
                    try
                    {
                        // CloseConnection ties the connection's lifetime to the reader. The outer
                        // using still disposes the connection if execution throws.
                        sqlReader = command.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (SqlException e)
                    {
                        if (e.Number == 208)//not valid table
                        {
                            log.DebugFormat("An SqlException '{0}' has been thrown on query: {1}", e.Message, query);
                            // Leaving the reader null makes the enumeration end with no rows.
                            sqlReader = null;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    if (sqlReader != null)
                    {
                        using (SqlDataReader reader = sqlReader)
                        {
                            while (reader.Read())
                            {
                                // Clears values left over from the previous row before the columns
                                // are filled.
                                tuple.ResetValues();
                                for (int i = 0; i < columnCount; i++)
                                {
                                    // Char columns arrive as strings, so only the first character
                                    // is kept; an empty string has none and is read as null.
                                    if (tuple.GetTypeInformation(i) == ValteMex.Data.Utility.TypeInformation.Char)
                                    {
                                        string text = reader.IsDBNull(i) ? string.Empty : reader.GetString(i);
                                        tuple[i] = text.Length == 0 ? DBNull.Value : (object)text[0];//we are getting varchar instead of char
                                    }
                                    else
                                    {
                                        // SQL NULL arrives here as DBNull.Value, unchanged.
                                        tuple[i] = reader.GetValue(i);
                                    }
                                }
                                // Yields the same instance every time; only its values differ
                                // between rows.
                                yield return tuple;
                            }
                        }
                    }
                }
            }
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
