/*
 * Holds one ItemRarity value for an item, with no logic of its own.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class RarityComponent : ItemComponent
    {
        public ItemRarity rarity;

        [Preserve]
        public RarityComponent()
        {
        }
    }
}
