/*
 * Models an item as a name, identifier, category and a list of components, and finds components by
 * type so other code can read an item's data without fixed fields for each feature.
 */
using System;
using GarriNix.Attributes;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items
{
	using System.Collections.Generic;
	using System.Linq;

	public class Item
	{
		public string name;
		public string identifier;
		public ItemCategory category;

		public List<ItemComponent> components;

		[Preserve]
		public Item( string name, ItemCategory category )
		{
			this.name = name;
			this.category = category;
			components = new List<ItemComponent>();
			identifier = string.Empty;
		}

		public void AddComponent( params ItemComponent[] component )
		{
			components.AddRange( component );
		}

		/// <summary>
		/// Creates the list if it is null and returns the item, so calls can be chained.
		/// </summary>
		public Item AddComponent( ItemComponent component )
		{
			if ( components == null )
				components = new List<ItemComponent>();
			components.Add( component );
			return this;
		}

		public T GetComponent<T>() where T : class
		{
			if ( components == null )
				return null;

			// A group type is built fresh by Activator, so it needs a parameterless constructor,
			// and it receives every component that is an instance of any type the group reports,
			// subclasses included.
			if ( typeof( IComponentGroup ).IsAssignableFrom( typeof( T ) ) )
			{
				var group = Activator.CreateInstance( typeof( T ) ) as IComponentGroup;
				if ( group == null )
					return null;

				var availableComponents = components.Where( component => group.GetGroupTypes().Any( type => type.IsInstanceOfType( component ) ) ).ToList();
				group.SetComponents( availableComponents );
				return group as T;
			}

			// Otherwise this is the first component assignable to T, or null when none is.
			return components.OfType<T>().FirstOrDefault();
		}

		public List<ItemComponent> GetComponent( List<Type> typeOfComponents )
		{
			// Matches exact runtime types only, so subclasses of a listed type are not returned.
			return components.Where( a => typeOfComponents.Contains( a.GetType() ) ).ToList();
		}

		public void RemoveAllComponentsOfType<T>() where T : ItemComponent
		{
			if ( components == null )
				return;
			// Exact type match: components of types derived from T stay in the list.
			components.RemoveAll( x => x.GetType() == typeof( T ) );
		}

		public ItemCategory GetCategory()
		{
			return category;
		}
	}
}
