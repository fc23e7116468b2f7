using GarriNix.Attributes;

namespace GarriNix.Common.Items
{
    /// <summary>
    /// Registered enum. Components are linked by the numeric value, so members must not be
    /// reordered. Point stays at 1 and Percentage at 2.
    /// </summary>
    [RegisteredEnum]
    public enum AmountType
    {
        /// <summary>
        /// Ни чего не добавить
        /// </summary>
        None,
        
        /// <summary>
        /// Бывали прецеденты, когда атрибут не проявлялся, но главная причина того,
        /// что мы не можем его удалить - это то, что если мы сменим порядок enum'ов, то инструменты разработчикам не соберутся,
        /// множество компонентов можно связать только по цифровому enum'у. Легче добавить порядок, чем переподключать компоненты.
        /// </summary>
        Point,
        
        Percentage,
    }
}
