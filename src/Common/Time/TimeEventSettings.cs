/*
 * Integer timing settings for chest refresh, the daily reward, leaderboard and faction-balance
 * recounts, and a min/max gap between mine captures; all start at 0.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Time
{
    public class TimeEventSettings
    {
        public int howMuchTimeRefreshChests;
        public int howMuchInDayReward;
        public int minutesBetweenLeaderBoardReCount;
        public int minutesToWaitAndReCountFactionBalance;

        public int minMinutesBetweenCaptureMines;
        public int maxMinutesBetweenCaptureMines;

        [Preserve]
        public TimeEventSettings()
        {
        }
    }
}
