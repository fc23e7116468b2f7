/*
 * Geolocation map request kinds: the full data set, or only newly added tiles.
 */
namespace GarriNix.Common.GeoLocationMap
{
    public enum GeoRequestType
    {
        None,
        FullInformation,
        NewTilesOnly
    }
}
