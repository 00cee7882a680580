/*
 * Represents a reference to a variable by name, the leaf that visitors resolve against declared
 * arguments or loop variables.
 */
namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class VariableExpression : Expression
    {
        public VariableExpression(string name)
        {
            VariableName = name;
        }
        public string VariableName { get; set; }

        public override string ToString()
        {
            // The variable name is the full text of the node; a null name formats as an empty
            // string inside parent nodes.
            return VariableName;
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
