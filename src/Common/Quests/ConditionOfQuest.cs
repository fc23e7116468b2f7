/*
 * Quest lifecycle: not started, processing, completed, then closed; NotStarted is default.
 */
namespace GarriNix.Common.Quests
{
    public enum ConditionOfQuest
    {
        NotStarted,
        Processing,
        Completed,
        Closed
    }
}
