/*
 * Item actions IValidation.Validate can check, from equipping and buying to character trades;
 * Equip is the zero default.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum ValidateType
    {
        Equip,
        UnEquip,
        Use,
        Buy,
        BuyProgressive,
        BuyInApp,
        Sell,
        Craft,
        BuyCharacter,
        SellCharacter,
        ReplaceCharacter,
    }
    
}
