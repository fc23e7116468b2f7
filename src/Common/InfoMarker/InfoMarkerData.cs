using GarriNix.Attributes;
using GarriNix.Common.GeoLocationMap;

namespace GarriNix.Common.InfoMarker
{
	/// <summary>
	/// Marker sent to the client; the constructor sets a non-null Location.
	/// </summary>
	public class InfoMarkerData : InfoMarkerBase
	{
		/// <summary>
		/// Ред.: Пометка о необходимости обовления клиентской части
		/// </summary>
		public bool ForcedUpdate;

		[Preserve]
		public InfoMarkerData()
		{
			Location=new GeoPos();
		}
	}
}
