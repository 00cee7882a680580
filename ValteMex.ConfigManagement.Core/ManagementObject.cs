using System;

namespace ValteMex.ConfigManagement.Core
{
	/// <summary>
	/// A named class plus its properties; the class name is required and never changes after
	/// construction.
	/// </summary>
	public class ManagementObject
	{
		readonly string className;
		/// <summary>
		/// Property names are unique here because the collection is keyed by name.
		/// </summary>
		PropertyDataCollection properties = new PropertyDataCollection();

		public ManagementObject(string className)
		{
			if (className == null)
			{
				throw new ArgumentNullException("className");
			}

			this.className = className;
		}

		public string ClassName
		{
			get
			{
				return this.className;
			}
		}

		/// <summary>
		/// Gets the collection of properties for the management object.
		/// </summary>
		/// <returns>A <see cref="PropertyDataCollection" /> containing the <see cref="PropertyData" /> instances for the management object.</returns>
		public PropertyDataCollection Properties
		{
			get
			{
				return this.properties;
			}
		}
	}
}
