/*
 * Map settings: a place-search API key, a custom routing switch and server, a click distance
 * limit, and the distance before quest givers regenerate.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.GeoLocationMap
{
    public class MapConfig
    {
        public string googlePlaceApiKey;
        public bool customRouting;
        public string customRouteServerAddress;
        public double maximumDistanceToClick;
        public double maximumDistanceBeforeRegeneratingQuestGiversKm;
        
        [Preserve]
        public MapConfig()
        {
        }
    }
}
