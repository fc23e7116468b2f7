/*
 * Hero gender: male or female, with None as the default.
 */
namespace GarriNix.Common.Player
{
    public enum Gender
    {
        None,
        Male,
        Female,
    }
}
