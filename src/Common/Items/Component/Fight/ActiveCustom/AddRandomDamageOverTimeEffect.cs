using GarriNix.Attributes;
using GarriNix.Common.Items.Component.Fight.Base;

namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    /// <summary>
    /// Adds the effects of a random FightSkillContainer of the given type and infliction type.
    /// </summary>
    [RegisteredComponent]
    public class AddRandomDamageOverTimeEffect : CustomActiveFightComponent
    {
        public FightSkillComponentType type;
        public FightSkillInflictionType inflictionType;
        public double durationInSeconds;

        [Preserve]
        public AddRandomDamageOverTimeEffect()
        {
        }
    }
}
