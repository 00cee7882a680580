/*
 * Tests verb invocation and concurrent queries on the in-process service. TestVerbs.Twice is the
 * code-behind method invoked as the Twice verb. Argument serializes a value with
 * DataContractSerializer into the XmlElement form that Invoke takes.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using ValteMex.InformationService.Core;
using ValteMex.InformationService.InProcessAdapter;
using Xunit;

namespace InformationService.Tests
{
    [DataContract]
    public class Item
    {
        [DataMember]
        public int Value { get; set; }
    }

    public static class TestVerbs
    {
        /// <summary>The same object twice, so a reference-preserving reply writes it once.</summary>
        public static Item[] Twice(int value)
        {
            var item = new Item { Value = value };
            return new[] { item, item };
        }
    }

    public class VerbTests
    {
        private static readonly InProcessInformationService Service = new InProcessInformationService();

        /// <summary>
        /// Writes the value into a fresh XmlDocument through its navigator, so the serializer's
        /// root element becomes the document element. For example, Argument(7) gives an int element
        /// holding 7.
        /// </summary>
        internal static XmlElement Argument(object value)
        {
            var doc = new XmlDocument();
            using (XmlWriter writer = doc.CreateNavigator().AppendChild())
                new DataContractSerializer(value.GetType()).WriteObject(writer, value);
            return doc.DocumentElement;
        }

        [Fact]
        public void InvokeRunsCodeBehindAndPreservesReferencesOnlyWhenAsked()
        {
            XmlElement preserved = Service.Invoke("Test.Interface", "Twice", Argument(7));
            XmlElement copied = Service.Invoke("Test.Interface", "TwiceCopied", Argument(7));
            Assert.Equal(new[] { "7", "7" }, copied.GetElementsByTagName("Value", "*").Cast<XmlNode>().Select(n => n.InnerText));
            // With references preserved, the shared item is written once and the second entry
            // points to it through a Ref attribute, so only one Value appears. The copied reply
            // writes the item twice.
            Assert.Equal(new[] { "7" }, preserved.GetElementsByTagName("Value", "*").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Contains("Ref=", preserved.OuterXml);
        }

        [Fact]
        public void ConcurrentDataTableQueriesKeepTheirOwnRows()
        {
            string[] entities = { "Test.Node", "Test.Interface", "Metadata.Relationship", "Metadata.Property" };
            var results = new string[400][];
            // Runs 400 parallel queries that cycle through four entities by i % 4. Every returned
            // row must start with its own query's entity name, which would fail if concurrent
            // requests mixed their rows.
            Parallel.For(0, results.Length, i =>
                results[i] = InformationServiceTests.Rows(InformationServiceTests.QueryTable(Service,
                    "SELECT EntityName, Name FROM Metadata.Property WHERE EntityName = '" + entities[i % 4] + "' ORDER BY Name")));
            for (int i = 0; i < results.Length; i++)
                Assert.All(results[i], row => Assert.StartsWith(entities[i % 4] + ",", row));
        }
    }
}
