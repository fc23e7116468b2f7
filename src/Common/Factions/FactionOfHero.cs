/*
 * Hero factions, with None as the zero default before three named ones.
 */
namespace GarriNix.Common.Factions
{
    public enum FactionOfHero
    {
        None,
        Centurions,
        Judicators,
        Scriptors,
    }
}
