/*
 * Extends MobLookComponent with a mob name, a unique-mob flag and two separate id strings.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Component;

namespace GarriNix.Common.Mobs
{
    public class MobExternalCharasteristics : MobLookComponent
    {
        public string mobName;

        public bool uniqueMob;
        public string uniqueMobId;
        public string uniqueId;

        [Preserve]
        public MobExternalCharasteristics()
        { }
    }
}
