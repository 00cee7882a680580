/*
 * Runs SWQL through the OleDb provider in process. Start builds a fresh SQLite database from
 * netdb.sql and sets the static DatabasePath property on ConfigGenerator.DatabaseClass by
 * reflection. Only after that does it create the service, so the provider reads that file. Rows
 * reads the Xml output format and joins each row's column texts with commas.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using Containers.Helpers;
using Mono.Data.Sqlite;
using ValteMex.InformationService.Contract2;
using ValteMex.InformationService.InProcessAdapter;
using Xunit;

namespace OleDbProvider.Tests
{
    /// <summary>
    /// The OleDb provider (with the OLE DB stand-in) in process, reached through AppConfigConnectionStringProvider
    /// with DatabaseClass.DatabasePath pointing at a database made from the SQL stand-in's netdb.sql.
    /// </summary>
    public class OleDbProviderTests
    {
        /// <summary>
        /// Set by a static initializer, so the database is built once, before the first test uses
        /// Service.
        /// </summary>
        private static readonly InProcessInformationService Service = Start();

        private static InProcessInformationService Start()
        {
            // A GUID in the file name gives every run its own file. The .mdb extension does not
            // change the fact that SQLite writes the file.
            string db = Path.Combine(Path.GetTempPath(), "oledb-" + Guid.NewGuid().ToString("N") + ".mdb");
            using (var connection = new SqliteConnection("Data Source=" + db))
            using (var command = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "netdb.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            // DatabaseClass is reached through the assembly of AppConfigConnectionStringProvider.
            // Its property is static, so the target passed is null. This must run before the
            // service below is constructed.
            typeof(AppConfigConnectionStringProvider).Assembly.GetType("ConfigGenerator.DatabaseClass")
                .GetProperty("DatabasePath").SetValue(null, db);
            return new InProcessInformationService();
        }

        private static string[] Rows(string swql)
        {
            byte[] bytes = Service.Query(swql, new QueryOptions(ValteMex.InformationService.Core.QueryOutputFormat.Xml));
            var result = (XmlElement)new DataContractSerializer(typeof(XmlElement)).ReadObject(new MemoryStream(bytes));
            // Each child of the result is a row and each grandchild a column. Only the values'
            // inner text is kept, not the column names.
            return result.ChildNodes.Cast<XmlNode>()
                .Select(row => string.Join(",", row.ChildNodes.Cast<XmlNode>().Select(c => c.InnerText))).ToArray();
        }

        [Fact]
        public void PassThroughQueryRunsOnTheDatabaseNamedByDatabasePath()
        {
            Assert.Equal(new[] { "core-rtr-01,GigabitEthernet0/0", "core-rtr-01,GigabitEthernet0/1", "edge-sw-02,FastEthernet0/1" },
                Rows("SELECT TOP 3 n.Caption, n.Interfaces.Name FROM Net.Nodes n WHERE n.Vendor = 'Cisco' ORDER BY n.Interfaces.InterfaceID"));
        }

        [Fact]
        public void FilteredReadGoesThroughOleDb()
        {
            // The join condition tests only the entity row, so every Juniper node pairs with the
            // Net.Interfaces metadata row. One node matches here.
            Assert.Equal(new[] { "fw-03,Interfaces" },
                Rows("SELECT n.Caption, e.Name FROM Net.Nodes n INNER JOIN Metadata.Entity e ON e.FullName = 'Net.Interfaces' WHERE n.Vendor = 'Juniper'"));
        }

        [Fact]
        public void MissingTableGivesNoRows()
        {
            // No table exists for Net.Routes in the database, and the expected result is empty
            // rather than a fault.
            Assert.Empty(Rows("SELECT r.RouteID FROM Net.Routes r"));
        }
    }
}
