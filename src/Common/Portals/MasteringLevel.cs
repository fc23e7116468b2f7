namespace GarriNix.Common.Portals
{
    /// <summary>
    /// Уровни мастеринга в зависимости от того, победил ли игрок босса
    /// </summary>
    public enum MasteringLevel
    {
        /// <summary>
        /// NoRanking is -1, so values from 0 to 5 equal the shield count.
        /// </summary>
        NoRanking = -1,
        ZeroShields = 0,
        OneShield = 1,
        TwoShields = 2,
        ThreeShields = 3,
        FourShields = 4,
        FiveShields = 5,
    }
}
