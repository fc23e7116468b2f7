/*
 * Links a sprite identifier to the kind of use it serves.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items
{
	public class SpriteUsage
	{
		public SpriteUsageType spriteUsageType;
		public string spriteId;
		[Preserve]
		public SpriteUsage()
		{
		}
	}
}
