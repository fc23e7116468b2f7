using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Craft;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items
{
	/// <summary>
	/// The held items, one entry per identifier: its count lives in the entry's CountableComponent
	/// and its place in EquipInfoComponent. Belt slots are numbered from 0 below beltSlots.
	/// </summary>
	public class Inventory
	{
		public const int DefaultBeltSlots = 4;

		public List<Item> items;
		public Dictionary<BeltType, int> beltSlots;

		[Preserve]
		[JsonConstructor]
		public Inventory()
		{
			items = new List<Item>();
			beltSlots = new Dictionary<BeltType, int>
			{
				{ BeltType.PotionBelt, DefaultBeltSlots },
				{ BeltType.SkillBelt, DefaultBeltSlots },
				{ BeltType.StanceBelt, DefaultBeltSlots },
				{ BeltType.MercenaryBelt, DefaultBeltSlots }
			};
		}

		/// <summary>
		/// A new entry keeps what ItemCount keeps, and the fight counter and level of an item that
		/// ItemCount already reduced; a crafted item's parts take the place of the same kinds of
		/// parts in the entry it was made from, whose count stays.
		/// </summary>
		public void AddToInventory( Item item, int count )
		{
			var held = TryGetItem( item.identifier );
			if ( held != null && item.GetComponent<CraftedItemComponent>() != null )
			{
				var craftedParts = item.components.Where( a => !( a is CountableComponent ) ).ToList();
				held.components.RemoveAll( a => craftedParts.Any( b => b.GetType() == a.GetType() ) );
				held.components.AddRange( craftedParts );
				return;
			}
			if ( held == null )
			{
				held = new ItemCount( item, count ).item;
				held.RemoveAllComponentsOfType<CountableComponent>();
				held.AddComponent( new CountableComponent { count = 0 } );
				foreach ( var part in item.components.Where( a => a is NumberOfFightsComponent || a is ItemLevelComponent ).ToList() )
					if ( held.components.All( a => a.GetType() != part.GetType() ) )
						held.AddComponent( part );
				items.Add( held );
			}

			held.GetComponent<CountableComponent>().count += count;
		}

		public void AddToInventory( List<ItemCount> itemCounts )
		{
			foreach ( var itemCount in itemCounts )
				AddToInventory( itemCount.item, itemCount.Count );
		}

		public void AddMultipleItems( List<Item> itemsToAdd )
		{
			foreach ( var item in itemsToAdd )
				AddToInventory( item, item.GetComponent<CountableComponent>()?.count ?? 1 );
		}

		public void RemoveFromInventory( Item item, int count )
		{
			var held = TryGetItem( item.identifier );
			if ( held == null )
				return;

			var countable = held.GetComponent<CountableComponent>();
			countable.count -= count;
			if ( countable.count <= 0 )
				items.Remove( held );
		}

		public void RemoveFromInventory( List<ItemCount> itemCounts )
		{
			foreach ( var itemCount in itemCounts )
				RemoveFromInventory( itemCount.item, itemCount.Count );
		}

		public int GetCountOfItem( string id )
		{
			return TryGetItem( id )?.GetComponent<CountableComponent>().count ?? 0;
		}

		public bool IsInventoryContains( string id )
		{
			return TryGetItem( id ) != null;
		}

		public Item TryGetItem( string id )
		{
			return items.FirstOrDefault( a => a.identifier == id );
		}

		public bool IsEquip( string id )
		{
			return TryGetItem( id )?.GetComponent<EquipInfoComponent>() != null;
		}

		public void Equip( Item item, EquipData equipData )
		{
			var held = TryGetItem( item.identifier );
			held.RemoveAllComponentsOfType<EquipInfoComponent>();
			held.AddComponent( new EquipInfoComponent { placeId = equipData.placeToEquip, time = DateTime.UtcNow } );
		}

		public void UnEquip( Item item )
		{
			TryGetItem( item.identifier )?.RemoveAllComponentsOfType<EquipInfoComponent>();
		}

		/// <summary>
		/// Items equipped on the hero (placed at its identifier) are unequipped and stay held.
		/// </summary>
		public void OnDeleteHero( string heroId )
		{
			foreach ( var item in items.Where( a => a.GetComponent<EquipInfoComponent>()?.placeId == heroId ).ToList() )
				UnEquip( item );
		}

		/// <summary>
		/// The lowest slot of the belt that no equipped item of that belt holds, or -1.
		/// </summary>
		public int GetFreeSlot( BeltType beltType )
		{
			var takenSlots = items
				.Where( a => a.GetComponent<EquipInfoComponent>() != null && a.GetComponent<EquipComponent>()?.equipType.ToBeltType() == beltType )
				.Select( a => a.GetComponent<EquipInfoComponent>().placeId )
				.ToList();
			beltSlots.TryGetValue( beltType, out var slots );
			for ( var slot = 0; slot < slots; slot++ )
				if ( !takenSlots.Contains( slot.ToString() ) )
					return slot;
			return -1;
		}

		/// <summary>
		/// Belt items are equipped into a free slot when they are rewarded.
		/// </summary>
		public static bool IsAutoEquipAfterReward( EquipType equipType )
		{
			return equipType.ToBeltType() != BeltType.None;
		}
	}
}
