/*
 * Describes a C-style for loop: a start assignment, a condition expression, an increment
 * assignment and one body statement, all set after construction, with ToString laying them out on
 * two lines and the body tab-indented.
 */
using System;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class ForLoopStatement : Statement
    {
        public Expression LoopCondition { get; set; }

        public AssignmentStatement StartValue { get; set; }

        public AssignmentStatement LoopIncrement { get; set; }

        public Statement LoopBody { get; set; }

        public override string ToString()
        {
            return string.Format("for ( {0} ; {1} ; {2} \n\t{3}", StartValue, LoopCondition, LoopIncrement, LoopBody);
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null)
                throw new ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
