/*
 * Saved chests plus their last refresh time, which starts at DateTime.MinValue. Each lookup
 * matches with FullEqual, so the argument can be another instance that describes the same chest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Extension;

namespace GarriNix.Common.Chests
{
    public class ChestDictionarySave
    {
        public DateTime lastRefreshTime;
        public List<ChestInfoSave> chests;

        [Preserve]
        public ChestDictionarySave()
        {
            chests = new List<ChestInfoSave>();
            this.lastRefreshTime = DateTime.MinValue;
        }

        /// <summary>
        /// Flags the chest disposed but keeps it in the list; returns false if nothing matches or
        /// it was already disposed.
        /// </summary>
        public bool RemoveChest(ChestInfoSave chestInfoSave)
        {
            var ourChest = chests.FirstOrDefault(a => a.FullEqual(chestInfoSave));

            if (ourChest == null || ourChest.disposed)
                return false;

            ourChest.disposed = true;

            return true;
        }

        /// <summary>
        /// Count may be negative; when nothing matches, nothing changes.
        /// </summary>
        public void ChangeMimicLives(ChestInfoSave currentChestInfoSave, int count)
        {
            var ourChest = chests.FirstOrDefault(a => a.FullEqual(currentChestInfoSave));

            if (ourChest != null)
                ourChest.mimicData.lives += count;
        }

        public ChestInfoSave GetChest(ChestInfoSave chestInfoSingle)
        {
            return chests.FirstOrDefault(a => a.FullEqual(chestInfoSingle));
        }



    }
}
