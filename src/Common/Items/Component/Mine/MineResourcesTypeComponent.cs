/*
 * Holds one MineResourcesType value, the same kind of field MineComponent carries, with no logic.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mines;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
    public class MineResourcesTypeComponent : ItemComponent
    {
        public MineResourcesType mineResourcesType;

        [Preserve]
        public MineResourcesTypeComponent()
        {
        }
	}
}
