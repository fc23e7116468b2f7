/*
 * PvP tournament progress kept as battle statistics; the rating is their win coefficient truncated
 * to an int.
 */
using System;
using GarriNix.Attributes;
using GarriNix.Common.Items.Component.Tournament;
using GarriNix.Common.Statistics;
using GarriNix.FightSystem;
using GarriNix.Commands.PlayerActions;


namespace GarriNix.Common.Tournaments.PlayerData
{
    [RegisteredComponent]
    public class PvpGoalProgress : GoalProgress
    {
        public BattleSubStatistics battleStats;

        [Preserve]
        public PvpGoalProgress()
        {
            battleStats = new BattleSubStatistics();
        }

        public override int GetRating()
        {
            return (int) (battleStats.CoefficientOfWining());
        }

        public override void AddProgress(TournamentGoal tournamentGoal, PlayerActionComponent playerActionComponent)
        {
            // An exact type check, so only PvpFightEndPlayerActionComponent itself passes, not
            // types derived from it.
            if (playerActionComponent.GetType() != typeof(PvpFightEndPlayerActionComponent))
                return;
            battleStats.UpdateBattleStatistics(
                ((PvpFightEndPlayerActionComponent) playerActionComponent).fightResult);
        }

        public override int GetAmountOfBonuses(int oldRating, int newRating)
        {
            // No change gives 0 and a start from zero gives 1; otherwise it is the integer ratio,
            // at least 1, so 4 to 10 gives 2 and 10 to 4 gives 1.
            if (oldRating == newRating)
                return 0;
            if (oldRating == 0)
                return 1;
            return Math.Max(1, newRating / oldRating);
        }
    }
}
