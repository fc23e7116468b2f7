/*
 * Kinds of game feature, from shop and repair through crafting, quests, skills, characters,
 * mercenaries and contracts to rune crafting, after None.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum FeatureType
    {
        None,
        Shop,
        Repair,
        Decompose,
        UpgradeByRune,
        Quests,
        BasicSkills,
        FactionSkills,
        RuneUpgrade,
        Craft,
        MyCharacters,
        StoreCharacters,
        Mercenaries,
        Contracts,
        CraftRune
    }
}
