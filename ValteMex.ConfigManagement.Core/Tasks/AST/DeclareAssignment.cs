/*
 * Wraps the ArgumentStatement that declares a variable so the declaration can stand as an
 * expression; it prints as that statement, and Accept sends it to the visitor's DeclareAssignment
 * overload.
 */
using System;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class DeclareAssignment : Expression
    {
        public ArgumentStatement ArgumentStatement { get; set; }

        public DeclareAssignment(ArgumentStatement argumentStatement)
        {
            ArgumentStatement = argumentStatement;
        }

        public override string ToString()
        {
            return string.Format("{0}", ArgumentStatement);
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null)
                throw new ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
