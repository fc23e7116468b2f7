/*
 * Sources of generated rewards: mobs, chests or tunnels, after the None default.
 */
namespace GarriNix.Common.Rewards.Generation
{
    public enum GeneratedRewardType
    {
        None,
        Mob,
        Chest,
        Tunnel
    }
}
