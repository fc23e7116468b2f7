/*
 * Transfers the ids of characters in the shop, and the parameterless constructor starts the list
 * empty rather than null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Items
{
    public class CharactersInShopTransfer
    {
        public List<string> charactersIdInShop;

        [Preserve]
        public CharactersInShopTransfer()
        {
            charactersIdInShop = new List<string>();
        }
    }

}
