using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Tournament
{
    /// <summary>
    /// Base of the goals a tournament counts progress towards.
    /// </summary>
    [RegisteredComponent]
    public abstract class TournamentGoal : ItemComponent
    {
        [Preserve]
        protected TournamentGoal()
        {
        }
    }
}
