/*
 * Holds what a battle needs to know about a player or bot: device id, user name, level, PvP level
 * data, faction, hero information, battle statistics and a list of items. The constructor fills
 * these core fields, while the map tile, geo position and PvP state are set only later through
 * SetAdditionalInformation and stay null or default until then. GetPlayerFightData builds a
 * PlayerFightData from the stored data whenever it is asked, and ToString gives a one-line
 * summary.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.Common.Player;
using GarriNix.Common.Factions;
using GarriNix.Common.GeoLocationMap;
using GarriNix.Common.Level;
using GarriNix.Common.Statistics;
using GarriNix.Common.Stats.StatsGeneration;

namespace GarriNix.FightSystem.Fightables
{
    public class PlayerBattleInformation
    {
        public string deviceId;
        public string userName;

        public uint level;

        public PvpLevelData pvpLevelData;

        public FactionOfHero factionOfHero;
        public CommonHeroInformation commonHeroInformation;
        public BattleStatistics battleStatistics;

        public List<Item> nessesaryItems;
        public string tileOfPlayer;

        public GeoPos geoPos;
        public PvpState pvpState;
        public bool isBot;

        /// <summary>
        /// Copies each core value into its field as given, so the caller's item list and hero
        /// information objects are shared rather than duplicated.
        /// </summary>
        [Preserve, JsonConstructor]
        public PlayerBattleInformation(string deviceId, string userName,
            uint level, PvpLevelData pvpLevelData,
            FactionOfHero factionOfHero, CommonHeroInformation commonHeroInformation,
            BattleStatistics battleStatistics, List<Item> nessesaryItems,
            bool isBot, FightStatsGenerationProvider statsGenerationProvider)
        {
            this.deviceId = deviceId;
            this.userName = userName;
            this.level = level;
            this.pvpLevelData = pvpLevelData;
            this.factionOfHero = factionOfHero;
            this.commonHeroInformation = commonHeroInformation;
            this.battleStatistics = battleStatistics;
            this.nessesaryItems = nessesaryItems;
            this.isBot = isBot;
        }

        /// <summary>
        /// Fills the location and PvP fields that the constructor leaves unset; call it after
        /// construction and before code that reads tileOfPlayer, geoPos or pvpState.
        /// </summary>
        public void SetAdditionalInformation(string tileOfPlayer, GeoPos geoPos, PvpState pvpState)
        {
            this.tileOfPlayer = tileOfPlayer;
            this.geoPos = geoPos;
            this.pvpState = pvpState;
        }

        /// <summary>
        /// Builds a fresh PlayerFightData on every call from the hero information, device id, level
        /// and items, using the provider passed here.
        /// </summary>
        public PlayerFightData GetPlayerFightData(FightStatsGenerationProvider statsGenerationProvider)
        {
            return new PlayerFightData(commonHeroInformation, deviceId, level, nessesaryItems, statsGenerationProvider);
        }

        /// <summary>
        /// Reads commonHeroInformation.name, so it throws a NullReferenceException when
        /// commonHeroInformation is null.
        /// </summary>
        public override string ToString()
        {
            return string.Format("OtherPlayerInfoClass. deviceID: {0}, level: {1}, character name: {2}, pvp state: {3}",
                deviceId, level, commonHeroInformation.name, pvpState);
        }
    }
}
