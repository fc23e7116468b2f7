namespace GarriNix.Common.Mobs
{
    /// <summary>
    /// Зачем предназначается данный генратор,
    /// Адд - добавить монстра к group_mon
    /// Удалить - убрать
    /// </summary>
    public enum TypeOfGenering
    {
        None,
        Adding,        
        Deleting,
    }
}
