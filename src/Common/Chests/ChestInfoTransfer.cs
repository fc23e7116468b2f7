/*
 * Transfers a list of ChestInfoSave, the same type that ChestDictionarySave stores; the list
 * starts empty.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Chests
{
    public class ChestInfoTransfer
    {
        public List<ChestInfoSave> chests;

        [Preserve]
        public ChestInfoTransfer()
        {
            chests = new List<ChestInfoSave>();
        }
    }
}
