/*
 * Quest request kinds; None is -1, so ReadAllQuestsAndEvents is zero and is what an unset field
 * holds.
 */
namespace GarriNix.Common.Quests
{
    public enum TypeOfRequestOfQuest
    {
        None = -1,
        ReadAllQuestsAndEvents = 0,
        ReadCurrentQuests,
        StartQuest,
        CloseQuest,
        StartEvent,
        CloseEvent,
        GenerateMobs,
        WriteCurrentStoryQuest,
        WriteCurrentSideQuest,
        WriteEventProgress,
        WriteEventQuestProgress,
    }
}
