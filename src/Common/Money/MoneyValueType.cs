namespace GarriNix.Common.Money
{
    /// <summary>
    /// Тип работы с размером кошелька(или валюты, или денег):
    /// заработал(убил моба - взял у моба),
    /// купил(в магазине),
    /// потратил(для разких целей - ну например купил предмет, поставзвал деньги в ставку турнира)
    /// </summary>
    public enum MoneyValueType
    {
        None,
        Earned,
        Purchased,
        Spent,
    }
}
