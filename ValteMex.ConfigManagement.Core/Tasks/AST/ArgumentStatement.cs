/*
 * Wraps one ArgumentSpec as a statement node; visiting it hands it to the visitor's
 * ArgumentStatement overload, a null visitor throws, and its text form is the spec's own.
 */
using System;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class ArgumentStatement : Statement
    {
        public ArgumentStatement(ArgumentSpec argSpec)
        {
            ArgSpec = argSpec;
        }

        public ArgumentSpec ArgSpec { get; set; }

        public override string ToString()
        {
            return string.Format("{0}", ArgSpec);
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null)
                throw new ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
