/*
 * Stores one running total for a single money value type. PouchElement keeps one of these per type
 * and adds amounts into value.
 */
using GarriNix.Attributes;
using GarriNix.General;

namespace GarriNix.Common.Money
{
	public class MoneyValueElement
	{

		[Preserve]
		public MoneyValueElement()
		{

		}

		public MoneyValueElement(MoneyValueType moneyValueType)
		{
			this.moneyValueType = moneyValueType;
			value = 0;
		}

		public int value;

		public MoneyValueType moneyValueType;

	}
}
