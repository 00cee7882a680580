/*
 * Holds raw text that becomes configuration output once the interpreter replaces its variables;
 * ToString wraps the text in a CLI block for display, and Accept dispatches to the visitor.
 */
using System;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class NativeStatement : Statement
    {
        public NativeStatement(string text)
        {
            NativeText = text;
        }

        public string NativeText { get; set; }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null)
                throw new ArgumentNullException("visitor");
            return visitor.Visit(this);
        }

        public override string ToString()
        {
            return "CLI {" + NativeText + "}";
        }
    }
}
