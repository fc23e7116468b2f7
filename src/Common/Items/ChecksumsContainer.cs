/*
 * Keeps one hash sum per item category: Add replaces any existing entry, and GetChecksum looks one
 * up by category.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Hash;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items {
    public class ChecksumsContainer {
        public List<ItemCategoryHash> checksums;

        [Preserve, JsonConstructor]
        public ChecksumsContainer() {
            checksums = new List<ItemCategoryHash>();
        }

        public HashSum GetChecksum(ItemCategory category) {
            // Returns null when no entry has the category, and with duplicates the first one in
            // list order wins.
            return checksums.FirstOrDefault(a => a.category == category)?.hashSum;
        }

        public void Add(ItemCategory category, HashSum hashSum) {
            // Removing the old entries first keeps each category unique, and the new entry then
            // goes to the end of the list.
            checksums.RemoveAll(a => a.category == category);
            checksums.Add(new ItemCategoryHash(category, hashSum));
        }
    }
}
