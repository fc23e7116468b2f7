using GarriNix.Attributes;
using GarriNix.General;

namespace GarriNix.Commands
{
    /// <summary>
    /// A list of commands, at most one per type family.
    /// </summary>
    public class CommandsList : ComponentsListBase<Command>
    {
        [Preserve]
        public CommandsList()
        {
        }

        [Preserve]
        public CommandsList(params Command[] commands) : base(commands)
        {
        }
    }
}
