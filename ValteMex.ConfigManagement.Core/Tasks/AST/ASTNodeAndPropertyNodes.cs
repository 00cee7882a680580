/*
 * Defines the base of the task-script syntax tree and the nodes for reading a property and
 * assigning to one. Each node's Accept passes itself to the visitor's matching Visit overload, so
 * a caller walks the tree by double dispatch and gets a typed result back.
 */
using System;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
	public abstract class ASTNode
	{
		public abstract T Accept<T>(ASTNodeVisitor<T> visitor);
	}

	public abstract class Expression : ASTNode
	{
	}

	public class PropertyExpression : Expression
	{
		public PropertyExpression(string variableName, string propertyName)
		{
			VariableName = variableName;	
			// Keeps all but the first character of the given name, so a name five characters long
			// is stored as its last four characters.
			PropertyName = propertyName.Substring(1, propertyName.Length -1);
		}

		public string VariableName { get; set; }
		public string PropertyName { get; set; }

		public override string ToString()
		{
			return VariableName + PropertyName;
		}

		public override T Accept<T>(ASTNodeVisitor<T> visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
			else
				return visitor.Visit(this);
		}
	}

	public class PropertyAssignment : ASTNode
	{
		public PropertyAssignment(string propertyName, Expression rvalue)
		{
			PropertyName = propertyName;
			RValue = rvalue;
		}

		public string PropertyName { get; set; }
		public Expression RValue { get; set; }

		public override string ToString()
		{
			return string.Format("{0} = {1}", PropertyName, RValue);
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
