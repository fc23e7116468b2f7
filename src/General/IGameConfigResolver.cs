namespace GarriNix.General
{
    /// <summary>
    /// Contract that exposes the GameConfig through a read-only property.
    /// </summary>
    public interface IGameConfigResolver
    {
        GameConfig GameConfig { get; }
    }
}
