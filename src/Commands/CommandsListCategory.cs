/*
 * Categories a commands list can belong to, with None as the zero default.
 */
namespace GarriNix.Commands
{
    public enum CommandsListCategory
    {
        None,
        GlobalEvent,
        TemporaryData,
        Notice
    }
}
