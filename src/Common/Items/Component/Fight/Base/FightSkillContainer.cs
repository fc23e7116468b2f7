using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.Base
{
    /// <summary>
    /// The fight components of one skill effect, looked up by identificator.
    /// </summary>
    public class FightSkillContainer
    {
        public FightSkillComponentType type;
        public List<FightDataComponent> fightComponents;
        public EffectContainerInfo info;

        [Preserve]
        public FightSkillContainer()
        {
        }
    }
}
