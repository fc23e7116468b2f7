namespace GarriNix.Common.Mobs
{
    /// <summary>
    /// Категория Mob - отвечает за то, для каких целей был сгенерирован данный юнит.
    /// </summary>
    public enum MobCategory
    {
        None,
        PortalRegular,
        PortalBoss,
        Tunnel,
        Unique,
        Tutorial,
        MapBoss,
        MapBossGroup,
        Chest,
        Assault,
        MineGuard,
        Mercenary,
    }
}
