/*
 * Keeps a list of scheme keys, which the constructor starts as an empty list rather than null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Craft;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class CraftSchemesListComponent : ItemComponent
    {
        public List<string> schemesIds;

        [Preserve]
        public CraftSchemesListComponent()
        {
            schemesIds = new List<string>();
        }
    }
}
