/*
 * Abstract base for components that rewrite an item for a given level.
 */
namespace GarriNix.Common.Items.Component
{
	public abstract class LevelChangerComponent : ItemComponent
	{
		public abstract void ChangeItemOnLevel(int level, Item defaultItem);
	}
}
