/*
 * Tracks a user's balances per currency. Pouch holds one PouchElement per currency type. Each
 * transaction finds the element for the container's type and adds the count to that element's
 * Earned, Purchased or Spent total. A spend is first checked against the element's Available
 * amount. A list of containers is applied in order and stops at the first failure, so the entries
 * before it stay applied.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.General;
using GarriNix.Common.Items.Enums;
using System.Linq;

namespace GarriNix.Common.Money
{
	public class Pouch : ListContainer<PouchElement>
	{

		[Preserve]
		[JsonConstructor]
		public Pouch()
		{
			itemList = new List<PouchElement>();
		}

		public Pouch(List<CurrencyContainer> initialCurrencyList)
		{
			itemList = new List<PouchElement>();

			// One element is built for every CurrencyType except None, so a transaction or lookup
			// for None finds no element and fails.
			foreach (CurrencyType type in (CurrencyType[])Enum.GetValues(typeof(CurrencyType)))
			{
				if (type== CurrencyType.None)
				{
					continue;
				}
				itemList.Add(new PouchElement(type));
			

			}
			// Initial currencies are booked as Earned, so they count toward Available.
			ProcessTransaction(initialCurrencyList, MoneyValueType.Earned);
		}




		/// <summary>
		/// check if user has enough coins / crystals
		/// </summary>
		public bool CheckAmount(List<CurrencyContainer> currencyList)
		{
			var check = true;
			foreach (var pouchElement in itemList)
			{
				// All containers of this element's type are summed, so duplicates add up. For
				// example, two entries of 5 coins need an Available of at least 10.
				int amount = currencyList.Where(a => a.currencyType == pouchElement.currencyType).Sum(a => a.count);
				check &= pouchElement.Available >= amount;
			}

			return check;
		}

		public bool ProcessTransaction(List<CurrencyContainer> currencyContainers, MoneyValueType moneyValueChangeType)
		{
			
			// Not all-or-nothing: if the third container fails, the first two stay applied and
			// false is returned.
			foreach (var curCont in currencyContainers)
			{

				var check = ProcessTransaction(curCont, moneyValueChangeType);
				if (!check)
				{
					return false;
				}
			}

			return true;
		}

		public bool ProcessTransaction(CurrencyContainer currencyContainer, MoneyValueType moneyValueChangeType)
		{

			if (currencyContainer == null)
			{
				return false;
			}
			// if trying to spend currency : check if user has enough currency
			if (moneyValueChangeType == MoneyValueType.Spent)
			{
				if (!CheckAmount(new List<CurrencyContainer>{currencyContainer}))
				{
					return false;
				}
			}

			var element = GetPouchElement(currencyContainer.currencyType);
			if (element == null)
			{
				return false;
			}

			// add currency
			element.AddValue(moneyValueChangeType, currencyContainer.count);

			return true;
		}

		public int GetAvailable(CurrencyType currencyType)
		{
			var element = GetPouchElement(currencyType);
			// Returns 0 when no element exists for the type, as for None.
			return element?.Available ?? 0;
		}

		PouchElement GetPouchElement(CurrencyType currencyType)
		{
			return GetItem(a => a.currencyType == currencyType);
		}

	}

}
