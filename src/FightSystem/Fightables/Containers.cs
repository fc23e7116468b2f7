/*
 * Gives names to two ListContainer subclasses, one holding unit id strings and one holding Item
 * objects.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.General;

namespace GarriNix.FightSystem.Fightables
{
	public class UnitIdsContainer : ListContainer<string>
	{
		/// <summary>
		/// Stores the given id list through the base constructor; the parameterless constructor
		/// passes nothing to it.
		/// </summary>
		[Preserve]
		public UnitIdsContainer(List<string> items) : base(items)
		{


		}

		[Preserve]
		public UnitIdsContainer()
		{

		}
	}

	public class MobListContainer : ListContainer<Item>
	{
		[Preserve]
		public MobListContainer()
		{

		}
	}
}
