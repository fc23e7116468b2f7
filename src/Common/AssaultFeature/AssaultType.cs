/*
 * Assault kinds: only resource assaults exist besides the default None.
 */
namespace GarriNix.Common.AssaultFeature
{
    public enum AssaultType
    {
        None,
        AssaultResource,
    }
}
