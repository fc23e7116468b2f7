using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    /// <summary>
    /// Heals the defender by a share of the damage taken.
    /// </summary>
    [RegisteredComponent]
    public class AbsorptionComponent : CustomActiveFightComponent
    {
        public double absorptionAmount;

        [Preserve]
        public AbsorptionComponent()
        {
        }
    }
}
