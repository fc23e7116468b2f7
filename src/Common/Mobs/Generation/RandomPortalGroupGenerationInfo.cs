/*
 * Pairs a portal mob type and a minimum level with one RandomUnitGroupGenerationInfo.
 */
using GarriNix.Attributes;
using GarriNix.Common.Inventory;

namespace GarriNix.Common.Mobs.Generation
{
    public class RandomPortalGroupGenerationInfo
    {
        public MobTypeInPortal typeInPortal;
        public int minLevel;
        public RandomUnitGroupGenerationInfo unitGroupGenerationInfo;

        /// <summary>
        /// The constructor leaves unitGroupGenerationInfo null until it is assigned.
        /// </summary>
        [Preserve]
        public RandomPortalGroupGenerationInfo()
        { }
    }
}
