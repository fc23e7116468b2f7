namespace GarriNix.Common.Quests
{
    public enum TypeOfQuest
    {
        None,
        Story, // не локальный квест
        Side,
        QuestEvents, // квестовые события
        Event, // обыкновенное события
        Daily,
        Mobs,
    }
}
