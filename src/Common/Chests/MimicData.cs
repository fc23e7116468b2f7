/*
 * Holds a chest's mimic lives, which ChestDictionarySave.ChangeMimicLives adds to.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Chests
{
    public class MimicData
    {
        public int lives;

        [Preserve]
        public MimicData() { }
    }
}
