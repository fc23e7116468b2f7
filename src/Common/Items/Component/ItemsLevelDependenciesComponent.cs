/*
 * Checks an inventory against a list of minimum-level dependencies on other items and passes only
 * when every dependency is met.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Craft;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class ItemsLevelDependenciesComponent : ItemComponent
	{
		public List<ItemLevelDependency> dependencies;

		[Preserve]
		public ItemsLevelDependenciesComponent()
		{
		}

		public bool IsFitting(Inventory inventory)
		{
			foreach (var dependency in dependencies) {
				// A minLevel of zero or less means there is no requirement, so the item need not
				// even be present.
				if (dependency.minLevel <= 0) {
					continue;
				}

				var itemFromInventory = inventory.TryGetItem(dependency.itemId);

				// The check fails if the item is missing or has no ItemLevelComponent.
				if (itemFromInventory == null) {
					return false;
				}

				if (itemFromInventory.GetComponent<ItemLevelComponent>() == null) {
					return false;
				}

				if (itemFromInventory.GetComponent<ItemLevelComponent>().level < dependency.minLevel) {
					return false;
				}
			}

			return true;
		}
	}
}
