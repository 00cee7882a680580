/*
 * Root node of a parsed task, holding its name, its declared arguments and its top-level
 * statements in order.
 */
using System.Collections.Generic;
using System.Text;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class Task : ASTNode
    {
        public List<ArgumentSpec> ArgumentSpecs { get; set; }
        public List<Statement> Statements { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so visitors and ToString can iterate them on a
        /// task with no arguments or statements.
        /// </summary>
        public Task()
        {
            ArgumentSpecs = new List<ArgumentSpec>();
            Statements = new List<Statement>();
        }

        public override string ToString()
        {
            // Produces an "arguments: [" block with one tab-indented spec per line and a closing
            // "]", then a blank line and each statement's text on its own line. Name is not
            // included.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("arguments: [");
            foreach (ArgumentSpec arg in ArgumentSpecs)
            {
                sb.Append("\t");
                sb.AppendLine(arg.ToString());
            }
            sb.AppendLine("]");
            sb.AppendLine();

            foreach (Statement statement in Statements)
            {
                sb.AppendLine(statement.ToString());
            }

            return sb.ToString();
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
