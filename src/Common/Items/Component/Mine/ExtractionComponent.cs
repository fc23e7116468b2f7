/*
 * Abstract base that holds a list of extracted items, which the constructor starts as an empty
 * list.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
	public abstract class ExtractionComponent : ItemComponent
	{
		public List<Item> extractedItems;

        [Preserve]
        public ExtractionComponent()
		{
			extractedItems = new List<Item>();
		}
	}
}
