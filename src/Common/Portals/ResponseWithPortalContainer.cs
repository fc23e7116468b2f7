/*
 * Wraps an array of portals for a response and keeps a reference to the array it is given.
 */
using GarriNix.Attributes;
namespace GarriNix.Common.Portals
{
	public class ResponseWithPortalContainer
	{
		public Portal[] portalsRequested;

		[Preserve]
		public ResponseWithPortalContainer(Portal[] portalsRequested)
		{
			this.portalsRequested = portalsRequested;
		}
	}
}
