using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    /// <summary>
    /// Adds a damage modificator (evasion, block, ...) to the owner or the target.
    /// </summary>
    [RegisteredComponent]
    public class AddModificatorComponent : CustomActiveFightComponent
    {
        public FightTurnModificator modificator;
        public CastDirection castDirection;

        [Preserve]
        public AddModificatorComponent()
        {
        }
    }
}
