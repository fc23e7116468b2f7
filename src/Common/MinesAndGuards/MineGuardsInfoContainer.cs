/*
 * Holds a list of MineGuards entries, which the constructor creates empty.
 */
using System.Collections.Generic;


namespace GarriNix.Common.MinesAndGuards
{
    public class MineGuardsInfoContainer
    {
        public List<MineGuards> mineGuards;

        public MineGuardsInfoContainer()
        {
            mineGuards = new List<MineGuards>();
        }
    }
}
