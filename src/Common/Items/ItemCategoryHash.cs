/*
 * Pairs an item category with a HashSum, and keeps a fixed set of categories for which IsIgnorable
 * returns true: Mine, Mercenary, None and Notice.
 */
using System;
using System.Collections.Generic;


using GarriNix.Common.Hash;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items
{
	using Attributes;

	public class ItemCategoryHash
	{
		public ItemCategory category;
		public HashSum hashSum;

		/// <summary>
		/// The parameterless constructor starts at ItemCategory.None with a new HashSum.
		/// </summary>
		[Preserve]
		public ItemCategoryHash()
		{
			category = ItemCategory.None;
			hashSum = new HashSum();
		}

		public ItemCategoryHash( ItemCategory category, HashSum hashSum)
		{
			this.category = category;
			this.hashSum = hashSum;

		}
	}

	public static class IgnorableHashItemCategory
	{
		private static readonly List<ItemCategory> _hashIgnorableCategories = new List<ItemCategory>
		{
			ItemCategory.Mine,
			ItemCategory.Mercenary,
			ItemCategory.None,
			ItemCategory.Notice
		};
		public static bool IsIgnorable( ItemCategory category )
		{
			return _hashIgnorableCategories.Contains( category );
		}

	}

}
