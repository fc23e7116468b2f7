/*
 * Fight lifecycle statuses: starting up, playing, Afk, and finished playing.
 */
namespace GarriNix.FightSystem
{
    public enum FightStatusType
    {
        None,

        StartingUp,

        Playing,

        Afk,

        FinishedPlaying
    }
}
