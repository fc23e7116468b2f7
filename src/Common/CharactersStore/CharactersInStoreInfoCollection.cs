/*
 * Store listing of characters on offer, plus a slot for a newly bought character; the list starts
 * empty while newCharacterFromStore stays null.
 */
using System.Collections.Generic;
using GarriNix.Common.Player;
using GarriNix.Attributes;

namespace GarriNix.Common.CharactersStore
{
    public class CharactersInStoreInfoCollection
    {
        public List<PlayerData> charactersInStoreInfoList;
        public PlayerData newCharacterFromStore;

        [Preserve]
        [JsonConstructor]
        public CharactersInStoreInfoCollection()
        {
            charactersInStoreInfoList = new List<PlayerData>();
        }
    }
}
