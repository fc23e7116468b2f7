using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component.Fight
{
    /// <summary>
    /// The fight components of one hit of a HitBasedComponent.
    /// </summary>
    public class FightHitComponent
    {
        public int hitNumber;
        public HitType hitType;
        public List<FightDataComponent> fightComponents;

        [Preserve]
        public FightHitComponent()
        {
        }
    }
}
