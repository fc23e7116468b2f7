/*
 * Where a sprite is shown: in a fight or on a button.
 */
namespace GarriNix.Common.Items
{
    public enum SpriteUsageType
    {
        None,
        Fight,
        Button,
    }
}
