/*
 * Drives the running host from HostFixture through raw SOAP calls and through the client library.
 * Small builders make Query, QueryXml and Invoke bodies; Ok posts one and fails the test with the
 * reply XML unless the status is 200, and QueryResultText decodes the base64 payload of a Query
 * reply. The tests cover both query formats, faults, verbs, forwarding, client contexts,
 * connections and adapters, a script task that fetches an entity, and plugin restarts when
 * manifests change. Invoke calls change rows, Unmanage on nodes 4 and 2, and the database is
 * shared by every test in the class.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using ValteMex.ConfigManagement.Core.Tasks;
using ValteMex.InformationService.InformationServiceClient;
using Xunit;

namespace Host.Tests
{
    /// <summary>
    /// One HostFixture, and so one host and database, serves all tests in this class.
    /// </summary>
    public class HostTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture host;

        public HostTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Wraps the query and an outputFormat option, in the queryoptions namespace, in a Query
        /// element; the tests pass Xml or DataTable.
        /// </summary>
        private static string QueryBody(string query, string format)
        {
            return "<Query xmlns='" + HostFixture.Ns + "'><query>" + query + "</query><queryOptions xmlns:a='" + HostFixture.Ns +
                "/queryoptions'><a:outputFormat>" + format + "</a:outputFormat></queryOptions></Query>";
        }

        private static string QueryXmlBody(string query)
        {
            return "<QueryXml xmlns='" + HostFixture.Ns + "'><query>" + query + "</query></QueryXml>";
        }

        /// <summary>
        /// The verb's only parameter is the node id as a data-contract int wrapped in an
        /// XmlElement; the entity is always Net.Nodes.
        /// </summary>
        private static string InvokeBody(string verb, int nodeId)
        {
            return "<Invoke xmlns='" + HostFixture.Ns + "'><entity>Net.Nodes</entity><verb>" + verb + "</verb><parameters " +
                "xmlns:a='http://schemas.datacontract.org/2004/07/System.Xml'><a:XmlElement><int xmlns='http://schemas.microsoft.com/2003/10/Serialization/'>" +
                nodeId + "</int></a:XmlElement></parameters></Invoke>";
        }

        private static XmlDocument Ok(string address, string operation, string body)
        {
            XmlDocument reply;
            HttpStatusCode status = HostFixture.Soap(address, operation, body, out reply);
            // The reply XML is the failure message, so a fault's text shows in the test output.
            Assert.True(status == HttpStatusCode.OK, reply.OuterXml);
            return reply;
        }

        /// <summary>
        /// The Query reply's bytes (base64 in the SOAP reply) are the serialized result XML.
        /// </summary>
        private static string QueryResultText(string address, string query, string format)
        {
            XmlDocument reply = Ok(address, "Query", QueryBody(query, format));
            // The whole reply's text is taken as the base64 payload and decoded as UTF-8.
            return Encoding.UTF8.GetString(Convert.FromBase64String(reply.DocumentElement.InnerText));
        }

        [Fact]
        public void SoapQueryInBothFormatsAndQueryXmlReturnRowsFromTheDatabase()
        {
            const string query = "SELECT NodeID, Caption FROM Net.Nodes WHERE Vendor = 'Cisco' ORDER BY NodeID";
            // Filtering on vendor keeps core-rtr-01 and edge-sw-02 and leaves out fw-03.
            string xml = QueryResultText(host.BaseAddress, query, "Xml");
            Assert.Contains("<Caption>core-rtr-01</Caption>", xml);
            Assert.Contains("<Caption>edge-sw-02</Caption>", xml);
            Assert.DoesNotContain("fw-03", xml);

            string table = QueryResultText(host.BaseAddress, query, "DataTable");
            Assert.Contains("edge-sw-02", table);

            XmlDocument reply = Ok(host.BaseAddress, "QueryXml", QueryXmlBody(query));
            // local-name() tests skip the reply's namespaces; a row's second child is Caption, the
            // second selected column.
            XmlNodeList rows = reply.SelectNodes("//*[local-name()='queryResult']/*[local-name()='data']/*[local-name()='row']");
            Assert.Equal(2, rows.Count);
            Assert.Equal("core-rtr-01", rows[0].ChildNodes[1].InnerText);

            // LastSync of node 4 comes back as an empty element.
            Assert.Contains("<LastSync></LastSync>", QueryResultText(host.BaseAddress, "SELECT LastSync FROM Net.Nodes WHERE NodeID = 4", "Xml"));
            // RETURN XML AUTO nests results: one data child for node 2, with its three interface
            // names two levels below.
            reply = Ok(host.BaseAddress, "QueryXml", QueryXmlBody("SELECT n.Interfaces.Name FROM Net.Nodes n WHERE n.NodeID = 2 RETURN XML AUTO"));
            XmlNodeList nodes = reply.SelectNodes("//*[local-name()='data']/*");
            Assert.Equal(1, nodes.Count);
            Assert.Equal(3, nodes[0].SelectNodes("*/*/*[local-name()='Name']").Count);
        }

        [Fact]
        public void SoapErrorsComeBackAsFaults()
        {
            XmlDocument reply;
            // An unknown column yields HTTP 500 and a fault envelope.
            Assert.Equal(HttpStatusCode.InternalServerError,
                HostFixture.Soap(host.BaseAddress, "Query", QueryBody("SELECT Nope FROM Net.Nodes", "Xml"), out reply));
            Assert.Contains("Fault", reply.DocumentElement.InnerXml);

            // A Query with no queryOptions also faults, and the fault carries no stack trace.
            Assert.Equal(HttpStatusCode.InternalServerError, HostFixture.Soap(host.BaseAddress, "Query",
                "<Query xmlns='" + HostFixture.Ns + "'><query>SELECT NodeID FROM Net.Nodes</query></Query>", out reply));
            Assert.DoesNotContain("StackTrace", reply.OuterXml);
        }

        [Fact]
        public void InvokeRunsThePluginVerbAndAnUnknownVerbFaults()
        {
            // Unmanage on node 4 returns 1, and a later query shows the row changed.
            XmlDocument reply = Ok(host.BaseAddress, "Invoke", InvokeBody("Unmanage", 4));
            Assert.Equal("1", reply.DocumentElement.InnerText);
            Assert.Contains("<Unmanaged>True</Unmanaged>",
                QueryResultText(host.BaseAddress, "SELECT Unmanaged FROM Net.Nodes WHERE NodeID = 4", "Xml"));

            Assert.Equal(HttpStatusCode.InternalServerError,
                HostFixture.Soap(host.BaseAddress, "Invoke", InvokeBody("Explode", 4), out reply));
        }

        [Fact]
        public void ForwarderPassesQueryQueryXmlAndInvokeToTheOtherService()
        {
            const string query = "SELECT Name FROM Net.Interfaces WHERE NodeID = 5 ORDER BY Name";
            // Node 5's interfaces reach the caller through the forwarder and the base service.
            Assert.Contains("<Name>A2</Name>", QueryResultText(host.ForwarderAddress, query, "Xml"));

            XmlDocument reply = Ok(host.ForwarderAddress, "QueryXml", QueryXmlBody(query));
            XmlNode result = reply.SelectSingleNode("//*[local-name()='QueryXmlResult']");
            // The forwarded QueryXml keeps queryResult as the first child of the result, with two
            // rows under its data.
            Assert.Equal("queryResult", result.FirstChild.LocalName);
            Assert.Equal(2, result.SelectNodes("*/*[local-name()='data']/*").Count);

            Assert.Equal("1", Ok(host.ForwarderAddress, "Invoke", InvokeBody("Unmanage", 2)).DocumentElement.InnerText);

            // An unknown entity faults, and the fault text still names it after passing through
            // the forwarder.
            Assert.Equal(HttpStatusCode.InternalServerError,
                HostFixture.Soap(host.ForwarderAddress, "Query", QueryBody("SELECT NodeID FROM Net.Routers", "Xml"), out reply));
            Assert.Contains("Net.Routers", reply.DocumentElement.InnerText);
        }

        /// <summary>
        /// Row type for CreateQuery; its property names match the selected columns.
        /// </summary>
        public class NodeRow
        {
            public int NodeID { get; set; }
            public string Caption { get; set; }
        }

        [Fact]
        public void ClientLibraryContextAndConnectionQueryTheHostRemotely()
        {
            // Each row maps to a NodeRow; only ids below 3 come back, in id order.
            var context = new InformationServiceContext("InformationService", host.BaseAddress, new UsernameCredentials("admin", "secret"));
            var nodes = context.CreateQuery<NodeRow>("SELECT NodeID, Caption FROM Net.Nodes WHERE NodeID < 3 ORDER BY NodeID").ToList();
            Assert.Equal(new[] { 1, 2 }, nodes.Select(n => n.NodeID));
            Assert.Equal("edge-sw-02", nodes[1].Caption);

            // The connection is opened before Fill, which returns the row count: three interfaces
            // for node 2, sorted by name.
            using (var connection = new InformationServiceConnection("InformationService", host.BaseAddress, new WindowsCredential("", "admin", "secret")))
            using (var command = new InformationServiceCommand("SELECT Name FROM Net.Interfaces WHERE NodeID = 2 ORDER BY Name", connection))
            {
                connection.Open();
                var table = new DataTable();
                Assert.Equal(3, new InformationServiceDataAdapter(command).Fill(table));
                Assert.Equal("FastEthernet0/1", table.Rows[0]["Name"]);
            }
        }

        [Fact]
        public void TaskFetchesItsEntityArgumentFromTheHostThroughADynamicEndpoint()
        {
            var task = new AdvancedTask("admin", "secret");
            // The endpoint is given inline and points the task at BaseAddress; @Node is bound to
            // node 5 by a filter string, and each cli line becomes one output line.
            task.DynamicEndpoint = "<endpoint name='InformationService' address='" + host.BaseAddress + "' bindingConfiguration='Windows'/>";
            task.LoadScript("script NodeIfaces (Net.Nodes @Node)\n{\n    cli {hostname @Node.Caption}\n" +
                "    foreach (@iface in @Node.Interfaces)\n    {\n        cli {interface @iface.Name}\n    }\n}\n");
            task.PopulateArguments("@Node", "[NodeID=5]");
            Assert.Equal("hostname access-sw-05\ninterface A1\ninterface A2\n", task.ExecuteScript());
        }

        [Fact]
        public void ManifestAddedOrRemovedRestartsThePlugins()
        {
            // A fresh port keeps the added plugin apart from the others; a copied manifest names
            // the same plugin and address a second time.
            string address = HostFixture.Address();
            host.WritePlugin("Added", address, null, null);
            File.Copy(Path.Combine(host.PluginsDir, "Added.plugin"), Path.Combine(host.PluginsDir, "AddedAgain.plugin"));
            // The new address must answer, and the base service must still answer after the
            // plugins restart.
            Assert.True(HostFixture.WaitListening(address, true, 20000));
            Assert.True(HostFixture.WaitListening(host.BaseAddress, true, 20000));

            // With both manifests gone the new address must stop answering while the base service
            // stays up.
            File.Delete(Path.Combine(host.PluginsDir, "AddedAgain.plugin"));
            File.Delete(Path.Combine(host.PluginsDir, "Added.plugin"));
            Assert.True(HostFixture.WaitListening(address, false, 20000));
            Assert.True(HostFixture.WaitListening(host.BaseAddress, true, 20000));
        }
    }
}
