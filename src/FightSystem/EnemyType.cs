/*
 * Opponent kinds: a mob, a bot, or a real player.
 */
namespace GarriNix.FightSystem
{
    public enum EnemyType
    {
        None,
        Mob,
        Bot,
        RealPlayer
    }
}
