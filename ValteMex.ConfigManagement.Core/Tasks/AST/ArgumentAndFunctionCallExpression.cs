/*
 * Holds a named argument with its value expression, and a function call whose arguments are an
 * ordered list of expressions. Accept passes each node to the visitor, so evaluation happens in
 * the visitor rather than in these nodes.
 */
using System;
using System.Collections.Generic;

using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
	public class Argument : ASTNode
	{
		public Argument(string argumentName, Expression rvalue)
		{
			ArgumentName = argumentName;
			RValue = rvalue;
		}

		public string ArgumentName { get; set; }
		public Expression RValue { get; set; }

		public override string ToString()
		{
			return string.Format("{0}={1}", ArgumentName, RValue);
		}

		public override T Accept<T>(ASTNodeVisitor<T> visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
			else
				return visitor.Visit(this);
		}
	}

	public class FunctionCallExpression : Expression
	{
		public string FunctionName { get; set; }
		public List<Expression> Arguments { get; set; }

		public FunctionCallExpression()
		{
			Arguments = new List<Expression>();
		}

		public FunctionCallExpression(string functionName, params Expression[] arguments)
		{
			FunctionName = functionName;
			// The params array is copied into a new list, so later changes to the list leave the
			// caller's array unchanged.
			Arguments = new List<Expression>(arguments);
		}

		public override T Accept<T>(ASTNodeVisitor<T> visitor)
		{
			return visitor.Visit(this);
		}
	}
}
