using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    /// <summary>
    /// Base of the active components with their own fight action; useChance is the chance the
    /// action fires.
    /// </summary>
    [RegisteredComponent]
    public abstract class CustomActiveFightComponent : FightDataComponent
    {
        public double useChance;

        [Preserve]
        protected CustomActiveFightComponent()
        {
        }
    }
}
