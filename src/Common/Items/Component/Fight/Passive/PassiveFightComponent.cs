using GarriNix.Attributes;
using GarriNix.FightSystem.Actions;

namespace GarriNix.Common.Items.Component.Fight.Passive
{
    /// <summary>
    /// A stat change the item gives while equipped.
    /// </summary>
    [RegisteredComponent]
    public class PassiveFightComponent : FightDataComponent
    {
        public FightStatChange fightStatChange;

        [Preserve]
        public PassiveFightComponent()
        {
        }
    }
}
