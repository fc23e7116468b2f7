/*
 * Craft progress states: not started, in progress, or completed.
 */
namespace GarriNix.Common.Items.Craft
{
    public enum CraftCondition
    {
        None,
        InProgress,
        Completed
    }
}
