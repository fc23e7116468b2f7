using GarriNix.Attributes;
using GarriNix.FightSystem;

namespace GarriNix.Commands.PlayerActions
{
    /// <summary>
    /// A PvP fight ended with this result.
    /// </summary>
    [RegisteredComponent]
    public class PvpFightEndPlayerActionComponent : PlayerActionComponent
    {
        public ResultOfFight fightResult;

        [Preserve]
        public PvpFightEndPlayerActionComponent()
        {
        }
    }
}
