/*
 * A PositionComponent holding latitude and longitude as doubles, with no conversion or validation.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Mine
{
    [RegisteredComponent]
    public class GeoPositionComponent : PositionComponent
    {
        public double latitude;
        public double longitude;

        [Preserve]
        public GeoPositionComponent()
        {
            
        }
    }
}
