/*
 * Wraps a single response code in a public field.
 */
using GarriNix.Attributes;
using GarriNix.Protocol;

namespace GarriNix.Common.Player
{
    public class ServerResponse
    {
        [Preserve]
        public ServerResponse()
        {
        }

        public ServerResponceCode responceCode;
    }
}
