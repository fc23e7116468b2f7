/*
 * Maps a chest type to its reward name through a switch; the only method is marked obsolete.
 */
using System;
using GarriNix.Common.Money;
using GarriNix.Attributes;

namespace GarriNix.Common.Chests
{
    public static class ChestsStaticInformation
    {
        [Obsolete]
        public static string GetRewardNameByTypeOfChest(TypeOfChest type)
        {
            // Rare maps to the uncommon name and Legendary to the rare one; None gives null, and
            // an undefined enum value throws.
            switch (type)
            {
                case TypeOfChest.Common:
                    return "chest_map_common";
                case TypeOfChest.Rare:
                    return "chest_map_uncommon";
                case TypeOfChest.Legendary:
                    return "chest_map_rare";
                case TypeOfChest.None:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

    }
}
