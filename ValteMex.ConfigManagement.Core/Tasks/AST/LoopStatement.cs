/*
 * Represents a foreach over a collection expression, binding each element to the variable named by
 * LoopVariable while the single body statement runs.
 */
namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class LoopStatement : Statement
    {
        public string LoopVariable { get; set; }
        public Expression Collection { get; set; }
        public Statement LoopBody { get; set; }

        public override string ToString()
        {
            // Collection and LoopBody are formatted through their own ToString. A null body prints
            // as an empty string.
            return string.Format("foreach {0} in {1}\n\t{2}", LoopVariable, Collection, LoopBody);
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
   }
}
