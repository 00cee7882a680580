/*
 * Represents a postfix increment or decrement applied to a single operand expression, identified
 * by a MathOperation value.
 */
using System;
using System.Collections.Generic;

namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public class PlusPlusExpression : Expression
    {
        /// <summary>
        /// Shared lookup from operator text to operation; only "++" and "--" are accepted.
        /// </summary>
        private static Dictionary<string, MathOperation> operators = new Dictionary<string, MathOperation>
        {
            { "++",  MathOperation.PlusPlus },
            { "--",  MathOperation.MinusMinus }
        };

        public MathOperation Operation { get; set; }

        public Expression Operand1 { get; set; }


        public PlusPlusExpression(string op, Expression operand1)
        {
            // Any other op string, including null, throws from the dictionary indexer
            // (KeyNotFoundException or ArgumentNullException) before the node is built.
            Operation = operators[op];
            Operand1 = operand1;
        }

        public override string ToString()
        {
            // Prints the enum name rather than the symbol: an operand x with "++" gives "(x
            // PlusPlus )".
            return String.Format("({0} {1} )", Operand1, Operation);
        }

        public override T Accept<T>(ASTNodeVisitor<T> visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");
            return visitor.Visit(this);
        }
    }
}
