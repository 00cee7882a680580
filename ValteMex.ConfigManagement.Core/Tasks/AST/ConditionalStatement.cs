/*
 * Defines the statement base and the if/else node. The condition and the true branch are required,
 * while a null false branch means there is no else part.
 */
using System;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
	public abstract class Statement : ASTNode
	{
	}

	public class ConditionalStatement : Statement
	{
		public Expression Condition { get; set; }
		public Statement StatementIfTrue { get; set; }
		public Statement StatementIfFalse { get; set; }

		public ConditionalStatement(Expression condition, Statement statementIfTrue, Statement statementIfFalse)
		{
			if (condition == null)
				throw new ArgumentNullException("condition");

			if (statementIfTrue == null)
				throw new ArgumentNullException("statementIfTrue");

			Condition = condition;
			StatementIfTrue = statementIfTrue;
			StatementIfFalse = statementIfFalse;
		}

		public override string ToString()
		{
			// Leaves out the else text when there is no false branch, giving "if (c) s" instead of
			// "if (c) s else t".
			return string.Format("if ({0}) {1}{2}", Condition, StatementIfTrue, StatementIfFalse == null ? string.Empty : string.Format(" else {0}", StatementIfFalse));
		}

		public override T Accept<T>(ASTNodeVisitor<T> visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
			else
				return visitor.Visit(this);
		}
	}
}
