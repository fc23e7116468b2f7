namespace GarriNix.Common.Mobs
{
    public enum MobTier
    {
        None,
        AnyOfTiers, //подойдет любой из тиров
        Tier1,
        Tier2,
        Tier3,
        Tier4
    }
}
