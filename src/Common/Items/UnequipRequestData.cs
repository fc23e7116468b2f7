/*
 * Names, by identifier, the item an unequip request refers to.
 */
namespace GarriNix.Common.Items
{
	public class UnequipRequestData
	{
		public string itemId;

		public UnequipRequestData()
		{
		}
	}
}
