/*
 * Holds a list of SpriteUsage entries, which the constructor starts as an empty list.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class SpritesComponent : ItemComponent
	{
		public List<SpriteUsage> sprites;

		[Preserve]
		public SpritesComponent()
		{
			sprites = new List<SpriteUsage>();
		}
	}
}
