/*
 * Aggregates every section of the game configuration, including player, character store, common,
 * level, mine, mimic, boss, bot, map, mob, item, PvP and portal generation configs, plus a list of
 * movies. The constructor creates all fourteen members, so a freshly built GameConfig has no null
 * sections. Nested defaults follow from this: creating CommonSettingsConfig also creates its
 * BundlesConfig.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common;
using GarriNix.Common.BossesOnMap;
using GarriNix.Common.Bot;
using GarriNix.Common.CharactersStore;
using GarriNix.Common.GeoLocationMap;
using GarriNix.Common.Items;
using GarriNix.Common.Level;
using GarriNix.Common.Mimic;
using GarriNix.Common.Mines;
using GarriNix.Common.Mobs;
using GarriNix.Common.Player;
using GarriNix.Common.Pvp;
using GarriNix.Common.Portals.Generation;

namespace GarriNix.General
{
    public class GameConfig
    {
        public PlayerSettingsConfig playerSettingsConfig;
        public CharacterStoreConfig characterStoreConfig;
        public CommonSettingsConfig commonSettingsConfig;

        public LevelSettingsConfig levelSettingsConfig;
        public MineConfig mineConfig;
        public MimicConfig mimicConfig;
        public BossConfig bossConfig;
        public BotConfig botConfig;
        public MapConfig mapConfig;
        public MobConfig mobConfig;
        public ItemConfig itemConfig;
        public PvpConfig pvpConfig;
        public PortalsGenerationConfig portalsGenerationConfig;
        public List<MovieData> moviesConfig;

        [Preserve]
        public GameConfig()
        {
            // Each section is created with its own parameterless constructor. A value filled in
            // afterward replaces the default section, so a section that is left unfilled keeps
            // these empty defaults rather than becoming null.
            this.playerSettingsConfig = new PlayerSettingsConfig();
            this.characterStoreConfig = new CharacterStoreConfig();
            this.commonSettingsConfig = new CommonSettingsConfig();
            this.portalsGenerationConfig = new PortalsGenerationConfig();

            this.mineConfig = new MineConfig();
            this.levelSettingsConfig = new LevelSettingsConfig();
            this.mimicConfig = new MimicConfig();
            this.bossConfig = new BossConfig();
            this.botConfig = new BotConfig();
            this.mapConfig = new MapConfig();
            this.mobConfig = new MobConfig();
            this.itemConfig = new ItemConfig();
            this.pvpConfig = new PvpConfig();
            // Starts the movie list empty, so callers can iterate it without a null check.
            moviesConfig = new List<MovieData>();
        }
    }
}
