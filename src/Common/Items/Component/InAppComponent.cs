/*
 * Holds two store product keys, one for iTunes and one for Google Play.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class InAppComponent : ItemComponent
	{
		public string iTunesItemId;
		public string googlePlayItemId;

		[Preserve]
		public InAppComponent()
		{
		}
	}
}
