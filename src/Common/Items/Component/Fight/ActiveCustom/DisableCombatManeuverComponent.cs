using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    /// <summary>
    /// Disables the target's block or evasion.
    /// </summary>
    [RegisteredComponent]
    public class DisableCombatManeuverComponent : CustomActiveFightComponent
    {
        public CombatManeuverType maneuverType;

        [Preserve]
        public DisableCombatManeuverComponent()
        {
        }
    }
}
