/*
 * Player inventory bundle: pouch, item inventory and pending prize rewards. The constructor
 * creates all three, so a new container has no null parts.
 */
using System.Collections.Generic;
using GarriNix.Common.Money;
using GarriNix.Common.Rewards;
using GarriNix.Attributes;


namespace GarriNix.Common.Inventory
{
    public class InventoryContainer
    {
        public Pouch Pouch;
        public Common.Items.Inventory inventory;

        public List<PrizeReward> listOfRewards;
        
        [Preserve]
        [JsonConstructor]
        public InventoryContainer()
        {
            Pouch = new Pouch();
            listOfRewards = new List<PrizeReward>();
            inventory = new Common.Items.Inventory();
        }
    }
}
