/*
 * Parameters that name one specific unique mob. IsIdentical needs the same subtype, an
 * ordinal-equal uniqueMobId and the same category, so unlike the other subtypes it has no wildcard
 * values.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs.Generation.Parameters
{
    [RegisteredComponent]
    public class UniqueMobGenerationParameters : UnitGenerationParameters
    {
        public string uniqueMobId;
        public MobCategory category;

        [Preserve]
        public UniqueMobGenerationParameters() { }

        public override bool IsIdentical(UnitGenerationParameters parameters)
        {
            if (parameters is UniqueMobGenerationParameters a)
            {
                return a.uniqueMobId == uniqueMobId &&
                  a.category == category;
            }

            return false;
        }
    }
}
