/*
 * Contract to read a stat by category, and to set one while reporting success.
 */
namespace GarriNix.Common.Stats
{
    public interface IStatsController
    {
        bool SetStat(StatCategory category, double newValue);
        Stat GetStat(StatCategory category);
    }
}
