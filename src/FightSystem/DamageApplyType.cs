namespace GarriNix.FightSystem
{
    public enum DamageApplyType
    {
        None,
        Physical, // Урон в здоровье
        Magic, // Урон в ману
        Pure, // Урон в здоровье в обход брони, пробивает резисты
    }
}
