using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component
{
	/// <summary>
	/// Holds a target type and an integer target amount, with no logic.
	/// </summary>
	[RegisteredComponent]
	public class TargetableComponent : ItemComponent
	{
		public TargetType targetType;
		public int targetAmount;

		[Preserve]
		public TargetableComponent()
		{
		}
	}
}
