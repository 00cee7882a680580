/*
 * COM-visible value holders with fixed GUIDs and ProgIds. Each exposes its members only through
 * the interface it implements, because ClassInterfaceType.None generates no class interface.
 * TaskArgumentList pairs an argument name with its type name, and the other three each hold a
 * single string for a username, a password or an endpoint.
 */
using System;
using System.Runtime.InteropServices;

namespace ValteMex.ConfigManagement.Core.Tasks
{
	#region TaskArgumentList
	/// <summary>
	/// COM clients find this class by its Guid, so changing the value stops clients registered
	/// against the old one from finding it.
	/// </summary>
	[Guid("6CE933A7-A44C-4db3-8CA9-AB9E6C9BF81B")]
	[ProgId("ValteMex.ConfigManagement.Core.Tasks.TaskArgumentList")]
	[ClassInterface(ClassInterfaceType.None)]
	public class TaskArgumentList : ITaskArgumentList
	{
		private string _name, _type;

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string Type
		{
			get { return _type; }
			set	{_type = value; }
		}

	}
	#endregion

	#region atUsername
	[Guid("83F07C6A-71CA-4dad-9C19-9229428592F8")]
	[ProgId("ValteMex.ConfigManagement.Core.Tasks.atUsername")]
	[ClassInterface(ClassInterfaceType.None)]
	public class atUsername : IUsername
	{
		private string _Username;

		public string Username
		{
			get { return _Username; }
			set { _Username = value; }
		}
	}
	#endregion

    #region atPassword
	[Guid("20F142EF-879C-4531-85D6-10F26D2E7CE3")]
	[ProgId("ValteMex.ConfigManagement.Core.Tasks.atPassword")]
	[ClassInterface(ClassInterfaceType.None)]
	public class atPassword :IPassword
	{
		private string _Password;

		public string Password
		{
			get { return _Password; }
			set { _Password = value; }
		}
	}
    #endregion


	#region atDynamicEndpoint
	[Guid("76D85830-870E-4746-8AF5-0A7DE60C7A30")]
	[ProgId("ValteMex.ConfigManagement.Core.Tasks.atDynamicEndpoint")]
	[ClassInterface(ClassInterfaceType.None)]
	public class atDynamicEndpoint : IDynamicEndpoint
	{
		private string _DynamicEndpoint;

		public string DynamicEndpoint
		{
			get { return _DynamicEndpoint; }
			set { _DynamicEndpoint = value; }
		}

	}
	#endregion
}
