/*
 * Arena choices with explicit values from None at zero; SerializableAttribute lets .NET
 * serialization handle the enum.
 */
using System;

namespace GarriNix.General
{
    [SerializableAttribute()]
    public enum ArenaTypes
    {
        None = 0,
        Random = 1,
        Arena = 2,
        Arena_Hell = 3,
        Arena_Snow = 4,
        Arena_Catacombs = 5,
        Arena_Christmas = 6,
        Arena_Barrens = 7
    }
}
