/*
 * Pairs an item with a count for the inventory, storing a reduced copy of ordinary items and the
 * original instance of crafted ones.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Craft;

namespace GarriNix.Common.Items
{
	public class ItemCount
	{
		public Item item;
		public int Count;

		[Preserve][JsonConstructor]
		public ItemCount()
		{
		}

		/// <summary>
		/// Crafted items are kept by reference, so later changes to them show here. Other items get
		/// a new Item carrying the identifier, the same EquipComponent instance, a new
		/// NumberOfFightsComponent when they have endurance, and a level component when they change
		/// level.
		/// </summary>
		public ItemCount( Item item, int count = 1 )
		{
			if ( item.GetComponent<CraftedItemComponent>() != null )
			{
				this.item = item;
			}
			else
			{
				// cloning item for inventory. Setting only important parts of item
				this.item = new Item( item.name, item.category ) { identifier = item.identifier };
				if ( item.GetComponent<EquipComponent>() != null )
					this.item.AddComponent( item.GetComponent<EquipComponent>() );
				if ( item.GetComponent<EnduranceComponent>() != null )
					this.item.AddComponent( new NumberOfFightsComponent() );
				// Level-changing items keep their level, or start at level 1 if they have none yet.
				if ( item.GetComponent<LevelChangerComponent>() != null )
					this.item.AddComponent( item.GetComponent<ItemLevelComponent>() ?? new ItemLevelComponent { level = 1 } );
			}
			Count = count;
		}

		/// <summary>
		/// Matches on category, identifier and name with ordinal string comparison; Count and
		/// components are ignored, and null on either side gives false.
		/// </summary>
		public bool Is( Item compareItem )
		{
			if ( item == null || compareItem == null )
				return false;
			return item.category.Equals( compareItem.category ) &&
				string.Equals( item.identifier, compareItem.identifier ) &&
				string.Equals( item.name, compareItem.name );
		}
	}
}
