/*
 * Whom a custom action is cast at: its owner or its target.
 */
namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    public enum CastDirection
    {
        None,
        Owner,
        Target,
    }
}
