/*
 * Base for a player's progress in one tournament: subclasses compute a rating, take in player
 * actions and say how many bonuses a rating change earns.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Component.Tournament;
using GarriNix.Commands.PlayerActions;

namespace GarriNix.Common.Tournaments.PlayerData
{
    [RegisteredComponent]
    public abstract class GoalProgress
    {
        public string tournamentId;

        [Preserve]
        public GoalProgress()
        {
        }

        public abstract int GetRating();

        public abstract void AddProgress(TournamentGoal tournamentGoal, PlayerActionComponent playerActionComponent);

        public abstract int GetAmountOfBonuses(int oldRating, int newRating);
    }
}
