/*
 * Describes a plan as a tree of named PlanNode objects under a QueryPlan root. XmlDumper writes
 * such a tree depth first as nested node elements, each with its name attribute.
 */
using System.Collections.Generic;
using System.Xml;

namespace ValteMex.Data.Query.LogicalQueryPlan
{
    /// <summary>A described plan, for debugging dumps.</summary>
    public class QueryPlan
    {
        public QueryPlan(PlanNode root)
        {
            Root = root;
        }

        public PlanNode Root { get; private set; }
    }

    public class PlanNode
    {
        public PlanNode(string name, params PlanNode[] children)
        {
            Name = name;
            Children = children;
        }

        public string Name { get; private set; }

        public IList<PlanNode> Children { get; private set; }
    }

    public class XmlDumper
    {
        readonly XmlWriter _writer;

        public XmlDumper(XmlWriter writer)
        {
            _writer = writer;
        }

        /// <summary>
        /// Calls itself once per level, so the XML nesting matches the tree. The caller owns the
        /// writer and any document around these elements.
        /// </summary>
        public void Dump(PlanNode node)
        {
            _writer.WriteStartElement("node");
            _writer.WriteAttributeString("name", node.Name);
            foreach (PlanNode child in node.Children)
                Dump(child);
            _writer.WriteEndElement();
        }
    }
}
