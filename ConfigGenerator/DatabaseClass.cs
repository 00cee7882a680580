/*
 * Holds the database file path as shared static state, which the connection string provider reads.
 */
using ValteMex.Data;

namespace ConfigGenerator
{
    static class DatabaseClass
    {
        public static string DatabasePath { get; set; }
    }
}
