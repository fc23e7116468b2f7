/*
 * Lists the item counts held in a pack. The list starts empty, and this constructor is the one
 * marked for JSON.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class PackDataComponent : ItemComponent
    {
        public List<ItemCount> itemsInPack;

        [Preserve]
        [JsonConstructor]
        public PackDataComponent()
        {
            itemsInPack = new List<ItemCount>();
        }
    }
}
