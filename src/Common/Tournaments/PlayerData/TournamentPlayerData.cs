/*
 * A player's tournament record, identified by device id and name, holding earned rewards and
 * GoalProgress entries that are looked up by tournamentId.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;

namespace GarriNix.Common.Tournaments.PlayerData
{
    public class TournamentPlayerData
    {
        public string playerName;
        public string deviceId;
        public List<TournamentRewardData> rewards;
        public List<GoalProgress> progresses;

        [Preserve]
        public TournamentPlayerData()
        {
            rewards = new List<TournamentRewardData>();
            progresses = new List<GoalProgress>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so both lists exist.
        /// </summary>
        public TournamentPlayerData(string deviceId, string name) : this()
        {
            playerName = name;
            this.deviceId = deviceId;
        }

        public void AddProgress(GoalProgress progress)
        {
            // Recreates the list when it is null, before adding.
            if (progresses == null)
                progresses = new List<GoalProgress>();
            progresses.Add(progress);
        }

        public void AddReward(TournamentRewardData tournamentRewardData)
        {
            if (rewards == null)
                rewards = new List<TournamentRewardData>();
            rewards.Add(tournamentRewardData);
        }

        public int GetRating(string tournamentId)
        {
            // The first entry with an ordinally equal tournamentId wins; with no match, the rating
            // is 0.
            var foundProgress =
                progresses.FirstOrDefault(a => string.Equals(a.tournamentId, tournamentId));
            return foundProgress != null ? foundProgress.GetRating() : 0;
        }
    }
}
