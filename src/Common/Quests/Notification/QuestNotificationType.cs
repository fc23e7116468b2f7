/*
 * Quest notification kinds: a new quest, an update, or a removal.
 */
namespace GarriNix.Common.Quests.Notification
{
    public enum QuestNotificationType
    {
        New,
        Update,
        Remove
    }
}
