/*
 * Parameters for generating a random mob, with a loose match test.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs.Generation.Parameters
{
    [RegisteredComponent]
    public class MobGenerationParameters : UnitGenerationParameters
    {
        public MobCategory category;
        public MobTier tier;
        public MobLookType look;
        public string name;
        public int difficulty;

        [Preserve]
        public MobGenerationParameters() { }

        /// <summary>
        /// Only tier and look are compared, and None on either side acts as a wildcard, while
        /// AnyOfTiers is compared like any other tier. Category, name and difficulty are ignored,
        /// and any other subtype never matches.
        /// </summary>
        public override bool IsIdentical(UnitGenerationParameters parameters)
        {
            if (parameters is MobGenerationParameters a)
            {
                if (a.tier != tier && a.tier != MobTier.None && tier != MobTier.None)
                {
                    return false;
                }

                if (a.look != look && a.look != MobLookType.None && look != MobLookType.None)
                {
                    return false;
                }

                return true;
            }

            return false;
        }
    }
}
