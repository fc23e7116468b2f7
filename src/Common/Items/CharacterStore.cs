/*
 * Holds a list of character store data ids, which stays null until assigned.
 */
using System.Collections.Generic;

namespace GarriNix.Common.Items
{
    public class CharacterStore
    {
        public List<string> currentCharacterStoreDataId;
    }
}
