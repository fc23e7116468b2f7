/*
 * Buy request that also names the character being replaced and whether its experience points are
 * returned.
 */
using GarriNix.Common.Statistics;
using GarriNix.Attributes;

namespace GarriNix.Common.CharactersStore
{
    public class ReplaceCharacterRequestData : BuyCharacterRequestData
    {
        public bool returnExpPoints;
        public string nameOfCharacterForReplace;

        
        [Preserve]
        public ReplaceCharacterRequestData()
        {
        }
    }
}
