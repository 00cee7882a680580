/*
 * Represents the multiplication or division of two operand expressions. It uses the same
 * MathOperation values as MathExpression but has its own operator table, which keeps "*" and "/"
 * apart from "+" and "-".
 */
using System;
using System.Collections.Generic;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
	public class MultExpression : Expression
	{
		private static Dictionary<string, MathOperation> operators =
			new Dictionary<string, MathOperation>()
			{
				{"*", MathOperation.Mult},
				{"/", MathOperation.Div},
			};

		public MathOperation Operation { get; set; }
		public Expression Operand1 { get; set; }
		public Expression Operand2 { get; set; }

		public MultExpression(string op, Expression operand1, Expression operand2)
		{
			// Operator text other than "*" or "/" throws KeyNotFoundException here.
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
}
