/*
 * How a stat change is measured: in points or as a percentage.
 */
namespace GarriNix.FightSystem.Actions.Result
{
    public enum ChangeStatType
    {
        None,
        Point,
        Percentage
    }
}
