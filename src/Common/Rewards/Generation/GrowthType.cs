namespace GarriNix.Common.Rewards.Generation
{
    /// <summary>
    /// Linear is Y = aX, Exponential is Y = a^X, and Logarithmic is Y = a log X. With a = 2 and X =
    /// 3 these give 6, 8 and about 2.2 (natural log).
    /// </summary>
    public enum GrowthType
    {
        None,
        /// <summary>
        /// Y = aX
        /// </summary>
        Linear,
        
        /// <summary>
        /// Y = a^X
        /// </summary>
        Exponential,
        
        /// <summary>
        /// Y = a * log(X)
        /// </summary>
        Logarithmic
    }
}
