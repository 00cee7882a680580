/*
 * Tests the SQL provider end to end. StandInConnection starts a TdsServer on a free port over a
 * database loaded from netdb.sql and serves as the schema's connection string provider, so SWQL is
 * compiled to T-SQL and run over SqlClient. Rows turns Xml output into "column=value" strings and
 * rethrows a FaultException as an InvalidOperationException carrying the fault's message. The
 * tests cover navigation joins, grouping, row windows with unions, culture-independent date
 * literals, DateTime kinds, missing tables, character columns and joins with metadata entities.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using SqlServerStandIn;
using ValteMex.Data;
using ValteMex.InformationService.Contract2;
using ValteMex.InformationService.InProcessAdapter;
using Xunit;

namespace SqlProvider.Tests
{
    /// <summary>The schema's connection string provider: the SQL Server stand-in started for these tests.</summary>
    public class StandInConnection : IConnectionStringProvider
    {
        /// <summary>
        /// Started once by a static initializer, before any connection string is read.
        /// </summary>
        public static readonly TdsServer Server = Start();

        private static TdsServer Start()
        {
            string db = Path.Combine(Path.GetTempPath(), "sqlprovider-" + Guid.NewGuid().ToString("N") + ".db");
            TdsServer.LoadScript(db, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "netdb.sql")));
            // Port 0 lets the server pick a free port, which is read back through Server.Port.
            var server = new TdsServer(0, db);
            server.Start();
            return server;
        }

        public string ConnectionString
        {
            // Built on each read from the port the server actually bound.
            get { return "Data Source=127.0.0.1," + Server.Port + ";Initial Catalog=Net;User ID=valtemex;Password=valtemex"; }
        }
    }

    /// <summary>SWQL compiled to T-SQL by SqlDataProvider and run on the stand-in, through the in-process service.</summary>
    public class SqlProviderTests
    {
        /// <summary>
        /// Shared with EntityTaskTests through AdvancedTask._SWISInprocService.
        /// </summary>
        internal static readonly InProcessInformationService Service = new InProcessInformationService();

        internal static string[] Rows(string swql)
        {
            byte[] bytes;
            try
            {
                bytes = Service.Query(swql, new QueryOptions(ValteMex.InformationService.Core.QueryOutputFormat.Xml));
            }
            catch (FaultException e)
            {
                // The fault detail is read by reflection, as in FaultMessage. Its Message becomes
                // the new exception's message, with the fault kept as the inner exception.
                object detail = e.GetType().GetProperty("Detail").GetValue(e);
                throw new InvalidOperationException((string)detail.GetType().GetProperty("Message").GetValue(detail), e);
            }
            var result = (XmlElement)new DataContractSerializer(typeof(XmlElement)).ReadObject(new MemoryStream(bytes));
            return result.ChildNodes.Cast<XmlNode>()
                .Select(row => string.Join(",", row.ChildNodes.Cast<XmlNode>().Select(c => c.LocalName + "=" + c.InnerText))).ToArray();
        }

        [Fact]
        public void NavigationJoinsOnTheRelationshipKeysAndNamesTheColumnByItsLastSegment()
        {
            // Node 5 has two interfaces, A1 and A2. NodeID is compared against a string literal
            // here.
            Assert.Equal(new[] { "Name=A1", "Name=A2" }, Rows("SELECT Nodes.Interfaces.Name FROM Net.Nodes WHERE NodeID='5'"));
            Assert.Equal(new[] { "Caption=core-rtr-01,Name=GigabitEthernet0/0", "Caption=core-rtr-01,Name=GigabitEthernet0/1", "Caption=edge-sw-02,Name=FastEthernet0/1" },
                Rows("SELECT TOP 3 n.Caption, n.Interfaces.Name FROM Net.Nodes n WHERE n.Vendor = 'Cisco' ORDER BY n.Interfaces.InterfaceID"));

            var nested = new XmlDocument();
            nested.Load(Service.Query(new ValteMex.InformationService.Core.QueryXmlRequest(
                "SELECT n.Interfaces.Name FROM Net.Nodes n WHERE n.MachineType = 'Catalyst 2960' RETURN XML AUTO")).GetReaderAtBodyContents());
            // With RETURN XML AUTO each interface Name is nested three levels below the node
            // element n. Three names are expected for the Catalyst 2960 nodes.
            Assert.Equal(3, nested.SelectNodes("//*[local-name()='data']/*[local-name()='n']/*/*/*[local-name()='Name']").Count);
        }

        [Fact]
        public void GroupByWithHaving()
        {
            Assert.Equal(new[] { "Vendor=Cisco,Count=2" },
                Rows("SELECT n.Vendor, COUNT(n.NodeID) AS Count FROM Net.Nodes n GROUP BY n.Vendor HAVING COUNT(n.NodeID) > 1"));
        }

        [Fact]
        public void RowWindowIsOrderedAndKeepsUnions()
        {
            Assert.Equal(new[] { "Caption=edge-sw-02", "Caption=fw-03" },
                Rows("SELECT n.Caption FROM Net.Nodes n ORDER BY n.Caption WITH ROWS 3 TO 4"));
            // Node 1's caption and node 5's interface names are combined, sorted as A1, A2,
            // core-rtr-01, and then windowed, so rows 2 and 3 give A2 and core-rtr-01.
            Assert.Equal(new[] { "Caption=A2", "Caption=core-rtr-01" },
                Rows("SELECT n.Caption FROM Net.Nodes n WHERE n.NodeID = 1 UNION ALL (SELECT i.Name FROM Net.Interfaces i WHERE i.NodeID = 5) ORDER BY Caption WITH ROWS 2 TO 3"));
        }

        [Fact]
        public void TranslatedFunctionsUseAnInvariantDateLiteral()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The Finnish culture formats dates and numbers differently from the invariant
            // culture, so this checks that the date literal in the generated SQL does not follow
            // the thread culture. The old culture is restored in finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
            try
            {
                Assert.Equal(new[] { "NodeID=1,Days=2,Text=1", "NodeID=3,Days=6,Text=3" },
                    Rows("SELECT n.NodeID, DayDiff(n.LastSync, DateTime('2010-03-06T05:06:07')) AS Days, ToString(n.NodeID) AS Text FROM Net.Nodes n WHERE n.NodeID IN (1, 3)"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            byte[] bytes = Service.Query("SELECT n.LastSync, s.LastSync AS LocalSync FROM Net.Nodes n INNER JOIN Net.LocalSyncs s ON s.NodeID = n.NodeID WHERE n.NodeID = 1",
                new QueryOptions(ValteMex.InformationService.Core.QueryOutputFormat.DataTable));
            DataRow row = ((DataTable)new DataContractSerializer(typeof(DataTable)).ReadObject(new MemoryStream(bytes))).Rows[0];
            // LastSync from Net.Nodes arrives as UTC, while the same column read through
            // Net.LocalSyncs arrives as local time.
            Assert.Equal(new[] { DateTimeKind.Utc, DateTimeKind.Local }, new[] { ((DateTime)row[0]).Kind, ((DateTime)row[1]).Kind });
        }

        [Fact]
        public void MissingTableGivesNoRows()
        {
            // Net.Routes has no table, and the expected result is empty rather than a fault.
            Assert.Empty(Rows("SELECT r.RouteID FROM Net.Routes r"));
        }

        [Fact]
        public void CharColumnKeepsTheFirstCharacterAndARowWithEmptyText()
        {
            using (var connection = new SqlConnection(new StandInConnection().ConnectionString))
            {
                connection.Open();
                // Creates and fills the table directly on the server through SqlClient, outside
                // the service.
                new SqlCommand("CREATE TABLE Codes (CodeID INT, Code NVARCHAR(10)); INSERT INTO Codes VALUES (1, 'Up'); INSERT INTO Codes VALUES (2, '')", connection).ExecuteNonQuery();
            }
            // Code is stored as NVARCHAR(10), yet only its first character comes back. The empty
            // string stays an empty field instead of dropping the row.
            Assert.Equal(new[] { "CodeID=1,Code=U", "CodeID=2,Code=" }, Rows("SELECT c.CodeID, c.Code FROM Net.Codes c ORDER BY c.CodeID"));
        }

        [Fact]
        public void JoinWithAMetadataEntityReadsThroughAFilteredRelation()
        {
            // Status enters arithmetic in the WHERE clause: NodeID - (Status - 1) = 2 holds, for
            // example, for NodeID 2 with Status 1 or NodeID 3 with Status 2. The metadata join
            // adds the entity Name to each row.
            Assert.Equal(new[] { "Caption=edge-sw-02,Name=Interfaces", "Caption=fw-03,Name=Interfaces" },
                Rows("SELECT n.Caption, e.Name FROM Net.Nodes n INNER JOIN Metadata.Entity e ON e.FullName = 'Net.Interfaces' WHERE n.NodeID - (n.Status - 1) = 2 ORDER BY n.Caption"));
        }
    }
}
