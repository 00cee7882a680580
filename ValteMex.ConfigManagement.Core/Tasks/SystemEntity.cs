/*
 * Base class holding the display name, description and instance type that entity kinds share.
 */
namespace ValteMex.ConfigManagement.Core.Tasks
{
	public abstract class SystemEntity
	{
		public string DisplayName { get; set; }

		public string Description { get; set; }

		public string InstanceType { get; set; }
    }
}
