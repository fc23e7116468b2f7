using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    /// <summary>
    /// Evades a hit whatever the stats.
    /// </summary>
    [RegisteredComponent]
    public class UnconditionalEvasionComponent : CustomActiveFightComponent
    {
        [Preserve]
        public UnconditionalEvasionComponent()
        {
        }
    }
}
