using System;
using System.Collections.Generic;

namespace ValteMex.ConfigManagement.Core
{
	/// <summary>
	/// A method name plus named arguments; the name must be non-null and non-empty.
	/// </summary>
	public class InvokeMethod
	{
		readonly string methodName;
		Dictionary<string, object> arguments = new Dictionary<string, object>();

		/// <summary>
		/// Initializes a new instance of the <see cref="InvokeMethod" /> class using the specified method name.
		/// </summary>
		/// <param name="methodName">The name of the method to invoke.</param>
		public InvokeMethod(string methodName)
		{
			if (methodName == null)
				throw new ArgumentNullException("methodName");

			if (methodName.Length == 0)
				throw new ArgumentException("method name is empty", "methodName");

			this.methodName = methodName;
		}

		/// <summary>
		/// Gets the name of the method.
		/// </summary>
		/// <returns>The name of the method.</returns>
		public string MethodName
		{
			get
			{
				return this.methodName;
			}
		}

		/// <summary>
		/// Gets the name-value arguments for the method invocation.
		/// </summary>
		/// <returns>A <see cref="Dictionary{String, Object}"/> containing the naem-value arguments for method invocation.</returns>
		public Dictionary<string, object> Arguments
		{
			get
			{
				return arguments;
			}
		}
	}
}
