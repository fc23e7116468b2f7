using GarriNix.Attributes;
using GarriNix.FightSystem.Actions;

namespace GarriNix.Common.Items.Component.Fight.Active
{
    /// <summary>
    /// An action such as an attack, heal or mana restore. useChance starts at 1, so an action
    /// whose data leaves it out always fires.
    /// </summary>
    [RegisteredComponent]
    public class ActiveFightComponent : FightDataComponent
    {
        public ComponentFightActionType actionType;
        public FightStatChange fightStatChange;
        public double useChance = 1.0;

        [Preserve]
        public ActiveFightComponent()
        {
        }
    }
}
