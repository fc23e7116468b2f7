using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    /// <summary>
    /// Reflects a share of the damage taken back to the attacker.
    /// </summary>
    [RegisteredComponent]
    public class ReflectionComponent : CustomActiveFightComponent
    {
        public double amount;

        [Preserve]
        public ReflectionComponent()
        {
        }
    }
}
