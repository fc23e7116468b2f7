namespace GarriNix.FightSystem.Actions.Passive
{
    public enum ChangeStatTargetType
    {
        None,
        Owner, //Владелец пассива
        Target, //Цель
        Both // И владелец и цель
    }
}
