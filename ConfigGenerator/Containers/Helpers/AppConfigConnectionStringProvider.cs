/*
 * Reads the "OleDb" connection string from the application configuration and swaps its default
 * relative database path for DatabaseClass.DatabasePath. The setter is not supported.
 */
using System;
using ValteMex.Data;
using System.Configuration;
using ConfigGenerator;

namespace Containers.Helpers
{
    public class AppConfigConnectionStringProvider : IConnectionStringProvider
    {
        public string ConnectionString
        {
            get
            {
                string connectionString = ConfigurationManager.ConnectionStrings["OleDb"].ConnectionString;
                // If the configured string lacks this exact prefix, Replace leaves it unchanged
                // and the relative path stays in effect.
                connectionString = connectionString.Replace("Data Source='.\\ConfigGenerator.mdb", 
                        "Data Source='" + DatabaseClass.DatabasePath);
                return connectionString;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
    }
}
