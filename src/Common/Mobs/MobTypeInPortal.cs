namespace GarriNix.Common.Mobs
{
    /// <summary>
    /// Тип монстра в контексте портала,
    /// какие монстры будут выпадать на портале
    /// в том числе и соотношение между типами
    /// </summary>
    public enum MobTypeInPortal
    {
        None,
        Regular,
        Boss,
        Unique,
        All,
    }
}
