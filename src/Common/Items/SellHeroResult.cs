/*
 * Result of selling a hero: experience points to return.
 */
namespace GarriNix.Common.Items
{
	public class SellHeroResult
	{
		public int expPointForReturn;

		public SellHeroResult()
		{
		}
	}
}
