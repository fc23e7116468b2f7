/*
 * Holds a device key and a raw text string as plain data with no logic.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
    public class CustomInformationByOwner : ItemComponent
    {
        public string deviceId;
        public string cumstomRawText;

        [Preserve]
        public CustomInformationByOwner()
        {
        }
	}
}
