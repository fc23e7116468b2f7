namespace GarriNix.Common.Mobs
{
    public enum MercenariesType
    {
        /// <summary>
        /// Ничего не делать
        /// </summary>
        None,
        /// <summary>
        /// Моб делает задачи, которые раньше выполнял мирный игрок(карта, постройки,предметы).
        /// </summary>
        Mob,
        /// <summary>
        /// Персонаж делает задачи, которые моб не мог делать(задания где нужно быть существом, которого можно добавить в лобби)
        /// </summary>
        Character,
    }

}
