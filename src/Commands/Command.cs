using GarriNix.Attributes;

namespace GarriNix.Commands
{
    /// <summary>
    /// Base type of every command.
    /// </summary>
    [RegisteredComponent]
    public abstract class Command
    {
        [Preserve]
        protected Command()
        {
        }
    }
}
