/*
 * Responses to a fight invite: answering it, or being ready to start.
 */
namespace GarriNix.FightSystem
{
    public enum InviteReponseType
    {
        None,

        AnswerOnInvite,

        ReadyToStartFight
    }
}
