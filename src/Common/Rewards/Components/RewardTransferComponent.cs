/*
 * Describes what a reward hands over: experience, PvP experience, a currency list and a list of
 * item counts. AddCurrency adds to an existing entry of the same currency type instead of
 * appending a second one, and MergeRewardTransfers relies on it to sum currencies from several
 * transfers into one new transfer. Compose collapses item entries with the same identifier, and
 * GetItemsIds expands each count into one identifier per unit.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Money;

namespace GarriNix.Common.Rewards.Components
{
	[RegisteredComponent]
	public class RewardTransferComponent : Commands.Command
	{
		public uint experience;
		public int pvpExperience;
		public List<CurrencyContainer> money;
		public List<ItemCount> receivedItems;

		[Preserve]
		[JsonConstructor]
		public RewardTransferComponent()
		{
			this.money = new List<CurrencyContainer>();
			this.receivedItems = new List<ItemCount>();
		}

		/// <summary>
		/// Leaves money null, unlike the parameterless constructor; AddCurrency and GetCurrency
		/// handle that null, and MergeRewardTransfers skips it.
		/// </summary>
		public RewardTransferComponent(Item item)
		{
			this.receivedItems = new List<ItemCount>();
			this.receivedItems.Add(new ItemCount(item, 1));
		}

		public void AddCurrency(CurrencyType currType, int count)
		{
			if(money == null)
				money = new List<CurrencyContainer>();

			// Example: adding Gold 5 and then Gold 3 gives a single Gold entry with count 8.
			if (!money.Any(currency => currency.currencyType == currType))
				money.Add(new CurrencyContainer
				{
					currencyType = currType,
					count = count
				});
			else
				money.Find(currency => currency.currencyType == currType).count += count;
		}

		/// <summary>
		/// Returns 0 when money is null or has no entry of that type, otherwise the count of the
		/// first matching entry.
		/// </summary>
		public int GetCurrency(CurrencyType currType)
		{
			if (money != null)
				if (money.Find(currency => currency.currencyType == currType) != null)
					return money.Find(currency => currency.currencyType == currType).count;
				else return 0;
			return 0;
		}

		/// <summary>
		/// Currency amounts are added to any existing ones, but experience and PvP experience
		/// overwrite the current values; zero or negative amounts are skipped.
		/// </summary>
		public void AddAllCoinsAndExp(RewardData reward)
		{
			if (reward.coins > 0)
				AddCurrency(CurrencyType.Gold, reward.coins);
			if (reward.underCoins > 0)
				AddCurrency(CurrencyType.UnderCoin, reward.underCoins);
			if (reward.pvpCoins > 0)
				AddCurrency(CurrencyType.PVPCoin, reward.pvpCoins);
			if (reward.experience > 0)
				experience = (uint) reward.experience;
			if (reward.pvpExperience > 0)
				pvpExperience = reward.pvpExperience;
		}

		/// <summary>
		/// Example: entries A×2, B×1, A×3 become A×5, B×1. The kept entries are the same objects as
		/// in the old list, so the first entry of each identifier has its Count changed in place.
		/// </summary>
		public void Compose()
		{
			if (receivedItems == null || receivedItems.Count == 0)
				return;

			var newReceivedItems = new List<ItemCount>();
			foreach (var item in receivedItems)
			{
				var existItemCount =
					newReceivedItems.FirstOrDefault(a => a.item.identifier.Equals(item.item.identifier));
				if (existItemCount != null)
					existItemCount.Count += item.Count;
				else
					newReceivedItems.Add(item);
			}

			// Clearing first empties the old list object itself, so any other holder of that list
			// reference sees it empty.
			receivedItems.Clear();
			receivedItems = newReceivedItems;
		}

		/// <summary>
		/// Entries with a null item are ignored, but receivedItems itself must not be null.
		/// </summary>
		public bool IsItemCategoryInRewardTransfer(ItemCategory category)
		{
			return receivedItems.Any(a => a.item != null && a.item.category == category);
		}

		/// <summary>
		/// Experience is summed and item entries are appended without Compose, so the result can
		/// hold several entries for one item, and those ItemCount objects are shared with the
		/// inputs; a later Compose on the result changes their counts. An empty array yields an
		/// empty transfer.
		/// </summary>
		public static RewardTransferComponent MergeRewardTransfers(RewardTransferComponent[] transfers)
		{
			var transferToReturn = new RewardTransferComponent();
		
			foreach (var transfer in transfers)
			{
				transferToReturn.experience += transfer.experience;
				transferToReturn.pvpExperience += transfer.pvpExperience;
				transferToReturn.receivedItems.AddRange(transfer.receivedItems);
				if (transfer.money == null)
					continue;
				foreach (var moneyContainer in transfer.money)
				{
					transferToReturn.AddCurrency(moneyContainer.currencyType,moneyContainer.count);
				}
			}
		
			return transferToReturn;
		}

		/// <summary>
		/// Returns null, not an empty list, when there are no items; example: A×2, B×1 gives A, A,
		/// B.
		/// </summary>
		public List<string> GetItemsIds()
		{
			if (receivedItems == null || receivedItems.Count == 0)
				return null;

			var items = new List<string>();

			foreach (var receivedItem in receivedItems)
			{
				for (var i = 0; i < receivedItem.Count; i++)
				{
					items.Add(receivedItem.item.identifier);
				}
			}

			return items;
		}
	}
}
