/*
 * Fight stances: Attack or Defence, with None explicitly pinned to zero.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum FightStanceType
    {
        None = 0,
        Attack,
        Defence
    }
}
