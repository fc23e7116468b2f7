/*
 * Abstract StateComponent base for mine states; it adds no fields.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
	public abstract class MineStateComponent : StateComponent
	{
        [Preserve]
        protected MineStateComponent()
        {
		}
	}
}
