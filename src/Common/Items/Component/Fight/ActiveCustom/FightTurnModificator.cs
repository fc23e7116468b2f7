/*
 * Turn modifiers: evasion and block, and their counterparts, unblockable and unevasionable.
 */
namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    public enum FightTurnModificator
    {
        None,
        Evasion,
        Block,
        Unblockable,
        Unevasionable
    }
}
