/*
 * Fight action kinds: attack or defense, with None as the default.
 */
namespace GarriNix.FightSystem
{
    public enum FightActionType
    {
        None,
        Attack,
        Defense
    } // FightActionType
}
