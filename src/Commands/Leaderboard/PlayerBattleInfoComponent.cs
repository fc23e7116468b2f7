/*
 * Registered command that wraps a single PlayerBattleInformation object, so a player's battle data
 * can be passed around as a Command.
 */
using GarriNix.Attributes;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.Commands.Leaderboard
{
    [RegisteredComponent]
    public class PlayerBattleInfoComponent: Command
    {
        /// <summary>
        /// Данные нужные для построения атаки
        /// </summary>
        public PlayerBattleInformation playerBattleInformation;

        [Preserve]
        public PlayerBattleInfoComponent()
        {
        }
    }
}
