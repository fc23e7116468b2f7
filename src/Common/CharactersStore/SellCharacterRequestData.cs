/*
 * Request to sell a named character, with a flag for returning its experience points.
 */
using GarriNix.Common.Statistics;
using GarriNix.Attributes;

namespace GarriNix.Common.CharactersStore
{
    public class SellCharacterRequestData 
    {
        public bool returnExpPoints;
        public string nameOfCharacterForSell;

        [Preserve]
        public SellCharacterRequestData()
        {
        }
    }
}
