/*
 * Abstract base of the component types that an item carries; it declares no fields.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	public abstract class ItemComponent
	{
		[Preserve]
		protected ItemComponent()
		{
		}
	}
}
