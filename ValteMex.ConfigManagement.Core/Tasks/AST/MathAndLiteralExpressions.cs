/*
 * Represents the addition or subtraction of two operand expressions, and a constant value. The
 * operator text is mapped to a MathOperation through a shared static table. Each node is handed to
 * the visitor for evaluation.
 */
using System;
using System.Collections.Generic;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
	public class MathExpression : Expression
	{
		private static Dictionary<string, MathOperation> operators =
			new Dictionary<string, MathOperation>()
			{
				{"+", MathOperation.Plus},
				{"-", MathOperation.Minus}
			};

		public MathOperation Operation { get; set; }
		public Expression Operand1 { get; set; }
		public Expression Operand2 { get; set; }

		public MathExpression(string op, Expression operand1, Expression operand2)
		{
			// Only "+" and "-" are in the table, so any other text makes the indexer throw
			// KeyNotFoundException.
			Operation = operators[op];
			Operand1 = operand1;
			Operand2 = operand2;
		}

		public override string ToString()
		{
			return string.Format("({0} {1} {2})", Operand1, Operation, Operand2);
		}

		public override T Accept<T>(ASTNodeVisitor<T> visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
			else
				return visitor.Visit(this);
		}
	}

	public class LiteralExpression : Expression
	{
		public LiteralExpression(object value)
		{
			// The value is kept as an untyped object, and its type is left to the code that
			// evaluates the node.
			Value = value;
		}

		public object Value { get; set; }

		public override string ToString()
		{
			return Value.ToString();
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
