using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions;

namespace GarriNix.Common.Items.Component.Fight.Passive
{
    /// <summary>
    /// An over-time effect whose stat changes hold while it lasts.
    /// </summary>
    [RegisteredComponent]
    public class PassiveOvertimeEffectComponent : OvertimeEffectComponent
    {
        public List<FightStatChange> fightStatChanges;

        [Preserve]
        public PassiveOvertimeEffectComponent()
        {
        }
    }
}
