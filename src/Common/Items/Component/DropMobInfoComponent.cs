/*
 * Holds an array of mob characteristics and a fight area type, as plain data with no logic.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs;
using GarriNix.FightSystem;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class DropMobInfoComponent : ItemComponent
	{
		public MobExternalCharasteristics[] whereFromDrop;
		public FightAreaType dropArea;

		[Preserve]
		public DropMobInfoComponent()
		{
		}
	}
}
