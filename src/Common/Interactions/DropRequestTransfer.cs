/*
 * Asks for drops at a geo position for a list of event ids. Both constructors create an empty
 * position, and the second constructor starts the list with one id.
 */
using System.Collections.Generic;
using GarriNix.Common.GeoLocationMap;
using GarriNix.Attributes;

namespace GarriNix.Common.Interactions
{
    public class DropRequestTransfer
    {
        public GeoPos position;

        public List<string> eventIDs;

        [Preserve]
        public DropRequestTransfer()
        {

            position = new GeoPos();
            eventIDs = new List<string>();

        }

        [Preserve]
        public DropRequestTransfer(string EventID)
        {
            position = new GeoPos();
            eventIDs = new List<string>() { EventID };
        }
    }

}
