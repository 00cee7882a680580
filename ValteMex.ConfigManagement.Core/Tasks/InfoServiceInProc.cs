/*
 * Static access to the in-process information service, built from AdvancedTask._SWISInprocService.
 * It keeps one lazily created query context for metadata queries and one shared connection for
 * data queries. OpenConnection reuses the connection while it is open and replaces it otherwise.
 * EscapeQuotes prepares values for the single-quoted literals used in the queries here and in
 * EntityPopulate.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ValteMex.InformationService.Contract2;
using ValteMex.InformationService.InformationServiceClient;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    public static class InfoServiceInProc
    {
        /// <summary>
        /// Both fields are static, so every caller in the process shares one context and one
        /// connection.
        /// </summary>
        private static InformationServiceContext contextInProc;
         private static InformationServiceConnection _connection;

        /// <summary>
        /// Creates the context only once. A later change to AdvancedTask._SWISInprocService does
        /// not affect the context already built.
        /// </summary>
        private static void ConnectInProc()
        {
            if (contextInProc == null)
            {
                contextInProc = new InformationServiceContext(AdvancedTask._SWISInprocService);
            }
        }

        public static IEnumerable<T> CreateQuery<T>(string swql) where T : new()
        {
            ConnectInProc();
            return contextInProc.CreateQuery<T>(swql);
        }

        /// <summary>
        /// Unlike EntityPopulate's version, this query keeps the Uri property. Property names must
        /// be unique, or ToDictionary throws ArgumentException.
        /// </summary>
        public static Dictionary<string, Property> GetPropertiesForEntity(string entity)
        {
            return CreateQuery<Property>(
                string.Format("SELECT Name, Type, IsNavigable, IsKey FROM Metadata.Property WHERE EntityName='{0}'", EscapeQuotes(entity)))
                .ToDictionary(prop => prop.Name);
        }

        internal static string EscapeQuotes(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted literal: "O'Brien"
            // becomes "O''Brien". null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Opens a connection to SWIS. If it's currently open, just reuse it.
        /// </summary>
        /// <returns></returns>
        public static InformationServiceConnection OpenConnection()
        {
            // Reached when no connection exists yet or the shared one is no longer open. The old
            // connection is closed before it is replaced.
            if (_connection == null || _connection.State != ConnectionState.Open)
            {
                if (_connection != null)
                    _connection.Close();
                _connection = new InformationServiceConnection(AdvancedTask._SWISInprocService);
                Logger.LogMessage("connopenInProc", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());
                
                // A Broken connection is closed before Open is called. A new connection that
                // already reports Open is returned without another Open call.
                if (_connection.State != ConnectionState.Open)
                {
                    if (_connection.State == ConnectionState.Broken)
                    {
                        _connection.Close();
                    }

                    _connection.Open();
                    
                }
            }
            // Returns the shared instance, so a caller that closes it also closes it for every
            // other user of this class.
            return _connection;
        }
   }
}
