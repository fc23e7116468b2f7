namespace GarriNix.FightSystem.Fightables
{
    /// <summary>
    /// A fighter that takes part in a fight between players (PlayerFightData).
    /// </summary>
    public interface IPvpable : IFightable
    {
    }
}
