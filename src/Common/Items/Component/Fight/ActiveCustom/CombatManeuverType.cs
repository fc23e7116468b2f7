/*
 * Defensive maneuvers in custom fights: evasion or block, with None as default.
 */
namespace GarriNix.Common.Items.Component.Fight.ActiveCustom
{
    public enum CombatManeuverType
    {
        None,
        Evasion,
        Block,
    }
}
