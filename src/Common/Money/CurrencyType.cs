namespace GarriNix.Common.Money
{
    /// <summary>
    /// Все-все возможные типы валют в игре
    /// </summary>
    public enum CurrencyType
    {
        None,
        Gold,
        UnderCoin,
        PVPCoin,
    }
}
