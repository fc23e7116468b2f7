/*
 * One reward drop entry: item, level, amount range, chance and drop-count cap.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items
{
	public class RewardElement
	{
		public string itemId;
		public int level;
		public int minAmount;
		public int maxAmount;
		public double chance;
		public int maxDropCount;

		[Preserve][JsonConstructor]
		public RewardElement()
		{
		}
	}
}
