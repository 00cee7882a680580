/*
 * Exercises the client library against an in-process service. InformationServiceContext maps query
 * columns onto the properties of a plain class. InformationServiceConnection,
 * InformationServiceCommand and InformationServiceDataAdapter fill a DataTable the ADO.NET way.
 * The last test checks that a bad entity name or bad query text reaches the caller as a
 * FaultException. The Rows and FaultMessage helpers come from InformationServiceTests, so row
 * strings use its comma-joined format.
 */
using System.Data;
using System.Linq;
using System.ServiceModel;
using ValteMex.InformationService.InformationServiceClient;
using ValteMex.InformationService.InProcessAdapter;
using Xunit;

namespace InformationService.Tests
{
    /// <summary>
    /// The client library over the in-process service, as 007's InfoServiceInProc and EntityPopulate call it.
    /// </summary>
    public class ClientTests
    {
        /// <summary>
        /// One service instance is shared by every test in this class, and each test builds its own
        /// context or connection on top of it.
        /// </summary>
        private static readonly InProcessInformationService Service = new InProcessInformationService();

        /// <summary>
        /// Target type for CreateQuery. The assertions show that columns land on properties of the
        /// same name, with Type arriving as a type-name string and IsKey and IsNavigable as bools.
        /// </summary>
        public class EntityProperty
        {
            public string Name { get; set; }
            public string Type { get; set; }
            public bool IsNavigable { get; set; }
            public bool IsKey { get; set; }
        }

        [Fact]
        public void CreateQueryFillsObjectsByColumnName()
        {
            var context = new InformationServiceContext(Service);
            var properties = context.CreateQuery<EntityProperty>(
                "SELECT Name, Type, IsNavigable, IsKey FROM Metadata.Property WHERE EntityName='Test.Node'").ToDictionary(p => p.Name);
            Assert.Equal(new[] { "Caption", "Interfaces", "NodeID" }, properties.Keys.OrderBy(k => k));
            Assert.True(properties["NodeID"].IsKey);
            Assert.Equal("System.Int32", properties["NodeID"].Type);
            Assert.True(properties["Interfaces"].IsNavigable);
            Assert.Equal("Test.Interface", properties["Interfaces"].Type);
        }

        [Fact]
        public void DataAdapterFillsTableThroughOpenConnection()
        {
            var connection = new InformationServiceConnection(Service);
            Assert.Equal(ConnectionState.Closed, connection.State);
            connection.Open();
            Assert.Equal(ConnectionState.Open, connection.State);
            var table = new DataTable();
            using (var command = new InformationServiceCommand("SELECT FullName, IsAbstract FROM Metadata.Entity WHERE Namespace='Test' ORDER BY FullName", connection))
            {
                // Fill returns the number of rows added: three, one for each entity in the Test
                // namespace.
                Assert.Equal(3, new InformationServiceDataAdapter(command).Fill(table));
            }
            Assert.Equal(new[] { "Test.Interface,False", "Test.Node,False", "Test.Router,False" }, InformationServiceTests.Rows(table));
            // The column keeps the bool type of IsAbstract rather than arriving as text, which is
            // why Rows prints each value as False.
            Assert.Equal(typeof(bool), table.Columns["IsAbstract"].DataType);
            connection.Close();
            Assert.Equal(ConnectionState.Closed, connection.State);
        }

        [Fact]
        public void ServiceErrorsReachTheCaller()
        {
            var context = new InformationServiceContext(Service);
            // ToList enumerates the results, so the expected fault covers the point where the
            // query results are actually consumed.
            FaultException fault = Assert.ThrowsAny<FaultException>(() => context.CreateQuery<EntityProperty>("SELECT Name FROM Metadata.Nothing").ToList());
            Assert.Contains("Metadata.Nothing", InformationServiceTests.FaultMessage(fault));

            var connection = new InformationServiceConnection(Service);
            connection.Open();
            // The query text stops right after WHERE, so it is a syntax error, and Fill must pass
            // it back as a fault.
            using (var command = new InformationServiceCommand("SELECT Name FROM Metadata.Property WHERE", connection))
            {
                Assert.ThrowsAny<FaultException>(() => new InformationServiceDataAdapter(command).Fill(new DataTable()));
            }
        }
    }
}
