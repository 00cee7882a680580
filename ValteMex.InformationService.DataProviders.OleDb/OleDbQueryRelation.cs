/*
 * Runs a SQL query generated from a select statement over OleDb and streams the result rows as
 * tuples. The constructor checks its inputs and builds one Tuple from the field metadata. Each
 * enumeration regenerates the SQL, opens a new connection and refills that same Tuple for every
 * row it yields. An OleDb error matching the invalid-object-name check ends the sequence with no
 * rows; any other OleDb error is logged and rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using ValteMex.Data.Query;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Addons;
using ValteMex.Logging;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.DataProviders
{
    internal class OleDbQueryRelation : IEnumerable<Tuple>
    {
        #region Instance variables
        protected readonly string connectionString;

        protected readonly SelectStatement selectStatement;

        /// <summary>
        /// One instance is shared by every row and every enumeration, so a caller must copy the
        /// values before moving to the next row.
        /// </summary>
        protected readonly Tuple tuple;

        /// <summary>
        /// Columns are read by position 0 to columnCount - 1, so the generated query must return
        /// them in the same order as the fields collection.
        /// </summary>
        protected readonly int columnCount;

        protected readonly DataProvider dataProvider;

        private static readonly Log log = new Log();
        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Initializes an instance of the <see cref="OleDbQueryRelation"/> class.
        /// </summary>
        /// <param name="dataProvider">DataProvider for asking data base type</param>
        /// <param name="selectStatement">QuerySelect statement</param>
        /// <param name="connectionString">Database connectionString</param>
        /// <param name="fields">Fields to be selected</param>
        /// <exception cref="ArgumentNullException"><paramref name="dataProvider" /> or <paramref name="selectStatement"/> or <paramref name="connectionString"/> is <see langword="null" />.</exception>
        public OleDbQueryRelation(DataProvider dataProvider, SelectStatement selectStatement, string connectionString, ICollection<FieldMetadata> fields)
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

        #endregion

        #region Instance methods

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.</returns>
        public virtual IEnumerator<Tuple> GetEnumerator()
        {
            // Nothing is executed until enumeration starts, and each new enumeration generates and
            // runs the query again.
            var query = SqlGenerator.GenerateSQL(selectStatement, dataProvider);

            if (log.IsDebugEnabled)
            {
                log.Debug("Passthrough query:" + query);
            }

            using (var connection = new OleDbConnection(connectionString))
            using (var command = new OleDbCommand(query, connection))
            {
                OleDbDataReader dataReader = null;
                try
                {
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("Opening connection");
                    }
                    connection.Open();
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("Connection Open");
                    }

                    if (log.IsDebugEnabled)
                    {
                        log.Debug("Begin Executing reader");
                    }
                    // With CloseConnection, disposing the reader also closes the connection; the
                    // outer using still disposes it if ExecuteReader throws.
                    dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("Done Executing reader");
                    }
                }
                catch (OleDbException odex)
                {
                    // Invalid object name error
                    if (odex.Errors.Count > 0 && (odex.Errors[0].NativeError == 208 || odex.Errors[0].SQLState == "3078"))
                    {
                        log.DebugFormat("An OleDbException '{0}' has been thrown on query: {1}", odex.Message,
                                        query);
                        // Ends the sequence empty instead of failing, so a missing table reads as
                        // a relation with no rows; the error is logged only at debug level.
                        yield break;
                    }

                    log.Error("Error executing query", odex);
                    // A bare throw keeps the original stack trace of the OleDbException.
                    throw;
                }

                // Reading sits outside the try because C# does not allow yield return inside a try
                // block that has a catch clause, so errors from Read or GetValue pass through here
                // without being logged.
                using (dataReader)
                {
                    while (dataReader.Read())
                    {
                        // Clears the values left over from the previous row before this row is
                        // written into the shared tuple.
                        tuple.ResetValues();

                        for (int i = 0; i < columnCount; i++)
                        {
                            if (tuple.GetTypeInformation(i) == ValteMex.Data.Utility.TypeInformation.Char)
                            {
                                // Char columns arrive as strings and only the first character is
                                // kept; an empty string has none and is read as null.
                                string text = dataReader.IsDBNull(i) ? string.Empty : dataReader.GetString(i);
                                tuple[i] = text.Length == 0 ? System.DBNull.Value : (object)text[0];
                            }
                            else
                            {
                                // Database nulls arrive here as DBNull.Value and are stored
                                // unchanged.
                                tuple[i] = dataReader.GetValue(i);
                            }
                        }

                        // The caller receives the same Tuple object each time, now holding this
                        // row's values.
                        yield return tuple;
                    }
                }
            }
        }

        /// <summary>
        /// The non-generic enumerator delegates to the generic one, so both paths run the same
        /// query.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
