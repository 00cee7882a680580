/*
 * Holds one declared task argument as a type name and an argument name, and hands visitors to the
 * matching Visit overload.
 */
namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class ArgumentSpec : ASTNode
    {
        public string TypeName { get; set; }
        public string ArgumentName { get; set; }

        public override string ToString()
        {
            // Prints the name before the type: ArgumentName "host" with TypeName "string" gives
            // "host string".
            return string.Format("{0} {1}", ArgumentName, TypeName);
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
