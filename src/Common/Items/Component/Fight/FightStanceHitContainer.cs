using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component.Fight
{
    /// <summary>
    /// The fight components of one stance hit, looked up by identificator.
    /// </summary>
    public class FightStanceHitContainer
    {
        public string identificator;
        public int hitNumber;
        public HitType type;
        public bool useOnEveryHit;
        public List<FightDataComponent> fightComponents;

        [Preserve]
        public FightStanceHitContainer()
        {
        }
    }
}
