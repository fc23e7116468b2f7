/*
 * Applies item changes from fight results to the equipped items. For each result with an item
 * change, the item with that identifier has its count shifted by the difference, and its cooldown
 * use date is replaced when one is given.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.FightSystem.Network.AfterFight;

namespace GarriNix.FightSystem.Items
{
	public class FightInventory
	{
		public List<Item> equippedItems;

		public FightInventory(List<Item> equippedItems)
		{
			this.equippedItems = equippedItems;
		}

		public void ApplyResults(IEnumerable<ResultContainer> results)
		{
			List<ResultContainer> changes = results.Where(a => a.itemChange != null).ToList();

			foreach (ResultContainer result in changes)
			{
				// First throws if no equipped item has the change's identifier. Null entries and
				// items with empty identifiers are skipped first.
				Item item = equippedItems.Where(a => !string.IsNullOrEmpty(a?.identifier)).First(a => a.identifier.Equals(result.itemChange.itemIdentificator));
				CountableComponent countableComponent = item.GetComponent<CountableComponent>();
				if (countableComponent != null) countableComponent.count += result.itemChange.difference;

				CooldownComponent cooldownComponent = item.GetComponent<CooldownComponent>();
				if (cooldownComponent != null && result.itemChange.useDate != default(System.DateTime)) cooldownComponent.useDate = result.itemChange.useDate;
			}
		}
	}
}
