/*
 * Represents object creation in the task language as a type name, constructor arguments and
 * property initializers. The constructor fills both lists with empty lists, so callers can add to
 * them straight away.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class CreateExpression : Expression
    {
        public string TypeName { get; set; }
        public List<Argument> Arguments { get; set; }
        public List<PropertyAssignment> PropertyAssignments { get; set; }

        public CreateExpression()
        {
            Arguments = new List<Argument>();
            PropertyAssignments = new List<PropertyAssignment>();
        }

        public override string ToString()
        {
            // The doubled braces print as literal braces. For TypeName "Node" with arguments a and
            // b and no assignments, the output is "create Node (a, b)", then "{", a tab line with
            // nothing after it, and "}".
            return string.Format("create {0} ({1})\n{{\n\t{2}\n}}", TypeName, string.Join(", ", Arguments.Select(arg => arg.ToString()).ToArray()), string.Join("\n\t", PropertyAssignments.Select(assign => assign.ToString()).ToArray()));
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
