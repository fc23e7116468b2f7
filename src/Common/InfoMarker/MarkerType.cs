/*
 * Marker scope: Global is the zero default, and Local the only alternative.
 */
namespace GarriNix.Common.InfoMarker
{
    public enum MarkerType
    {
        Global,
        Local,
    }
}
