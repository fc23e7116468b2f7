using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;

namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    /// <summary>
    /// Turns the attacker's damage into one of the given damage types.
    /// </summary>
    [RegisteredComponent]
    public class TransformDamageType : CustomActiveFightComponent
    {
        public List<DamageType> targetDamageTypes;

        [Preserve]
        public TransformDamageType()
        {
        }
    }
}
