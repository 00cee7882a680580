/*
 * Tests the information service in process, querying the Metadata entities and the Test schema.
 * Results come back as serialized DataTable bytes, as serialized XmlElement bytes, or as a
 * QueryXml message in either a flat template/data layout or a nested RETURN XML AUTO layout.
 * QueryTable, Rows, QueryXml and FaultMessage are the shared helpers, and ClientTests, VerbTests
 * and SqlProviderTests reuse the internal ones. One test writes a schema file into the
 * WatchedSchemas folder and polls until the service picks it up and later drops it. Parallel runs
 * are disabled for the whole assembly, so tests that share service instances and that folder never
 * overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml;
using ValteMex.InformationService.Contract2;
using ValteMex.InformationService.Core;
using ValteMex.InformationService.InProcessAdapter;
using QueryOptions = ValteMex.InformationService.Contract2.QueryOptions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InformationService.Tests
{
    /// <summary>
    /// The information service in process, as 007 and the config generator reach it: Metadata.xml (shipped with
    /// 008) plus TestSchemas/Test.xml, configured in App.config.
    /// </summary>
    public class InformationServiceTests
    {
        /// <summary>
        /// Shared by the tests that only read. The watched-folder test creates its own instance
        /// instead.
        /// </summary>
        private static readonly InProcessInformationService Service = new InProcessInformationService();

        /// <summary>
        /// With the DataTable format the returned bytes hold a DataContractSerializer-serialized
        /// DataTable. Reading them back with the same serializer type recovers column types such as
        /// bool and Guid.
        /// </summary>
        internal static DataTable QueryTable(IInformationService service, string swql)
        {
            byte[] bytes = service.Query(swql, new QueryOptions(QueryOutputFormat.DataTable));
            return (DataTable)new DataContractSerializer(typeof(DataTable)).ReadObject(new MemoryStream(bytes));
        }

        /// <summary>
        /// Flattens each row to its values joined by commas, and a null or DBNull value shows as an
        /// empty field. For example, the row (Caption, False) becomes "Caption,False".
        /// </summary>
        internal static string[] Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).ToArray();
        }

        private static string[] Rows(string swql)
        {
            return Rows(QueryTable(Service, swql));
        }

        /// <summary>
        /// Uses the message-based QueryXml operation instead of the byte overload. The body is
        /// loaded into an XmlDocument so that tests can query it with XPath.
        /// </summary>
        private static XmlElement QueryXml(string swql)
        {
            Message message = Service.Query(new QueryXmlRequest(swql));
            var doc = new XmlDocument();
            doc.Load(message.GetReaderAtBodyContents());
            return doc.DocumentElement;
        }

        [Fact]
        public void QueryReturnsDataTableAndXmlBytes()
        {
            const string swql = "SELECT Name, IsKey FROM Metadata.Property WHERE EntityName='Test.Node' ORDER BY Name";
            DataTable table = QueryTable(Service, swql);
            Assert.Equal(new[] { "Name", "IsKey" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(bool), table.Columns["IsKey"].DataType);
            Assert.Equal(new[] { "Caption,False", "Interfaces,False", "NodeID,True" }, Rows(table));

            // The Xml format serializes an XmlElement holding one element per row, named after the
            // entity (Property), with one child per column.
            byte[] bytes = Service.Query(swql, new QueryOptions(QueryOutputFormat.Xml));
            var xml = (XmlElement)new DataContractSerializer(typeof(XmlElement)).ReadObject(new MemoryStream(bytes));
            Assert.Equal("<QueryResult><Property><Name>Caption</Name><IsKey>False</IsKey></Property>" +
                "<Property><Name>Interfaces</Name><IsKey>False</IsKey></Property>" +
                "<Property><Name>NodeID</Name><IsKey>True</IsKey></Property></QueryResult>", xml.OuterXml);
        }

        [Fact]
        public void QueryXmlIsFlatUnlessReturnXmlAuto()
        {
            XmlElement flat = QueryXml("SELECT Name, SourcePrimaryKeyNames AS Keys FROM Metadata.Relationship WHERE Name LIKE 'Test.%' ORDER BY Name");
            var ns = new XmlNamespaceManager(flat.OwnerDocument.NameTable);
            // The response elements are namespace-qualified, so the namespace must be registered
            // under a prefix; XPath without it would match nothing.
            ns.AddNamespace("is", "http://schemas.vendor.example/2007/08/informationservice");
            XmlNode result = flat.SelectSingleNode("/is:QueryXmlResponse/is:QueryXmlResult/is:queryResult", ns);
            // In the flat layout the column names sit in the template, and the values sit in data
            // rows as c0, c1 and so on, in column order.
            Assert.Equal("Name,Keys", string.Join(",", result.SelectNodes("is:template/is:resultset/is:column/@name", ns).Cast<XmlNode>().Select(n => n.Value)));
            // SourcePrimaryKeyNames is a list, so column c1 holds item children. The union returns
            // the c0 Name value and then the key item in document order, giving
            // Test.NodeInterfaces followed by NodeID.
            Assert.Equal("Test.NodeInterfaces|NodeID", string.Join("|", result.SelectNodes("is:data/is:row/is:c0|is:data/is:row/is:c1/is:item", ns).Cast<XmlNode>().Select(n => n.InnerText)));

            XmlElement nested = QueryXml("SELECT e.FullName, e.IsAbstract FROM Metadata.Entity e WHERE e.Namespace = 'Test' ORDER BY e.FullName RETURN XML AUTO");
            // The path is relative because the document element is already QueryXmlResponse.
            XmlNode nestedResult = nested.SelectSingleNode("is:QueryXmlResult/is:queryResult", ns);
            // With RETURN XML AUTO the template names the entity type, and data rows are elements
            // named after the alias e.
            Assert.Equal("Metadata.Entity", ((XmlElement)nestedResult.SelectSingleNode("is:template/is:entity", ns)).GetAttribute("type"));
            Assert.Equal("Test.Interface,Test.Node,Test.Router",
                string.Join(",", nestedResult.SelectNodes("is:data/is:e/is:FullName", ns).Cast<XmlNode>().Select(n => n.InnerText)));
        }

        [Fact]
        public void EachMetadataEntityFiltersAndSorts()
        {
            // The empty middle field is a null BaseType on the two entities that have no base
            // type. DESC order puts Router first.
            Assert.Equal(new[] { "Test.Router,Test.Node,Router", "Test.Node,,Node", "Test.Interface,,Interface" },
                Rows("SELECT FullName, BaseType, Name FROM Metadata.Entity WHERE Namespace = 'Test' ORDER BY FullName DESC"));
            // NOT IsNavigable drops Interfaces. Router inherits both remaining properties from
            // Node, so IsInherited is True for each.
            Assert.Equal(new[] { "Test.Router,Caption,True,Metadata.Property,Caption", "Test.Router,NodeID,True,Metadata.Property,Node ID" },
                Rows("SELECT EntityName, Name, IsInherited, InstanceType, DisplayName FROM Metadata.Property WHERE EntityName = 'Test.Router' AND NOT IsNavigable ORDER BY Name"));
            Assert.Equal(new[] { "InterfaceID,", "Node,", "NodeID," },
                Rows("SELECT Name, Description FROM Metadata.Property WHERE EntityName = 'Test.Interface' ORDER BY Name"));
            Assert.Equal(new[] { "Test.Node,Unmanage,False", "Test.Router,Unmanage,True" },
                Rows("SELECT EntityName, Name, IsInherited FROM Metadata.Verb WHERE Name = 'Unmanage' ORDER BY EntityName"));
            // Filtering relationships by base type here yields the single relationship defined in
            // the Test schema.
            Assert.Equal(new[] { "Test.NodeInterfaces,Test.Node,Test.Interface,Interfaces" },
                Rows("SELECT Name, SourceType, TargetType, SourcePropertyName FROM Metadata.Relationship WHERE BaseType = 'System.Hosting' ORDER BY Name"));
            Assert.Equal(new[] { "Test.NodeInterfaces,Test.Node,Metadata.RelationshipReferencesStartEntity" },
                Rows("SELECT RelationshipName, EntityName, InstanceType FROM Metadata.RelationshipReferencesStartEntity WHERE EntityName LIKE 'Test.%' ORDER BY RelationshipName"));
            Assert.Equal(new[] { "Test.NodeInterfaces,Test.Interface,Node interfaces" },
                Rows("SELECT RelationshipName, EntityName, DisplayName FROM Metadata.RelationshipReferencesTargetEntity WHERE EntityName = 'Test.Interface' ORDER BY EntityName"));
        }

        [Fact]
        public void IndicationsHaveColumnsAndNoRows()
        {
            // Indications form a queryable entity with typed columns but hold no rows here, so the
            // table has a schema and no data.
            DataTable table = QueryTable(Service, "SELECT IndicationID, IndicationType FROM System.Indication WHERE IndicationType = 'Created' ORDER BY IndicationTime");
            Assert.Equal(typeof(Guid), table.Columns["IndicationID"].DataType);
            Assert.Empty(table.Rows);
        }

        [Fact]
        public void SchemaFileAddedToWatchedFolderShowsUpInMetadata()
        {
            // A separate instance keeps this test's view of the watched folder apart from the
            // shared service.
            var service = new InProcessInformationService();
            const string swql = "SELECT FullName FROM Metadata.Entity WHERE Namespace = 'Watched' ORDER BY FullName";
            Assert.Empty(Rows(QueryTable(service, swql)));

            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WatchedSchemas");
            string file = Path.Combine(folder, "Added.xml");
            // The content is written under a temporary name and then moved, so Added.xml only
            // appears in the folder once its content is complete.
            File.WriteAllText(file + ".tmp", "<schema namespace='Watched'><entity name='Thing'><property name='ID' type='System.Int32'/>" +
                "<verb name='Twice' method='Twice' codeBehind='InformationService.Tests.TestVerbs, InformationService.Tests'/></entity></schema>");
            File.Move(file + ".tmp", file);
            try
            {
                string[] rows = new string[0];
                // Polls up to 100 times at 100 ms intervals, about ten seconds in all, and stops
                // as soon as the entity appears.
                for (int i = 0; i < 100 && rows.Length == 0; i++)
                {
                    Thread.Sleep(100);
                    rows = Rows(QueryTable(service, swql));
                }
                Assert.Equal(new[] { "Watched.Thing" }, rows);
                // The verb is bound to TestVerbs.Twice through codeBehind. The first Value in the
                // reply echoes the argument 7.
                Assert.Equal("7", service.Invoke("Watched.Thing", "Twice", VerbTests.Argument(7)).GetElementsByTagName("Value", "*")[0].InnerText);
            }
            finally
            {
                // Deleting in finally means a failed assertion still removes the file, so later
                // runs start with an empty Watched namespace.
                File.Delete(file);
            }
            // Waits for the removal to be seen in the same way, so the Invoke below meets an
            // entity that is no longer defined.
            for (int i = 0; i < 100 && Rows(QueryTable(service, swql)).Length > 0; i++)
                Thread.Sleep(100);
            Assert.Contains("not defined", FaultMessage(Assert.ThrowsAny<FaultException>(() => service.Invoke("Watched.Thing", "Twice", VerbTests.Argument(7)))));
        }

        [Fact]
        public void BadQueriesComeBackAsFaults()
        {
            // "SELECT Name FROM" names no entity, so the service reports a syntax error. The text
            // match ignores case.
            FaultException syntax = Assert.ThrowsAny<FaultException>(() => QueryTable(Service, "SELECT Name FROM"));
            Assert.Contains("syntax", FaultMessage(syntax), StringComparison.OrdinalIgnoreCase);
            FaultException unknown = Assert.ThrowsAny<FaultException>(() => QueryXml("SELECT Name FROM Test.Missing"));
            Assert.Contains("Test.Missing", FaultMessage(unknown));
        }

        /// <summary>
        /// Only a FaultException&lt;T&gt; has a Detail property, and T is not known here, so the
        /// detail is read by reflection. Its type is expected to expose a string Message property.
        /// </summary>
        internal static string FaultMessage(FaultException fault)
        {
            object detail = fault.GetType().GetProperty("Detail").GetValue(fault);
            return (string)detail.GetType().GetProperty("Message").GetValue(detail);
        }
    }
}
