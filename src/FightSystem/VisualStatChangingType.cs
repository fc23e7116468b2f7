/*
 * Visual stat change kinds; the names after Heal match DamageType, but the numbers differ:
 * Physical is 4 here and 1 there.
 */
namespace GarriNix.FightSystem
{
    public enum VisualStatChangingType
    {
        None,
        Vampiric, // Вампиризм
        Reflection, // Рефлекция
        Heal, // Хил
        Physical,
        Fire,
        Electric,
        Cold,
        Chaos,
        Water,
    }
}
