/*
 * Walks a task's syntax tree and builds configuration text from it. Callers register values with
 * SetParameter and then call CreateTaskConfiguration, which copies one value per task argument
 * into the variable context, visits the task and returns the lines gathered from its native
 * blocks. Assignments, loops and conditions read and write that context through
 * ExpressionEvaluator, which is also handed this interpreter. Functions come from the static
 * methods registered by AddFunctions. Declarations met during the walk are appended to the task's
 * argument specs and removed when the walk ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ValteMex.ConfigManagement.Core.Tasks.AST;
using ValteMex.Logging;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    public class TaskInterpreter : DefaultASTNodeVisitor<int>
    {
        /// <summary>
        /// Must be set before CreateTaskConfiguration; during a walk its ArgumentSpecs list also
        /// serves as the table of declared variables and their type names.
        /// </summary>
        public Task Task { get; set; }

        /// <summary>
        /// Values by argument name, copied into the context on each run; the list overloads store a
        /// list per name, while the object overload stores the value as given.
        /// </summary>
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>
        /// Keyed by method name and matched ignoring case, so two names that differ only in case
        /// collide.
        /// </summary>
        readonly Dictionary<string, MethodInfo> functions = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Variable values during a walk, keyed by case-sensitive name; it is not reset between
        /// runs, so entries from an earlier run stay unless overwritten or removed.
        /// </summary>
        TaskContext context = new TaskContext();

        List<ManagementObject> creatingObjects = new List<ManagementObject>();

        /// <summary>
        /// Each native statement appends one line here, and CreateTaskConfiguration starts a fresh
        /// builder at the start of each run.
        /// </summary>
        StringBuilder config = new StringBuilder();

        public TaskInterpreter()
        {
            // Builtins are registered first, so a later class with a method of the same name, in
            // any case, makes AddFunctions throw.
            AddFunctions(typeof(BuiltinFunctions));
        }

        public void SetParameter(string name, ManagementObject value, bool isList)
        {
            object o;
            if (parameters.ContainsKey(name))
            {
                if (isList)
                {
                    parameters.TryGetValue(name, out o);
                    List<ManagementObject> items = (List<ManagementObject>)o;
                    items.Add(value);
                }
                else
                {
                    Logger.LogMessage("{0} not defined as a list object. Cannot add multiple values", Logger.Type.LogError,
                                      MethodInfo.GetCurrentMethod());
                    throw new Exception(String.Format("{0} is not defined as a list object. \r\n Can not add multiple values", name));
                }
            }
            else
            {
                var list = new List<ManagementObject>();
                list.Add(value);
                parameters.Add(name, list);
            }
        }

        /// <summary>
        /// Stores a single value rather than a list, and throws if the name is already present.
        /// </summary>
        public void SetParameter(string name, object value)
        {
            parameters.Add(name, value);
        }

        /// <summary>
        /// Follows the ManagementObject overload: the first value starts a List&lt;T&gt;, and later
        /// values append only when isList is true.
        /// </summary>
        public void SetParameter<T>(string name, T value, bool isList)
        {
            object o;
            if (parameters.ContainsKey(name))
            {
                if (isList)
                {
                    parameters.TryGetValue(name, out o);
                    // The stored value must already be a List<T>; mixing with the
                    // ManagementObject overload for one name makes this cast throw.
                    List<T> items = (List<T>)o;
                    items.Add(value);
                }
                else
                {
                    Logger.LogMessage("{0} not defined as a list object. Cannot add multiple values", Logger.Type.LogError,
                                      MethodInfo.GetCurrentMethod());
                    throw new Exception(String.Format("{0} is not defined as a list object. \r\n Can not add multiple values", name));
                }
            }
            else
            {
                var list = new List<T>();
                list.Add(value);
                parameters.Add(name, list);
            }
        }

        /// <summary>
        /// Registers every public static method of the class by name. A class with none throws, and
        /// a name that is already present, including a second overload in the same class, throws
        /// partway through and leaves the methods added before it registered.
        /// </summary>
        public void AddFunctions(Type functionClass)
        {
            MethodInfo[] functionImplementations = functionClass.GetMethods(BindingFlags.Public | BindingFlags.Static);
            if (functionImplementations.Length == 0)
            {
                throw new InvalidOperationException(string.Format("No public static methods found in type {0}.", functionClass));
            }

            foreach (MethodInfo method in functionImplementations)
                AddFunction(method);
        }

        private void AddFunction(MethodInfo method)
        {
            MethodInfo existing;
            if (functions.TryGetValue(method.Name, out existing))
            {
                throw new InvalidOperationException(
                    string.Format("Can't add function {0} from type {1} because a function with that name from type {2} is already registered.",
                    method.Name, method.DeclaringType, existing.DeclaringType));
            }
            functions.Add(method.Name, method);
        }

        /// <summary>
        /// Empties only the parameter table; the context keeps the values copied in by earlier
        /// runs.
        /// </summary>
        public void ClearAllParameters()
        {
            parameters.Clear();
        }

        /// <summary>
        /// Every argument spec of the task needs a parameter of the same name, or this throws
        /// before anything is visited; the result is the native lines, each ending in a line break,
        /// and it is empty when the task has no native blocks.
        /// </summary>
        public string CreateTaskConfiguration()
        {
            config = new StringBuilder();
            // Declarations met in the walk add their specs; they are dropped again after the run.
            int declared = Task.ArgumentSpecs.Count;
            object o;
            foreach (ArgumentSpec arg in Task.ArgumentSpecs)
            {
                if (parameters.TryGetValue(arg.ArgumentName, out o))
                {
                    context[arg.ArgumentName] = o;
                }
                else
                {
                    Logger.LogMessage("No value specified for task argument {0}", Logger.Type.LogError,
                                      MethodInfo.GetCurrentMethod());
                    // Specs are checked in list order, so the first missing argument is the one
                    // reported.
                    throw new Exception(String.Format("No value specified for task argument {0}.", arg.ArgumentName));
                }
            }

            try
            {
                Task.Accept(this);
            }
            finally
            {
                // This runs even when the walk throws, so the spec list returns to the task's own
                // arguments; when nothing was declared the count is zero and nothing is removed.
                Task.ArgumentSpecs.RemoveRange(declared, Task.ArgumentSpecs.Count - declared);
            }
            return config.ToString();
        }

        /// <summary>
        /// Declaring a name that already exists among the argument specs throws, so each variable
        /// is declared once; the same statement met again (a loop's next pass) declares nothing.
        /// </summary>
        public override int Visit(ArgumentStatement argumentStatement)
        {
            // Names are compared with case-sensitive string equality, and the first spec whose
            // name matches decides the outcome.
            foreach (ArgumentSpec arg in Task.ArgumentSpecs)
            {
                if (arg.ArgumentName.ToString() == argumentStatement.ArgSpec.ArgumentName)
                {
                    // A spec equal by == to the statement's own spec, added on an earlier pass,
                    // counts as already declared rather than as a clash.
                    if (arg == argumentStatement.ArgSpec)
                        return 0;
                    throw new Exception(String.Format("Cannot initialize {0} as it has already been declared.", argumentStatement.ArgSpec.ArgumentName));
                }
            }
            Task.ArgumentSpecs.Add(argumentStatement.ArgSpec);
            return 0;
        }

        /// <summary>
        /// Applies the same declaration rule as the ArgumentStatement overload to the wrapped spec;
        /// the assignment visit calls it when the left side declares a variable.
        /// </summary>
        public override int Visit(DeclareAssignment declareAssignment)
        {
            foreach (ArgumentSpec arg in Task.ArgumentSpecs)
            {
                if (arg.ArgumentName.ToString() == declareAssignment.ArgumentStatement.ArgSpec.ArgumentName)
                {
                    if (arg == declareAssignment.ArgumentStatement.ArgSpec)
                        return 0;
                    throw new Exception(String.Format("Cannot initialize {0} as it has already been declared.", declareAssignment.ArgumentStatement.ArgSpec.ArgumentName));
                }
            }
            Task.ArgumentSpecs.Add(declareAssignment.ArgumentStatement.ArgSpec);
            return 0;
        }

        public override int Visit(AssignmentStatement assignmentStatement)
        {
            // The right side is evaluated first, and its value must be non-null because its
            // runtime type name, such as System.Int32, starts the type check.
            object val = EvaluateExpression(assignmentStatement.RValue);
            string varname = "";
            string type_in_db = "";
            string type_in_task = val.GetType().ToString();

            // A declaring left side registers its spec first, and that spec's TypeName becomes the
            // target type; a dotted TypeName marks an entity, which skips the type check.
            if (assignmentStatement.LValue is DeclareAssignment)
            {
                assignmentStatement.LValue.Accept(this);
                ArgumentSpec declared = ((DeclareAssignment)assignmentStatement.LValue).ArgumentStatement.ArgSpec;
                varname = declared.ArgumentName;
                type_in_db = declared.TypeName;
                if (type_in_db.Contains("."))
                    type_in_task = "Entity";
            }

            if (assignmentStatement.LValue is VariableExpression)
            {
                // A plain variable takes the TypeName of the spec with its name; with no such
                // spec, varname stays empty and nothing is written to the context.
                foreach (ArgumentSpec arg in Task.ArgumentSpecs)
                {
                    if (arg.ArgumentName.ToString() == ((VariableExpression) assignmentStatement.LValue).VariableName)
                    {
                        type_in_db = arg.TypeName;
                        varname = ((VariableExpression)assignmentStatement.LValue).VariableName;
                        if (type_in_db.Contains("."))
                        {
                            type_in_task = "Entity"; //used if variable is assigned like @new = @file.name_ to override type from db i.e. (required type = string != type_in_task = entity)
                        }
                    }
                }
            }

            // When the value is copied from another declared variable, that variable's TypeName
            // replaces the runtime type name, so the lowercase "string" and "int" cases below are
            // matched too.
            if (assignmentStatement.RValue is VariableExpression && type_in_task != "Entity")
            {
                foreach (ArgumentSpec arg in Task.ArgumentSpecs)
                {
                    if (arg.ArgumentName.ToString() == ((VariableExpression) assignmentStatement.RValue).VariableName)
                    {
                        type_in_task = arg.TypeName;
                    }
                }
            }

            // The switch compares the source type with the target type, and target names are
            // compared ignoring case. Example: @n declared int and assigned "5" gives
            // System.String against int and throws, while assigning 5 gives System.Int32 against
            // int and stores 5. A source type outside the listed cases, such as System.Boolean,
            // throws.
            if (varname != "")
            {
                switch (type_in_task)
                {
                    case "string":
                    case "System.String":
                        if (type_in_db.ToLower() == "string")
                        {
                            context[varname] = val;
                        }
                        else
                        {
                            throw new Exception(String.Format("Cannot assign {0} of type {1} to variable {2} of type {3}.", val,
                                val.GetType().ToString(), varname, type_in_db));
                        }
                        break;
                    case "int":
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                        if (type_in_db.ToLower() == "int")
                        {
                            context[varname] = val;
                        }
                        else
                        {
                            throw new Exception(String.Format("Cannot assign {0} of type {1} to variable {2} of type {3}.", val,
                                val.GetType().ToString(), varname, type_in_db));
                        }
                        break;
                    // Reached only when the target's TypeName contains a dot; any value is stored
                    // without a check.
                    case "Entity":
                        context[varname] = val;
                        break;
                    default:
                        throw new Exception(String.Format("Cannot assign {0} of type {1} to variable {2} of type {3}.", val,
                            val.GetType().ToString(), varname, type_in_db));
                }
            }

            // The target is the ManagementObject held in the variable, or the first item of a
            // ManagementObject list. A missing variable makes the context indexer throw, and an
            // empty list or any other type logs and throws.
            if (assignmentStatement.LValue is PropertyExpression)
            {
                var lhs = (PropertyExpression) assignmentStatement.LValue;
                var obj = context[lhs.VariableName] as ManagementObject ?? (context[lhs.VariableName] as List<ManagementObject>)?.FirstOrDefault();
                if (obj == null)
                {
                    Logger.LogMessage("Variable {0} does not refer to a ManagementObject (AssignmentStatement)",
                                      Logger.Type.LogError, MethodInfo.GetCurrentMethod());
                    throw new Exception(String.Format("Variable {0} does not refer to a ManagementObject.", lhs.VariableName));
                }

                // An existing property takes the new value, and an unknown name is added as a new
                // property with its Update flag set.
                if (obj.Properties.Contains(lhs.PropertyName))
                    obj.Properties[lhs.PropertyName].Value = val;
                else
                {
                    var prop = new PropertyData(lhs.PropertyName, PropertyType.Int32, true);
                    prop.Value = val;
                    obj.Properties.Add(prop);
                }
            }

            return 0;
        }

        /// <summary>
        /// Every evaluation goes through ExpressionEvaluator with the shared context and this
        /// interpreter.
        /// </summary>
        private object EvaluateExpression(Expression expression)
        {
            return ExpressionEvaluator.Evaluate(expression, context, this);
        }

        /// <summary>
        /// The collection must evaluate to an IEnumerable, and a string qualifies and loops over
        /// its characters; the loop variable must start with @ and must not share its name with a
        /// declared spec.
        /// </summary>
        public override int Visit(LoopStatement loopStatement)
        {
            var collection = EvaluateExpression(loopStatement.Collection) as IEnumerable;
            if (collection == null)
            {
                Logger.LogMessage("{0} did not yield a collection (LoopStatement)", Logger.Type.LogError, MethodInfo.GetCurrentMethod());
                throw new Exception(String.Format("{0} did not yield a collection", loopStatement));
            }

            if (!loopStatement.LoopVariable.StartsWith("@"))
            {
                throw new Exception(String.Format("Loop variable {0} must start with a @.", loopStatement.LoopVariable));
            }
            foreach (ArgumentSpec arg in Task.ArgumentSpecs)
            {
                if (arg.ArgumentName == loopStatement.LoopVariable)
                {
                    throw new Exception(String.Format("Loop variable {0} already exists.", loopStatement.LoopVariable));
                }
            }

            // Each item is bound to the loop variable before the body runs. An existing context
            // entry of that name is overwritten and removed after the last item, and an empty
            // collection runs no body but still removes the name.
            foreach (object obj in collection)
            {
                context[loopStatement.LoopVariable] = obj;
                loopStatement.LoopBody.Accept(this);
            }
            context.Remove(loopStatement.LoopVariable);
            return 0;
        }

        /// <summary>
        /// The start assignment runs once, then condition, body and increment repeat in that order;
        /// the condition must evaluate to a bool or the cast throws, and a condition that never
        /// turns false never returns.
        /// </summary>
        public override int Visit(ForLoopStatement forLoopStatement)
        {
            Visit(forLoopStatement.StartValue);
            while ((bool)(EvaluateExpression(forLoopStatement.LoopCondition)))
            {
                forLoopStatement.LoopBody.Accept(this);
                Visit(forLoopStatement.LoopIncrement);
            }
            return 0;
        }

        /// <summary>
        /// The target variable is resolved as for property assignments, then each argument is
        /// evaluated in order and added by name to an InvokeMethod for the operation.
        /// </summary>
        public override int Visit(OperationStatement operationStatement)
        {
            var obj = context[operationStatement.VariableName] as ManagementObject ?? (context[operationStatement.VariableName] as List<ManagementObject>)?.FirstOrDefault();
            if (obj == null)
            {
                Logger.LogMessage("Variable {0} does not refer to a ManagementObject (OperationStatement)", Logger.Type.LogError, MethodInfo.GetCurrentMethod());
                throw new Exception(String.Format("Variable {0} does not refer to a ManagementObject.", operationStatement.VariableName));
            }

            var invocation = new InvokeMethod(operationStatement.OperationName);
            foreach (Argument arg in operationStatement.Arguments)
                invocation.Arguments.Add(arg.ArgumentName, EvaluateExpression(arg.RValue));

            return 0;
        }

        public override int Visit(NativeStatement nativeStatement)
        {
            string line = nativeStatement.NativeText;
            // Each /} becomes a closing brace before any variable is replaced.
            line = line.Replace(@"/}", "}");
            // When a | sits at index 1 or later, the text before it is evaluated for its
            // variables, so unresolved names there still throw, but only the text after the | is
            // kept; a | at the very start stays in the line. For example, "@dev | hostname
            // @dev.Name" keeps " hostname @dev.Name".
            int i = line.IndexOf('|');
            if (i > 0)
            {
                ReplaceVariables(line.Substring(0, i).Trim());
                line = line.Substring(i + 1);
            }

            // Variables in the kept text are replaced, then the line is trimmed, runs of spaces
            // collapse to one and the line is appended. For example, "  vlan   @n " with @n set to
            // 5 gives "vlan 5".
            line = ReplaceVariables(line);

            line = line.Trim();
            var regex = new Regex(@"\u0020[\u0020]+|/t");
            line = regex.Replace(line, @" ");
            config.AppendLine(line);
            return 0;
        }

        public override int Visit(ConditionalStatement conditionalStatement)
        {
            // Convert.ToBoolean accepts a bool, a number (non-zero counts as true), a string such
            // as "true", and null, which counts as false; without a false branch nothing runs.
            object res = EvaluateExpression(conditionalStatement.Condition);
            if (Convert.ToBoolean(res))
                conditionalStatement.StatementIfTrue.Accept(this);
            else if (conditionalStatement.StatementIfFalse != null)
                conditionalStatement.StatementIfFalse.Accept(this);
            return 0;
        }

        /// <summary>
        /// A variable is "@name" with any ".Property" parts; the text after it stays.
        /// </summary>
        static Regex expressionFinder = new Regex(@"(\@\w+(\.\w+)*)");

        /// <summary>
        /// Each match is parsed and evaluated as an expression and replaced by its string form (null as
        /// empty text); any failure is rethrown naming the last matched text.
        /// </summary>
        private string ReplaceVariables(string text)
        {
            // Holds the match being evaluated so the catch can name it; failures happen inside the
            // delegate, so this is the text that failed.
            string exprText = "";
            try
            {
                return expressionFinder.Replace(
                    text,
                    delegate(Match m)
                    {
                        exprText = m.Groups[0].Value;
                        // For example, in "host @dev.Name_x end" the match is "@dev.Name_x", since
                        // \w includes the underscore; only that match is parsed, evaluated and
                        // replaced, and "host " and " end" stay.
                        Expression expr = TaskLoader.ParseExpression(exprText);
                        object val = EvaluateExpression(expr);
                        return Convert.ToString(val);
                    }
                );
            }
            catch
            {
                // Any exception type, from parsing or from evaluation, becomes this one message.
                throw new Exception(string.Format("Variable {0} could not be matched. Possible causes of this are:\r\n 1) It has not been declared.\r\n 2) You are referencing an entity property which does not exist.\r\n 3) You are missing a closing bracket in a prior native block. ", exprText));
            }
        }

        /// <summary>
        /// The lookup ignores case, and a name that was never registered returns null instead of
        /// throwing.
        /// </summary>
        public MethodInfo GetFunctionImplementation(string functionName)
        {
            MethodInfo method;
            if (functions.TryGetValue(functionName, out method))
                return method;
            else
                return null;
        }
    }

    /// <summary>
    /// Uses the default string comparer, so variable names are case-sensitive, unlike function
    /// names; reading a missing name through the indexer throws KeyNotFoundException.
    /// </summary>
    class TaskContext : Dictionary<string, object>
    {
    }
}
