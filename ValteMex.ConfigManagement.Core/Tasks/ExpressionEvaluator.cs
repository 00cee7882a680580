/*
 * Turns a task-language syntax tree into a runtime value by visiting each node and recursing into
 * its children with the same visitor. Variables are read from a TaskContext, and function calls
 * are resolved through the TaskInterpreter. Comparison operators coerce operands to double or
 * string. Arithmetic coerces to Int32, and any conversion or arithmetic failure is logged and
 * rethrown as ArgumentOutOfRangeException. Property reads can hold a Func<Object>, which is run on
 * first read and written back so later reads get the stored value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.ConfigManagement.Core.Tasks.AST;
using ValteMex.Logging;
using System.Reflection;

namespace ValteMex.ConfigManagement.Core.Tasks
{
	/// <summary>
	/// Every Visit returns a boxed value; which of them a node reaches is decided by the node's own
	/// Accept, with this visitor passed down unchanged for child nodes.
	/// </summary>
	internal class ExpressionEvaluator : DefaultASTNodeVisitor<Object>
	{
		/// <summary>
		/// Only the two references passed in are kept, and nothing in this class reassigns them.
		/// </summary>
		private TaskContext context;
		private TaskInterpreter interpreter;

		public ExpressionEvaluator(TaskContext context, TaskInterpreter interpreter)
		{
			this.context = context;
			this.interpreter = interpreter;
		}

		/// <summary>
		/// A fresh visitor is built per call, so separate evaluations share nothing but the context
		/// and interpreter given to them.
		/// </summary>
		public static Object Evaluate(ASTNode expression, TaskContext context, TaskInterpreter interpreter)
		{
			ExpressionEvaluator visitor = new ExpressionEvaluator(context, interpreter);
			return expression.Accept(visitor);
		}

		public override Object Visit(LiteralExpression literalExpression)
		{
			return literalExpression.Value;
		}

		public override Object Visit(VariableExpression variableExpression)
		{
			try
			{
				// Any lookup failure is rethrown as a plain Exception whose message is the
				// original message with the variable name appended directly, with no separator.
				return context[variableExpression.VariableName];
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message + variableExpression.VariableName);
			}
		}

		public override Object Visit(FunctionCallExpression functionCallExpression)
		{
			String funcName = functionCallExpression.FunctionName;
			// A null result means the name has no registered implementation, which is reported
			// before any argument is evaluated.
			MethodInfo method = this.interpreter.GetFunctionImplementation(funcName);

			if (method == null)
			{
				throw new InvalidOperationException(String.Format("Function {0} not found.", funcName));
			}

			ParameterInfo[] parameters = method.GetParameters();
			// The count must match exactly; optional or params parameters get no special
			// treatment, so a shorter or longer argument list is rejected.
			if (functionCallExpression.Arguments.Count != parameters.Length)
			{
				throw new InvalidOperationException(String.Format("Function {0} requires {1} parameters, but {2} were provided.", funcName, parameters.Length, functionCallExpression.Arguments.Count));
			}

			// Evaluate the expression=argument list. Necessary type convertion is provided.
			Object[] args = new object[parameters.Length];
			// Arguments are evaluated left to right and each is converted with Convert.ChangeType,
			// so a literal "3" passed to an int parameter arrives as 3, while "abc" to an int
			// parameter throws from the conversion.
			for (int i = 0; i < args.Length; i++)
			{
				Object argument = functionCallExpression.Arguments[i].Accept(this);
				args[i] = Convert.ChangeType(argument, parameters[i].ParameterType);
			}

			// A null target means only a static method can be invoked; any exception the function
			// throws reaches the caller wrapped in a TargetInvocationException.
			return method.Invoke(null, args);
		}

		public override Object Visit(CreateExpression createExpression)
		{
			// Properties are added in order: all plain arguments first, then all assignments, each
			// in source order.
			ManagementObject mo = new ManagementObject(createExpression.TypeName);

			// Process regular arguments
			foreach (Argument argument in createExpression.Arguments)
			{
				// Every property is declared PropertyType.Int32 whatever the evaluated value is;
				// the only difference from the assignment list below is the third constructor
				// argument, false here and true there.
				PropertyData prop = new PropertyData(argument.ArgumentName, PropertyType.Int32, false);
				prop.Value = argument.RValue.Accept(this);
				mo.Properties.Add(prop);
			}

			// Process assignment-like arguments
			foreach (PropertyAssignment propertyAssignment in createExpression.PropertyAssignments)
			{
				PropertyData prop = new PropertyData(propertyAssignment.PropertyName, PropertyType.Int32, true);
				prop.Value = propertyAssignment.RValue.Accept(this);
				mo.Properties.Add(prop);
			}

			return mo;
		}

		// Evaluates property expressions, similar to object.property
		public override Object Visit(PropertyExpression propertyExpression)
		{
			object variableValue;

			try
			{
				// This first read only confirms the variable exists and logs a failure; the value
				// is read again below for the ManagementObject cast.
				variableValue = context[propertyExpression.VariableName];
			}
			catch (Exception ex)
			{
				Logger.LogMessage(ex.Message + "Variable " + propertyExpression.VariableName, Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
				throw new Exception(ex.Message + "Variable " + propertyExpression.VariableName);
			}

			ManagementObject mo = context[propertyExpression.VariableName] as ManagementObject;

			if (mo == null)
			{
                // A list of ManagementObject stands in for its first element, so a.b on a list
                // reads b from item 0; an empty list throws from the list indexer.
                if (variableValue is List<ManagementObject>)
                {
                    mo = ((List<ManagementObject>)variableValue)[0];
                }
                else
                {
                    Logger.LogMessage(String.Format("Variable {0} does not refer to a ManagementObject (PropertyExpression)", propertyExpression.VariableName), Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
                    throw new Exception(String.Format("Variable {0} does not refer to a ManagementObject.", propertyExpression.VariableName));
                }
				
			}

			Object value;
			try
			{
				// A property name the object lacks raises KeyNotFoundException, which becomes an
				// Exception naming the property.
				value = mo.Properties[propertyExpression.PropertyName].Value;
			}
			catch (KeyNotFoundException)
			{
				throw new Exception(String.Format("Entity {0} does not refer to a ManagementObject.", propertyExpression.PropertyName));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			// A deferred value is computed on first read and stored back into the property, so the
			// function runs once per object; when mo came from a list, the stored value lands on
			// that list's first element.
			if (value is Func<Object>)
			{
				value = ((Func<Object>)value).Invoke();
				mo.Properties[propertyExpression.PropertyName].Value = value;
			}

			return value;
		}

		public override Object Visit(BinaryExpression binaryExpression)
		{
			// Both operands are evaluated before the operator is chosen, so errors from either
			// side surface even for operators that would fail anyway.
			Object o1 = binaryExpression.Operand1.Accept(this);
			Object o2 = binaryExpression.Operand2.Accept(this);

			string text1, text2;

			switch (binaryExpression.Operation)
			{
				case BinaryOperation.IsEqual:
                    // Equality tries numbers first, so "5" equals 5.0, and a null operand converts
                    // to 0. If either side fails to convert, both are compared as text (null as
                    // empty text), case-sensitively, so "abc" does not equal "ABC".
                    try
                    {
                        o1 = Convert.ToDouble(o1);
                        o2 = Convert.ToDouble(o2);
                    }
                    catch
                    {
                        o1 = Convert.ToString(o1);
                        o2 = Convert.ToString(o2);
                    }
                    // After the conversion both sides are double or both are string; with 5 and
                    // "abc", o1 becomes 5.0, o2 fails, and the text "5" is compared with "abc".
                    return o1.Equals(o2);

				// The ordering operators convert to double with no text fallback, so "10" > 9 is
				// true, null counts as 0, and non-numeric text throws a FormatException out of
				// this method.
				case BinaryOperation.IsGreater:
					return Convert.ToDouble(o1) > Convert.ToDouble(o2);
				case BinaryOperation.IsGreaterOrEqual:
					return Convert.ToDouble(o1) >= Convert.ToDouble(o2);
				case BinaryOperation.IsLess:
					return Convert.ToDouble(o1) < Convert.ToDouble(o2);
				case BinaryOperation.IsLessOrEqual:
					return Convert.ToDouble(o1) <= Convert.ToDouble(o2);
				// Mirrors IsEqual and negates the result, so both operators agree on which values
				// count as equal.
				case BinaryOperation.IsNotEqual:
                    try
                    {
                        o1 = Convert.ToDouble(o1);
                        o2 = Convert.ToDouble(o2);
                    }
                    catch
                    {
                        o1 = Convert.ToString(o1);
                        o2 = Convert.ToString(o2);
                    }
                    return !o1.Equals(o2);
				// Case-insensitive: both sides are lowered first, so "Hello World" contains
				// "WORLD" is true. A null operand throws inside the try and yields false, and an
				// empty right side matches any non-null left side.
				case BinaryOperation.Contains:
	                    try
	                    {
	                        text1 = o1.ToString().ToLower();
	                        text2 = o2.ToString().ToLower();
	                    }
	                    catch
	                    {
	                        return false;
	                    }
                        if (text1.Contains(text2))
                            return true;
						
	                    else
	                        return false;

				// Same lowering and null handling as Contains, so "Config.xml" starts with
				// "CONFIG" is true.
				case BinaryOperation.StartsWith:
	                    try
	                    {
	                        text1 = o1.ToString().ToLower();
	                        text2 = o2.ToString().ToLower();
	                    }
	                    catch
	                    {
	                        return false;
	                    }
	                    if (text1.StartsWith(text2))
	                        return true;
	                    else
	                        return false;
				// Same lowering and null handling as Contains, so "Config.XML" ends with ".xml" is
				// true.
				case BinaryOperation.EndsWith:
					try
	                    {
	                        text1 = o1.ToString().ToLower();
	                        text2 = o2.ToString().ToLower();
	                    }
	                    catch
	                    {
	                        return false;
	                    }
	                    if (text1.EndsWith(text2))
	                        return true;
	                    else
	                        return false;

				// The Exact variants skip the lowering, so "Hello World" contains "world" is false
				// here; null still yields false.
				case BinaryOperation.ContainsExact:
				    // convert to string
	                    try
	                    {
	                        text1 = o1.ToString();
	                        text2 = o2.ToString();
	                    }
	                    catch
	                    {
	                        return false;
	                    }
	
	                    // see if they compare
	                    if (text1.Contains(text2))
	                        return true;
	                    else
	                        return false;

				// Case-sensitive prefix test: "Config" starts with "con" is false.
				case BinaryOperation.StartsWithExact:
	                    // convert to string
	                    try
	                    {
	                        text1 = o1.ToString();
	                        text2 = o2.ToString();
	                    }
	                    catch
	                    {
	                        return false;
	                    }
	
	                    // see if they compare
	                    if (text1.StartsWith(text2))
	                        return true;
	                    else
	                        return false;
                    // Case-sensitive suffix test: "file.XML" ends with ".xml" is false.
                    case BinaryOperation.EndsWithExact:	
						// convert to string
	                    try
	                    {
	                        text1 = o1.ToString();
	                        text2 = o2.ToString();
	                    }
	                    catch
	                    {
	                        return false;
	                    }
	
	                    // see if they compare
	                    if (text1.EndsWith(text2))
	                        return true;
	                    else
	                        return false;

				// Reached for any BinaryOperation value not handled above; it is logged first,
				// then thrown.
				default:
					Logger.LogMessage("Could not evaluate expression.", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
					throw new ArgumentOutOfRangeException(String.Format("Could not evaluate expression {0} {1} {2} ", o1, binaryExpression.Operation, o2));
			}
		}

		public override Object Visit(MathExpression mathExpression)
		{
			Object o1 = mathExpression.Operand1.Accept(this);
			Object o2 = mathExpression.Operand2.Accept(this);

			int t1 = 1, t2 = 1;
			String s1 = string.Empty, s2 = string.Empty;

			switch (mathExpression.Operation)
			{
				case MathOperation.Plus:
					// Integer addition only happens when both values are boxed int exactly, so 2 +
					// 3 gives 5. A string, long or double on either side falls to concatenation,
					// so "2" + 3 gives "23", 2.0 + 1 gives "21", and a null operand becomes empty
					// text.
					if (o1 is int && o2 is int)
					{
						try
						{
							t1 = Convert.ToInt32(o1);
							t2 = Convert.ToInt32(o2);
						}
						catch
						{
							Logger.LogMessage("Could not evaluate expression.", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
							throw new ArgumentOutOfRangeException(String.Format("Could not evaluate expression {0} {1} {2} ", o1, mathExpression.Operation, o2));
						}

						return t1 + t2;
					}
					else
					{
						try
						{
							s1 = Convert.ToString(o1);
							s2 = Convert.ToString(o2);
						}
						catch
						{
							Logger.LogMessage("Could not evaluate expression.", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
							throw new ArgumentOutOfRangeException(String.Format("Could not evaluate expression {0} {1} {2} ", o1, mathExpression.Operation, o2));
						}

						return s1 + s2;

					}
																									
				// Minus always converts to Int32, so "7" - 2 gives 5. A double is rounded half to
				// even by Convert.ToInt32, so 2.5 becomes 2 and 3.5 becomes 4, and null counts as
				// 0.
				case MathOperation.Minus:
					try
					{
						t1 = Convert.ToInt32(o1);
						t2 = Convert.ToInt32(o2);
					}
					catch
					{
						Logger.LogMessage("Could not evaluate expression.", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
						throw new ArgumentOutOfRangeException(String.Format("Could not evaluate expression {0} {1} {2} ", o1, mathExpression.Operation, o2));
					}

					return t1 - t2;

				default:
					Logger.LogMessage("Unrecognized binary operator {0}", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
					throw new ArgumentOutOfRangeException(String.Format("Unrecognized binary operator {0}", mathExpression.Operation));
			}			
		}

		/// <summary>
		/// Multiplication and division share the Int32 conversion rules of Minus, including
		/// rounding of doubles and null as 0.
		/// </summary>
		public override Object Visit(MultExpression multExpression)
		{
			Object o1 = multExpression.Operand1.Accept(this);
			Object o2 = multExpression.Operand2.Accept(this);

			int t1 = 1, t2 = 1;
			switch (multExpression.Operation)
			{
				case MathOperation.Mult:					
					try
					{
						t1 = Convert.ToInt32(o1);
						t2 = Convert.ToInt32(o2);
					}
					catch
					{
						Logger.LogMessage("Could not evaluate expression.", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
						throw new ArgumentOutOfRangeException(String.Format("Could not evaluate expression {0} {1} {2} ", o1, multExpression.Operation, o2));
					}

					return t1 * t2;

				// Division truncates toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3. It runs
				// inside the try, so division by zero is reported as ArgumentOutOfRangeException
				// like a conversion failure.
				case MathOperation.Div:					
					try
					{
						t1 = Convert.ToInt32(o1);
						t2 = Convert.ToInt32(o2);
						t1 = t1 / t2;
					}
					catch
					{
						Logger.LogMessage("Could not evaluate expression.", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
						throw new ArgumentOutOfRangeException(String.Format("Could not evaluate expression {0} {1} {2} ", o1, multExpression.Operation, o2));
					}

					return t1;

				default:
					Logger.LogMessage("Unrecognized binary operator {0}", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
					throw new ArgumentOutOfRangeException(String.Format("Unrecognized binary operator {0}", multExpression.Operation));
			}	
		}
		
		/// <summary>
		/// Both operations return the adjusted value only; nothing is written back to the context,
		/// so a variable operand keeps its old value. 4 with PlusPlus yields 5, and "4" with
		/// MinusMinus yields 3.
		/// </summary>
		public override Object Visit(PlusPlusExpression plusPlusExpression)
		{
			Object o1 = plusPlusExpression.Operand1.Accept(this);

			int t1 = 1;
			switch (plusPlusExpression.Operation)
			{
				case MathOperation.PlusPlus:					
					try
					{
						t1 = Convert.ToInt32(o1);
					}
					catch
					{
						Logger.LogMessage("Could not evaluate expression.", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
						throw new ArgumentOutOfRangeException(String.Format("Could not evaluate expression {0} {1}  ", o1, plusPlusExpression.Operation));
					}

					return t1 + 1;

				case MathOperation.MinusMinus:					
					try
					{
						t1 = Convert.ToInt32(o1);
					}
					catch
					{
						Logger.LogMessage("Could not evaluate expression.", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
						throw new ArgumentOutOfRangeException(String.Format("Could not evaluate expression {0} {1}  ", o1, plusPlusExpression.Operation));
					}

					return t1 - 1;

				default:
					Logger.LogMessage("Unrecognized binary operator {0}", Logger.Type.LogError, System.Reflection.MethodInfo.GetCurrentMethod());
					throw new ArgumentOutOfRangeException(String.Format("Unrecognized binary operator {0}", plusPlusExpression.Operation));
			}	
		}
	}
}
