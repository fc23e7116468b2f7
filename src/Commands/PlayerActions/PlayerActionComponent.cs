using GarriNix.Attributes;

namespace GarriNix.Commands.PlayerActions
{
    /// <summary>
    /// Something a player did that tournament goals count.
    /// </summary>
    [RegisteredComponent]
    public abstract class PlayerActionComponent : Command
    {
        [Preserve]
        protected PlayerActionComponent()
        {
        }
    }
}
