using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight
{
    /// <summary>
    /// An effect that acts on given incoming or outcoming hits.
    /// </summary>
    [RegisteredComponent]
    public class HitBasedComponent : FightDataComponent
    {
        public string identificator;
        public int incomingHitAmount;
        public int outcomingHitAmount;
        public List<FightHitComponent> fightHitComponents;

        [Preserve]
        public HitBasedComponent()
        {
        }
    }
}
