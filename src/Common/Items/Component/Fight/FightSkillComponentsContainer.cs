using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight
{
    /// <summary>
    /// Identificators of the FightSkillContainers a skill item applies.
    /// </summary>
    [RegisteredComponent]
    public class FightSkillComponentsContainer : ItemComponent
    {
        public List<string> fightEffectIds;

        [Preserve]
        public FightSkillComponentsContainer()
        {
        }
    }
}
