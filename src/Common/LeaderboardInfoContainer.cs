/*
 * Carries leaderboard data: a LeaderBoardInfo, a list of CommandsList entries in listOfPlayers,
 * plus the player's BattleStatistics and rating. The empty constructor leaves every reference null
 * and playerRating zero.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Commands;
using GarriNix.Common.LeaderBoard;
using GarriNix.Common.Statistics;

namespace GarriNix.Common
{
    public class LeaderboardInfoContainer
    {
        public LeaderBoardInfo leaderBoardInfo;

        public List<CommandsList> listOfPlayers;

        public BattleStatistics playerBattleStatistics;

        public double playerRating;

        [Preserve]
        public LeaderboardInfoContainer()
        {
        }
    }
}
