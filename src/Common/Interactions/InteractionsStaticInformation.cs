/*
 * Internal class with only an empty constructor and no members.
 */
namespace GarriNix.Common.Interactions
{
    internal class InteractionsStaticInformation
    {
        public InteractionsStaticInformation() { }
    }
}
