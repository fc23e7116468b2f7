/*
 * Holds a player's data, with heroes keyed by name and one of them chosen through heroName. From
 * this it derives the chosen hero's data, battle information and each hero's experience points.
 * GetPlayerData picks the hero, and GetPlayersBattleInformation builds on that result together
 * with the player's level, PvP level, faction and battle statistics.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Admin;
using GarriNix.Common.Factions;
using GarriNix.Common.Items.Craft;
using GarriNix.Common.Level;
using GarriNix.Common.Statistics;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.Common.Tutorial;
using GarriNix.FightSystem.Fightables;
using PlayerItem = GarriNix.Common.Items.Item;

namespace GarriNix.Common.Player {
    public class ClientPlayerData {
        public Dictionary<string, PlayerData> existingHeroes;
        public string heroName;
        public string userName;

        public LevelData levelData;
        public PvpLevelData playerPVPLevelData;

        public FactionOfHero faction;

        public BattleStatistics battleStatistics;


        public List<string> nameOfCharactersInStore;

        public List<CraftData> craftDatas;

        /// <summary>
        /// Информация о завершенных туториалах.
        /// </summary>
        public List<TutorialSavedData> playerTutorialData;

        [Preserve]
        public ClientPlayerData() {
            // heroName, userName, faction and battleStatistics are not set here, so they must be
            // filled in before the methods below rely on them.
            existingHeroes = new Dictionary<string, PlayerData>();
            levelData = new LevelData();
            playerPVPLevelData = new PvpLevelData();
            nameOfCharactersInStore = new List<string>();
            craftDatas = new List<CraftData>();
            playerTutorialData = new List<TutorialSavedData>();
        }

        /// <summary>
        /// Возвращает данные игрока.
        /// </summary>
        /// <returns>Данные игрока.</returns>
        public PlayerData GetPlayerData() {
            if (existingHeroes.Count == 0) return null;
            // Dictionary.ContainsKey throws on a null key, so heroName must be set once any hero
            // exists.
            if (!existingHeroes.ContainsKey(heroName)) {
                // Falls back to the first non-null hero in dictionary enumeration order, or null
                // if every value is null.
                return existingHeroes.Values.FirstOrDefault(x => x != null);
            }
            return existingHeroes[heroName];
        }

        /// <summary>
        /// Возвращает информацию об участнике сражения
        /// по данным игрока. Только для боевого окружения.
        /// </summary>
        /// <param name="deviceId">Идентификатор устройства игрока.</param>
        /// <param name="nessesaryItems">Список объектов игрока.</param>
        /// <param name="statsGenerationProvider">Поставщик данных для создания нужных статусов</param>
        /// <returns>Информация об участнике сражения.</returns>
        public PlayerBattleInformation GetPlayersBattleInformation(string deviceId, List<PlayerItem> nessesaryItems,
            FightStatsGenerationProvider statsGenerationProvider) {
            // Calls GetPlayerData, so it throws a NullReferenceException when no usable hero
            // exists. The chosen hero's common information is passed along with the caller's items
            // and the player's level data.
            return new PlayerBattleInformation(deviceId, userName, levelData.level, playerPVPLevelData, faction,
                GetPlayerData().commonHeroInformation, battleStatistics, nessesaryItems, false, statsGenerationProvider);
        }

        public uint GetHeroPoints(string heroToCheckName) {
            // An unknown name yields 0 rather than an exception, but a null name still throws from
            // ContainsKey.
            if (!existingHeroes.ContainsKey(heroToCheckName)) {
                return 0;
            }

            return existingHeroes[heroToCheckName].experiencePoints;
        }
    }

    /// <summary>
    /// Per-hero data: common hero information, play time, experience points, ban information and a
    /// serial number.
    /// </summary>
    public class PlayerData {
        public CommonHeroInformation commonHeroInformation;

        public int serialNumber;

        public PlayTimeStatistics playTimeStatistics;
        public uint experiencePoints;
        public BanInformation banInformation;

        /// <summary>
        /// Creates the three reference members so they start non-null, while serialNumber and
        /// experiencePoints start at 0.
        /// </summary>
        [Preserve]
        public PlayerData() {
            playTimeStatistics = new PlayTimeStatistics();
            banInformation = new BanInformation();
            commonHeroInformation = new CommonHeroInformation();
        }
    }
}
