/*
 * Minimal player identity: a device id and a hero name.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Admin
{
    public class LitePlayer
    {
        public string deviceId;
        public string nameOfHero;
        [Preserve]
        public LitePlayer() { }
    }
}
