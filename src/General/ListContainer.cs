/*
 * Wraps a list of class items with add helpers that create the list if it is null and report
 * success as a bool. A subclass can search the list through GetItem. The list passed to the List
 * constructor is stored directly and shared with the caller.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Extension;

namespace GarriNix.General
{
    public class ListContainer<T> where T : class
    {
        public  List<T> itemList;

        [Preserve]
        public ListContainer()
        {
            itemList = new List<T>();
        }

        public ListContainer(T item)
        {
            itemList = new List<T> { item };
        }

        /// <summary>
        /// Stores the given list reference itself, so later changes made through either side are
        /// seen by both, and a null argument leaves itemList null.
        /// </summary>
        public ListContainer(List<T> items)
        {
            itemList = items;
        }

        /// <summary>
        /// Rejects a null item with false; otherwise creates the list on demand, appends the item
        /// and returns true.
        /// </summary>
        public bool AddItem(T item)
        {
            if (item == null) return false;
            if (itemList == null) itemList = new List<T>(1);
            itemList.Add(item);
            return true;
        }

        /// <summary>
        /// Returns false only for a null list; an empty list still returns true and adds nothing.
        /// </summary>
        public bool AddItemRange(List<T> items)
        {
            if (items == null) return false;
            if (itemList == null) itemList = new List<T>(items.Count);
            itemList.AddRange(items);
            return true;
        }

        public bool AddContainer(ListContainer<T> anotherContainer)
        {
            if (anotherContainer.CheckIfListIsNullOrEmpty()) return false;
            return AddItemRange(anotherContainer.itemList);
        }

        /// <summary>
        /// Returns null when itemList is null; otherwise it returns the first item matching
        /// predicate, or null if no item does.
        /// </summary>
        protected T GetItem(System.Func<T, bool> predicate)
        {
            return itemList?.FirstOrDefault(predicate);
        }

    }
}
