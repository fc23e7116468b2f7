/*
 * A LookComponent with a mob look type and a mob tier, both set to None by the constructor.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class MobLookComponent : LookComponent
    {
		public MobLookType mobType;
		public MobTier mobSubType;

		[Preserve]
        public MobLookComponent()
        {
			mobType = MobLookType.None;
			mobSubType = MobTier.None;
        }
	}
}
