/*
 * Resources a mine yields; None comes last, so Gold is the default.
 */
namespace GarriNix.Common.Mines
{
    public enum MineResourcesType
    {
        Gold,
        Wood,
        Iron,
        Stone,
        Quicksilver,
        Oil,
        Tin,
        None,
    }
}
