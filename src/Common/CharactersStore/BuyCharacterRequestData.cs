/*
 * Store request naming the character to buy.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.CharactersStore
{
    public class BuyCharacterRequestData
    {
        public string nameOfboughtCharacter;

        [Preserve]
        public BuyCharacterRequestData()
        {
        }
    }
}
