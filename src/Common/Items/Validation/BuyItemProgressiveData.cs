/*
 * Validation data for a progressive purchase; the explicit cast copies quantity and times from a
 * ShopTransactionProgressive.
 */
using GarriNix.Common.Inventory;

namespace GarriNix.Common.Items.Validation
{
	public class BuyItemProgressiveData : ValidationData
	{
		public int quantity;
		public int times;

		public static explicit operator BuyItemProgressiveData( ShopTransactionProgressive v )
		{
			return new BuyItemProgressiveData { quantity = v.quantity, times = v.times };
		}
	}
}
