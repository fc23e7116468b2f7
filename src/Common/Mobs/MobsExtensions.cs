/*
 * Provides extension helpers that read mob ids from an item's MobInfoComponent and turn mob items
 * into MobFightData lists, with one entry per item, all built with the same stats provider.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.Common.Mobs
{
    public static class MobsExtensions
    {
        /// <summary>
        /// Returns uniqueMobId, or "broken_id" when GetComponent returns null. The next method does
        /// the same for uniqueId.
        /// </summary>
        public static string GetUniqueMobIdentificator(this Item mobItem)
        {
            var mobInfo = mobItem.GetComponent<MobInfoComponent>();
            return mobInfo != null ? mobInfo.uniqueMobId : "broken_id";
        }

        public static string GetMobUniqueIdentificator(this Item mobItem)
        {
            var mobInfo = mobItem.GetComponent<MobInfoComponent>();
            return mobInfo != null ? mobInfo.uniqueId : "broken_id";
        }

        public static List<MobFightData> ToMobFightDatas(this IEnumerable<Item> mobsItems, FightStatsGenerationProvider provider)
        {
            return mobsItems.Select(a => new MobFightData(a, provider)).ToList();
        }

        /// <summary>
        /// Delegates to the sequence overload with container.itemList, and the result keeps the
        /// item order.
        /// </summary>
        public static List<MobFightData> ToMobFightDatas(this MobListContainer container, FightStatsGenerationProvider provider)
        {
            return ToMobFightDatas(container.itemList, provider);
        }
    }
}
