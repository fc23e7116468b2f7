namespace GarriNix.Commands.GlobalEventsCommands
{
    /// <summary>
    /// If at some moment bot is disconnected, client bot is stopped by this command.
    /// This prevent errors with double ternals.
    /// Should be send only on the awake.
    /// </summary>
    public class StopEventTimerComponent: Command
    {
        /// <summary>
        /// Unlike its siblings, this command has no RegisteredComponent or Preserve marker.
        /// </summary>
        public StopEventTimerComponent()
        {
            
        }  
    }
}
