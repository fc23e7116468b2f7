/*
 * Keeps the money totals for one currency, with one MoneyValueElement per MoneyValueType other
 * than None, each a running sum. Available is Earned plus Purchased minus Spent. For example, 100
 * earned, 20 purchased and 30 spent give 90.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.General;

namespace GarriNix.Common.Money
{
	public class PouchElement : ListContainer<MoneyValueElement>
	{

		public int Available
		{
			get { return GetMoneyValue(MoneyValueType.Earned) + GetMoneyValue(MoneyValueType.Purchased) - GetMoneyValue(MoneyValueType.Spent); }
		}

		[Preserve]
		[JsonConstructor]
		public PouchElement()
		{

		}

		public PouchElement(CurrencyType currencyType)
		{
			this.currencyType = currencyType;

			itemList = new List<MoneyValueElement>();

			foreach (MoneyValueType type in (MoneyValueType[]) Enum.GetValues(typeof(MoneyValueType)))
			{
				if (type == MoneyValueType.None)
				{
					continue;
				}
				itemList.Add(new MoneyValueElement(type));
			}
		}

		/// <summary>
		/// Amounts are always added, so booking a spend raises the Spent total rather than lowering
		/// another total.
		/// </summary>
		public void AddValue(MoneyValueType moneyValueType, int value)
		{
			GetMoneyValueElement(moneyValueType).value += value;
		}

		int GetMoneyValue(MoneyValueType type)
		{
			return GetItem(a => a.moneyValueType == type).value;
		}

		MoneyValueElement GetMoneyValueElement(MoneyValueType type)
		{
			return GetItem(a => a.moneyValueType == type);
		}

		public CurrencyType currencyType;

	}

}
