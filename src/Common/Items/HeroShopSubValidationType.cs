/*
 * Extra hero shop validation cases; LastHeroWasReplaced is zero and thus the default.
 */
namespace GarriNix.Common.Items
{
    public enum HeroShopSubValidationType
    {
        LastHeroWasReplaced,
        PlayerHasMoreThanOneHeroes,
    }
}
