/*
 * Turns a crafted item's rolled modification amounts into passive fight components. Apply loads
 * the base item by baseItemId and reads the modification templates of its
 * CraftModificationComponent. For each rolled entry it copies the matching template's stat change
 * with the rolled amount in place of the template's, and adds the copy to the item as a
 * PassiveFightComponent. The item is changed in place and returned.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Craft;
using GarriNix.FightSystem.Actions;
using GarriNix.General;

namespace GarriNix.Common.Items.Component.Craft
{
    /// <summary>
    /// The rolled amounts of a crafted item's modifications; applying it gives the item a passive
    /// stat change for each, as its base item's CraftModificationComponent describes.
    /// </summary>
    [RegisteredComponent]
    public class CraftedModificationComponent : CraftedItemComponent, IItemChanger
    {
        public List<CraftedModificationInfo> modifications;

        [Preserve]
        public CraftedModificationComponent()
        {
            modifications = new List<CraftedModificationInfo>();
        }

        public Item Apply(Item inventoryItem, IItemsHandler itemsHandler, ILogger logger)
        {
            // The base item must exist and carry a CraftModificationComponent, since both lookups
            // are chained directly.
            var infos = itemsHandler.GetDbItem(baseItemId).GetComponent<CraftModificationComponent>().modifications;
            foreach (var modification in modifications)
            {
                // Matches on modificationId and takes the first template found. First throws
                // InvalidOperationException when no template has that id.
                var change = infos.First(a => a.modificationId == modification.modificationId).fightStatChange;
                // A new FightStatChange is built rather than the template being reused, so the
                // template keeps its own amount. Components already on the item are not removed.
                inventoryItem.AddComponent(new PassiveFightComponent
                {
                    fightStatChange = new FightStatChange
                    {
                        changeType = change.changeType,
                        affectedStat = change.affectedStat,
                        damageType = change.damageType,
                        visualStatChangingType = change.visualStatChangingType,
                        vfxPowerLevel = change.vfxPowerLevel,
                        amount = modification.amount
                    }
                });
            }

            // Returns the same item instance that was passed in.
            return inventoryItem;
        }
    }
}
