/*
 * Represents one two-operand comparison or string-match node in an expression tree, built from an
 * operator token and two child expressions. The constructor turns the token into a BinaryOperation
 * through a fixed lookup table. Accept hands the node to a visitor, which computes a result of the
 * visitor's chosen type.
 */
using System;
using System.Collections.Generic;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public enum BinaryOperation{IsEqual, IsGreater,IsGreaterOrEqual, IsLess, IsLessOrEqual, IsNotEqual, Contains, StartsWith,EndsWith, ContainsExact,StartsWithExact,EndsWithExact}
    public class BinaryExpression:Expression
    {
        /// <summary>
        /// Keys are compared case-sensitively, so "Contains" or "StartsWith" are not found, and any
        /// unknown token makes the constructor throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, BinaryOperation> operators = new Dictionary<string, BinaryOperation>()
        {{"==" , BinaryOperation.IsEqual},{">" , BinaryOperation.IsGreater },{">=", BinaryOperation.IsGreaterOrEqual },
	     {"<" , BinaryOperation.IsLess },{"<=", BinaryOperation.IsLessOrEqual},{"!=", BinaryOperation.IsNotEqual}, {"contains",BinaryOperation.Contains},
	     {"startswith",BinaryOperation.StartsWith} , {"endswith",BinaryOperation.EndsWith},{"containsexact",BinaryOperation.ContainsExact},{"startswithexact",BinaryOperation.StartsWithExact} , 
	     {"endswithexact",BinaryOperation.EndsWithExact}};

        public BinaryOperation Operation { get; set; }
        public Expression Operand1 { get; set; }
        public Expression Operand2 { get; set; }

        public BinaryExpression(string op, Expression operand1, Expression operand2)
        {
            this.Operation = operators[op];
            this.Operand1 = operand1;
            this.Operand2 = operand2;
        }
        
        public override string ToString()
        {
            // Prints the enum name, not the source token, e.g. (a IsGreaterOrEqual b).
            return String.Format("({0} {1} {2})",this.Operand1,this.Operation,this.Operand2);
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor) 
        {
            if (visitor == null) throw new ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
