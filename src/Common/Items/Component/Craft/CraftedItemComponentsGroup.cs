/*
 * Collects the CraftedItemComponent parts of an item behind IComponentGroup, storing and returning
 * whatever list it is given.
 */
using System;
using System.Collections.Generic;

namespace GarriNix.Common.Items.Component.Craft
{
    /// <summary>
    /// Every CraftedItemComponent of an item.
    /// </summary>
    public class CraftedItemComponentsGroup : IComponentGroup
    {
        private List<ItemComponent> _components = new List<ItemComponent>();

        public Type[] GetGroupTypes()
        {
            return new[] { typeof(CraftedItemComponent) };
        }

        public void SetComponents(List<ItemComponent> components)
        {
            // Keeps the caller's list reference as it is; later changes to that list show through
            // GetComponents.
            _components = components;
        }

        public List<ItemComponent> GetComponents()
        {
            return _components;
        }
    }
}
