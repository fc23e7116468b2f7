/*
 * Keeps a list of guard items for a mine. AddGuards appends trimmed copies of the given guards.
 * SetGuards clears the list and then adds. RemoveGuards drops entries by identifier. Each method
 * returns this, so calls can be chained.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Mobs.Generation.Parameters;

namespace GarriNix.Common.Items.Component.Mine
{
    [RegisteredComponent]
    public class MinetoryComponent : ItemComponent
    {
        public List<Item> items;

        [Preserve]
        public MinetoryComponent()
        {
            items = new List<Item>();
        }

        public MinetoryComponent SetGuards(List<Item> guards)
        {
            items.Clear();
            AddGuards(guards);

            return this;
        }

        public MinetoryComponent AddGuards(List<Item> guards)
        {
            var newGuards = new List<Item>();

            foreach (var guard in guards) {
                // Each copy keeps the name, category and identifier, but only the unit-related
                // components listed below, so other components of the source guard are left out.
                var newGuard = new Item
                (
                    guard.name,
                    guard.category
                )
                {
                    identifier = guard.identifier
                };

                var componentTypes = new List<System.Type>
                {
                    typeof(UnitStatsComponent),
                    typeof(InventoryComponent),
                    typeof(HeroLookComponent),
                    typeof(MobLookComponent),
                    typeof(MobInfoComponent),
                    typeof(HeroInfoComponent),
                    typeof(UnitGenerationParametersComponent)
                };

                newGuard.components = guard.GetComponent(componentTypes);
                newGuards.Add(newGuard);
            }

            items.AddRange(newGuards);

            return this;
        }

        public MinetoryComponent RemoveGuards(List<Item> guards)
        {
            // Removal matches on identifier, so every stored guard that shares an identifier with
            // any given guard is removed, including duplicates.
            var idForDelete = guards.Select(a => a.identifier).ToList();
            items.RemoveAll(a => idForDelete.Contains(a.identifier));

            return this;
        }
    }
}
