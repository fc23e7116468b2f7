/*
 * Describes a mob kind: its identity text, category, possible looks, base stats and unlock level,
 * along with fight requirements, equipped items, AI type, generation chance and delay values.
 * ToString builds a short summary from the category, the name and the looks.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.AI;

namespace GarriNix.Common.Mobs
{
    public class MobInitialStats
    {
        //Текстовый идентификатор
        public string identificator;

        public MobCategory mobCategory;

        public string mobName;

        public string mobDescription;

        public List<MobLookType> listOfLooks; //возможные внешние облики

        public BasicStats basicStats;

        public int levelToUnlock;

        public string tagGroupOfContent;

        public RequirementsForFight requirementsForFight;

        public List<Item> equippedItems;

        public AIType typeOfAI;

        public bool infoIsAvailable;

        public int generationChance;
        public int respawnDelayInSeconds;
        public int failDelayInSeconds;

        [Preserve]
        public MobInitialStats()
        { }

        /// <summary>
        /// A comma follows every look, so looks A and B give "looks:A,B," with a trailing comma. A
        /// null listOfLooks makes the ForEach call throw.
        /// </summary>
        public override string ToString()
        {
            var looks = string.Empty;
            listOfLooks.ForEach(a => { looks += a + ","; });
            return String.Format("Category:{0},name:{1},looks:{2}", mobCategory, mobName, looks);
        }
    }
}
