/*
 * Pairs a currency type with a count. Pouch sums these counts per type to check a payment or to
 * book a transaction.
 */
using GarriNix.Attributes;
using GarriNix.General;


namespace GarriNix.Common.Money
{
	public class CurrencyContainer
	{

		public CurrencyType currencyType;
		public int count;

		[Preserve]
		[JsonConstructor]
		public CurrencyContainer()
		{
		}

		public CurrencyContainer(CurrencyType currencyType, int count)
		{
			this.currencyType = currencyType;
			this.count = count;
		}

	}
}
