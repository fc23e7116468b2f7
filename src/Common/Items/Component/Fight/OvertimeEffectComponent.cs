using GarriNix.Attributes;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.Common.Items.Component.Fight
{
    /// <summary>
    /// Base of the components that add an over-time effect.
    /// </summary>
    [RegisteredComponent]
    public abstract class OvertimeEffectComponent : FightDataComponent
    {
        public string identificator;
        public OverTimeEffectType type;
        public bool endless;
        public double useChance;
        public double durationInSeconds;

        [Preserve]
        protected OvertimeEffectComponent()
        {
        }
    }
}
