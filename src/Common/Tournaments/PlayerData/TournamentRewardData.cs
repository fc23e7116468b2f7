/*
 * Reward for a tournament placement: tournament id, reward id and place.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Tournaments.PlayerData
{
    [RegisteredComponent]
    public class TournamentRewardData
    {
        public string tournamentId;
        public string rewardId;
        public int place;

        [Preserve]
        public TournamentRewardData()
        {
        }
    }
}
