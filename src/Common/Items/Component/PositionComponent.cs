using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	/// <summary>
	/// Base for components that place an item somewhere.
	/// </summary>
	[RegisteredComponent]
	public abstract class PositionComponent : ItemComponent
	{
		[Preserve]
		protected PositionComponent()
		{
		}
	}
}
