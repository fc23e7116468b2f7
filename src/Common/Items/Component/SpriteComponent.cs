/*
 * Holds a single sprite key string with no logic.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class SpriteComponent : ItemComponent
	{
		public string spriteId;

		[Preserve]
		public SpriteComponent()
		{
		}
	}
}
