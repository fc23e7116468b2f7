/*
 * Abstract component base that declares no fields or methods.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
	public abstract class OwnerComponent : ItemComponent
	{
        [Preserve]
        public OwnerComponent()
        {
		}
	}
}
