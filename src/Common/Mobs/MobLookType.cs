namespace GarriNix.Common.Mobs
{
    /// <summary>
    /// Тип отображения моба.
    /// То, как он выглядит.
    /// </summary>
    public enum MobLookType
    {
        /// <summary>
        /// Char skin is corresponding to hero race:
        /// Med, Shifter...
        /// </summary>
        None, 
        
        /// <summary>
        /// Skin comes from Hero given by custom SkinParameter.
        /// </summary>
        Bear,
        Olen,
        Osa,
        Witch,
        Rahnam,
        Rat,
        Vendigo,
        MercBastard, 
        MercBlackLegion,
        MercDeathGuard, 
        MercKnight,
        MercUndead,
        Gin,
    }
}
