/*
 * Holds a feature type and a list of filter types; the list starts empty rather than null on
 * construction.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Shop;

namespace GarriNix.Common.Items.Component
{
    [RegisteredComponent]
    public class FeatureComponent : ItemComponent
    {
        public FeatureType type;
        public List<FilterType> filters;

        [Preserve]
        public FeatureComponent()
        {
            filters = new List<FilterType>();
        }
    }
}
