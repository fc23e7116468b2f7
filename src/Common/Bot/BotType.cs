/*
 * Bot kinds: leaderboard and map bots, plus None as the default.
 */
namespace GarriNix.Common.Bot
{
    public enum BotType
    {
        None,
        Leaderboard,
        Map
    }
}
