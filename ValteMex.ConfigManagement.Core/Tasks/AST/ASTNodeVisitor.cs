/*
 * Declares the visitor contract for the task-script syntax tree and a default visitor that walks a
 * whole tree. Each node's Accept calls visitor.Visit(this), so the compiler picks the overload for
 * that node's static type and the call reaches the visitor's override. DefaultASTNodeVisitor
 * visits every child in source order by calling child.Accept(this). A subclass therefore keeps
 * receiving nested nodes in its own overrides. The walk throws away each child's result and
 * returns a fresh new T(), so subclasses that want values must override the overloads that produce
 * them.
 */
namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    /// <summary>
    /// One abstract overload per node type; adding a node type means adding an overload here and an
    /// implementation in every concrete visitor.
    /// </summary>
    public abstract class ASTNodeVisitor<T>
    {
        public abstract T Visit(Argument argument);
        public abstract T Visit(ArgumentSpec argumentSpec);
        public abstract T Visit(ArgumentStatement argumentStatement);
        public abstract T Visit(AssignmentStatement assignmentStatement);
        public abstract T Visit(BlockStatement blockStatement);
        public abstract T Visit(CreateExpression createExpression);
        public abstract T Visit(LiteralExpression literalExpression);
        public abstract T Visit(LoopStatement loopStatement);
        public abstract T Visit(NativeStatement nativeStatement);
        public abstract T Visit(OperationStatement operationStatement);
        public abstract T Visit(ConditionalStatement conditionalStatement);
        public abstract T Visit(PropertyAssignment propertyAssignment);
        public abstract T Visit(PropertyExpression propertyExpression);
        public abstract T Visit(Task task);
        public abstract T Visit(VariableExpression variableExpression);
        public abstract T Visit(BinaryExpression binaryExpression);
        public abstract T Visit(ForLoopStatement forLoopStatement);
        public abstract T Visit(MathExpression mathExpression);
        public abstract T Visit(MultExpression multExpression);
        public abstract T Visit(PlusPlusExpression plusPlusExpression);
        public abstract T Visit(DeclareAssignment declareAssignment);
        public abstract T Visit(FunctionCallExpression functionCallExpression);
    }

    /// <summary>
    /// The T : new() constraint exists only so every overload can return new T() as a neutral
    /// result when nothing needs to be reported.
    /// </summary>
    public class DefaultASTNodeVisitor<T> : ASTNodeVisitor<T> where T : new()
    {
        /// <summary>
        /// Only the argument's value is walked; an override that returns early here hides the nodes
        /// inside RValue from the rest of the visitor.
        /// </summary>
        public override T Visit(Argument argument)
        {
            argument.RValue.Accept(this);
            return new T();
        }

        /// <summary>
        /// Leaf overloads such as this one, ArgumentStatement, LiteralExpression,
        /// PropertyExpression, VariableExpression and NativeStatement return at once, because the
        /// default walk reads no children from them.
        /// </summary>
        public override T Visit(ArgumentSpec argumentSpec)
        {
            return new T();
        }

        public override T Visit(ArgumentStatement argumentStatement)
        {
            return new T();
        }

        /// <summary>
        /// The target is visited before the value. Both references are dereferenced without a null
        /// check, so a missing side throws NullReferenceException.
        /// </summary>
        public override T Visit(AssignmentStatement assignmentStatement)
        {
            assignmentStatement.LValue.Accept(this);
            assignmentStatement.RValue.Accept(this);
            return new T();
        }

        /// <summary>
        /// Reaches the declared variable through its ArgumentStatement, which the default walk
        /// itself treats as a leaf.
        /// </summary>
        public override T Visit(DeclareAssignment declareAssignment)
        {
            declareAssignment.ArgumentStatement.Accept(this);
            return new T();
        }

        /// <summary>
        /// Arguments are visited left to right; an empty list visits nothing and still returns new
        /// T().
        /// </summary>
        public override T Visit(FunctionCallExpression functionCallExpression)
        {
            foreach (var expression in functionCallExpression.Arguments)
            {
                expression.Accept(this);
            }
            return new T();
        }

        /// <summary>
        /// Constructor arguments come before the property initializers, matching the order that
        /// CreateExpression.ToString prints them in.
        /// </summary>
        public override T Visit(CreateExpression createExpression)
        {
            foreach (var arg in createExpression.Arguments)
            {
                arg.Accept(this);
            }

            foreach (PropertyAssignment propertyAssignment in createExpression.PropertyAssignments)
            {
                propertyAssignment.Accept(this);
            }
            return new T();
        }

        public override T Visit(LiteralExpression literalExpression)

        {
            return new T();
        }

        /// <summary>
        /// The collection expression is visited before the body, so state gathered from the
        /// collection is already set when the body nodes arrive.
        /// </summary>
        public override T Visit(LoopStatement loopStatement)
        {
            loopStatement.Collection.Accept(this);
            loopStatement.LoopBody.Accept(this);
            return new T();
        }

        /// <summary>
        /// The parts are visited in written order (start, condition, increment, body), not in the
        /// order a loop would run them. All four must be non-null.
        /// </summary>
        public override T Visit(ForLoopStatement forLoopStatement)
        {
            forLoopStatement.StartValue.Accept(this);
            forLoopStatement.LoopCondition.Accept(this);
            forLoopStatement.LoopIncrement.Accept(this);
            forLoopStatement.LoopBody.Accept(this);
            return new T();
        }

        public override T Visit(PropertyAssignment propertyAssignment)
        {
            propertyAssignment.RValue.Accept(this);
            return new T();
        }

        public override T Visit(PropertyExpression propertyExpression)
        {
            return new T();
        }

        /// <summary>
        /// Root of a walk: argument specs are visited before any statement, so an override can
        /// record declared arguments before it meets their uses.
        /// </summary>
        public override T Visit(Task task)

        {
            foreach (var arg in task.ArgumentSpecs)
            {
                arg.Accept(this);
            }

            foreach (var statement in task.Statements)
            {
                statement.Accept(this);
            }
            return new T();
        }

        public override T Visit(VariableExpression variableExpression)
        {
            return new T();
        }

        public override T Visit(BlockStatement blockStatement)
        {
            foreach (var statement in blockStatement.Statements)
            {
                statement.Accept(this);
            }
            return new T();
        }

        public override T Visit(OperationStatement operationStatement)
        {
            foreach (var arg in operationStatement.Arguments)
            {
                arg.Accept(this);
            }
            return new T();
        }

        public override T Visit(NativeStatement nativeStatement)
        {
            return new T();
        }

        /// <summary>
        /// Only the else branch may be null. The condition and the true branch are dereferenced
        /// without a check.
        /// </summary>
        public override T Visit(ConditionalStatement conditionalStatement)
        {
            conditionalStatement.Condition.Accept(this);
            conditionalStatement.StatementIfTrue.Accept(this);
            if (conditionalStatement.StatementIfFalse != null)
                conditionalStatement.StatementIfFalse.Accept(this);
            return new T();
        }

        /// <summary>
        /// The left operand is visited before the right. MathExpression and MultExpression below
        /// follow the same pattern.
        /// </summary>
        public override T Visit(BinaryExpression binaryExpression)
        {
            binaryExpression.Operand1.Accept(this);
            binaryExpression.Operand2.Accept(this);
            return new T();
        }

        public override T Visit(MathExpression mathExpression)
        {
            mathExpression.Operand1.Accept(this);
            mathExpression.Operand2.Accept(this);
            return new T();
        }

        public override T Visit(MultExpression multExpression)
        {
            multExpression.Operand1.Accept(this);
            multExpression.Operand2.Accept(this);
            return new T();
        }

        /// <summary>
        /// Only the single operand is visited; the increment or decrement kind lives in the node
        /// and is not walked.
        /// </summary>
        public override T Visit(PlusPlusExpression plusPlusExpression)
        {
            plusPlusExpression.Operand1.Accept(this);
            return new T();
        }
    }
}
