/*
 * Names a starting item and its count, which is kept as a string.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Registration
{
	public class StartItem
	{
		public StartItem() { }
		public string itemName;
		public string count;
	}
}
