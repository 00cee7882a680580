/*
 * Defines three statement kinds: a named operation called on a variable with named arguments, a
 * block of statements, and an assignment of one expression to another. Each node only carries
 * data, and Accept hands it to the visitor that does the work.
 */
using System;
using System.Collections.Generic;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
	public class OperationStatement : Statement
	{
		public OperationStatement(string variableName, string operationName)
		{
			VariableName = variableName;
			OperationName = operationName;
			// The list starts empty, and arguments are added to it after construction.
			Arguments = new List<Argument>();
		}

		public string VariableName { get; set; }
		public string OperationName { get; set; }
		public List<Argument> Arguments { get; set; }

		public override T Accept<T>(ASTNodeVisitor<T> visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
			else
				return visitor.Visit(this);
		}
	}

	public class BlockStatement : Statement
	{

		   public BlockStatement(List<Statement> statements)
		   {
			// The caller's list is stored as it is, not copied, so later changes to that list show
			// up in this block.
			Statements = statements;
		   }

		public List<Statement> Statements { get; set; }

		public override T Accept<T>(ASTNodeVisitor<T> visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
			else
				return visitor.Visit(this);
		}
	}

	public class AssignmentStatement : Statement
	{
		public AssignmentStatement(Expression lvalue, Expression rvalue)
		{
			LValue = lvalue;
			RValue = rvalue;
		}

		public Expression LValue { get; set; }
		public Expression RValue { get; set; }

		public override string ToString()
		{
			return string.Format("{0} = {1}", LValue, RValue);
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
