using GarriNix.Commands.PlayerActions;

namespace GarriNix.Common.Items.Component.Tournament
{
    /// <summary>
    /// Interface for goals which are defined by comparing between the current value and minimum value
    /// to which the player must to be aim. Typically, they are described objects that behave like numbers.
    /// </summary>
    public interface ICountableGoal
    {
        /// <summary>
        /// Returns how much of the goal the given player action counts for. The result is compared
        /// against the goal's minimum amount.
        /// </summary>
        int GetCountableAmountOfAction(PlayerActionComponent playerActionComponent);
    }
}
