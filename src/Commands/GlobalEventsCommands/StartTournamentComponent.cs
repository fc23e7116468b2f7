/*
 * Registered commands that carry a tournament identifier: the abstract base holds the tournamentId
 * string, and the start command adds nothing beyond it.
 */
using GarriNix.Attributes;

namespace GarriNix.Commands.GlobalEventsCommands
{
    [RegisteredComponent]
    public class StartTournamentComponent : TournamentIdComponent
    {
        [Preserve]
        public StartTournamentComponent()
        {
        }
    }

    [RegisteredComponent]
    public abstract class TournamentIdComponent : Command
    {
        public string tournamentId;
        
        [Preserve]
        public TournamentIdComponent()
        {
        }
    }
}
