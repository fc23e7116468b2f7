/*
 * Result of a hero replacement: validation type, previous hero name, experience points to return.
 */
namespace GarriNix.Common.Items
{
	public class ReplaceHeroResult
	{
		public HeroShopSubValidationType replacemenShopSubValidationType;
		public string lastHeroName;
		public int expPointForReturn;

		public ReplaceHeroResult()
		{
		}
	}
}
