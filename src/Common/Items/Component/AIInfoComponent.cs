/*
 * Holds per-item values for use chance and use priority plus a list of mob tiers, as plain public
 * data with no logic.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Mobs;

namespace GarriNix.Common.Items.Component
{
    [RegisteredComponent]
    public class AIInfoComponent : ItemComponent
    {
        public double useChance;
        public double usePriority;
		public List<MobTier> availableForTiers;

        [Preserve]
        public AIInfoComponent()
        {
        }
    }
}
