/*
 * Names a portal's tile and map position. The constructor gives a non-null, empty position.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Portals
{
	public class PortalData
	{
		public string tileId;
		public GarriNix.Common.GeoLocationMap.GeoPos portalPositon;
		[Preserve]
		public PortalData()
		{
			portalPositon = new GarriNix.Common.GeoLocationMap.GeoPos();
		}
	}
}
