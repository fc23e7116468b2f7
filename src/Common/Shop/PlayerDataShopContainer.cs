/*
 * Shop entry that also carries player data, which the constructor sets to a new PlayerData.
 */
using GarriNix.Common.Player;

namespace GarriNix.Common.Shop
{
    public class PlayerDataShopContainer : ShopDataContainer
    {
        public PlayerData playerData;

        public PlayerDataShopContainer()
        {
            playerData = new PlayerData();
        }
    }
}
