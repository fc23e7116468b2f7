/*
 * Result codes of item validation; Ok is zero, so an unset value reads as success, while the other
 * codes name a failure or a needed follow-up.
 */
namespace GarriNix.Common.Items
{
    public enum ValidationResultCode
    {
        Ok,
        Error,
        DontHaveItem,
        NotEnoughtMoney,
        LastHero,
        NeedToReplace,
        AlreadyEquip,
        AlredyUnEquip,
        PlayerHasCharacterWithSameName,
        PlayerCantBuyThisCharacter,
        NotEnoughSlotsForCharacter,
        NoSuchNameBetweenHeroes,
        LastHeroReplaced
    }
}
