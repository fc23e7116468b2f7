namespace GarriNix.General
{
    /// <summary>
    /// Contract that gives out an ILogger through a read-only property.
    /// </summary>
    public interface ILoggerResolver
    {
        ILogger Logger { get; }
    }
}
