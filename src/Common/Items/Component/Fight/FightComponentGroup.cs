/*
 * Presents all of an item's fight components as one group under IComponentGroup. GetGroupTypes
 * names FightDataComponent, and SetComponents replaces the held list with the one supplied.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight
{
    /// <summary>
    /// Gathers all fight components of an item (Item.GetComponent fills it).
    /// </summary>
    public class FightComponentGroup : IComponentGroup
    {
        private List<ItemComponent> _components;

        [Preserve]
        public FightComponentGroup()
        {
            // Starts with an empty list, so GetComponents returns an empty list rather than null
            // before any set.
            _components = new List<ItemComponent>();
        }

        public Type[] GetGroupTypes()
        {
            // Names the base type FightDataComponent, not its individual subtypes.
            return new[] { typeof(FightDataComponent) };
        }

        public void SetComponents(List<ItemComponent> components)
        {
            // Stores the given list reference, replacing the earlier one without copying.
            _components = components;
        }

        public List<ItemComponent> GetComponents()
        {
            return _components;
        }
    }
}
