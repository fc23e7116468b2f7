/*
 * Pairs a mine id with the ids of its guards; the guard list starts empty rather than null.
 */
using System.Collections.Generic;

namespace GarriNix.Common.MinesAndGuards
{
    public class MineGuards
    {
        public string mineId;
        public List<string> guardsIds;

        public MineGuards()
        {
            guardsIds = new List<string>();
        }
    }
}
