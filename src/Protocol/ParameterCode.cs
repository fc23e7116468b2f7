/*
 * Byte parameter keys in two groups, Connection and Game, each numbered on its own. Being const,
 * they are fixed into callers at compile time, so changing one affects only rebuilt code. Every
 * Game value is distinct, and the top of the byte range is almost fully used.
 */
namespace GarriNix.Protocol
{
	public static class ParameterCode
	{
		/// <summary>
		/// Connection restarts at zero, so FREE_SERVER_PARAMETER and Game.REGISTER_PARAMETER both
		/// equal 0 and are told apart only by the nested class.
		/// </summary>
		public static class Connection
		{
			public const byte FREE_SERVER_PARAMETER = 0;
		}
		public static class Game 
		{
			public const byte REGISTER_PARAMETER = 0;
			public const byte BOOLEAN = 1;
			public const byte ACCOUNT_INFO_DEVICE_ID = 2;
			public const byte CLIENT_LANGUAGE = 3;
			public const byte SYSTEM_CONFIG = 4;
			public const byte PUSH_TOKEN = 5;
			public const byte EXIT_REASON = 6;
			/// <summary>
			/// Value 7 is skipped between EXIT_REASON and DISCONNECTI_INFO.
			/// </summary>
			public const byte DISCONNECTI_INFO = 8;
			public const byte HERO_NAME = 9;
			public const byte RESPONSE_CODE = 10;
			public const byte LEADERBOARD_DATA = 11;
			public const byte LEADERBOARD_PARAMETER = 12;
			public const byte SYSTEM_ENTITY = 15;
			public const byte PUSH_NOTIFICATION_ID = 16;
			public const byte STATS_UPDATE_DATA = 20;
			public const byte PREDEFINED_REWARDS = 21;
			public const byte REWARD = 22;
			public const byte SHOP_TRADE_DATA = 23;
            public const byte DISCOUNT_DATA = 24;
			public const byte REPAIR_ITEM = 25;
			/// <summary>
			/// DISASSEMBLY_ITEM is declared beside REPAIR_ITEM but has the value 32. RANDOM_REWARDS
			/// then returns to 26, and the run continues through 31. CLIENT_PLAYER_DATA later takes
			/// 33, directly after 32.
			/// </summary>
			public const byte DISASSEMBLY_ITEM = 32;
			public const byte RANDOM_REWARDS = 26; 
			public const byte QUESTS_ALL = 27;
			public const byte QUESTS_CURRENT = 28;
			public const byte QUEST_RESPONSE = 29;
			public const byte QUEST_INFO = 30;
			public const byte QUEST_NOTIFICATION_DATA = 31;
			public const byte CLIENT_PLAYER_DATA = 33;
			public const byte CLIENTS_HASH = 35;
			public const byte REQUESTS_TO_MAKE = 36;
			public const byte MOB_RESPONSE = 40;
			public const byte FACTION_BALANCE_RESPONSE = 44;
			public const byte REQUEST_TYPE = 47;
			public const byte TRACK_ACTION_CONTAINER = 48;
			public const byte MARATHONS = 50;
			public const byte TUNNELS = 51;
			public const byte TUNNELS_RESPONSE_TYPE = 52;
			public const byte TUNNELS_RESPONSE_DATA = 53;
			public const byte TUNNELS_RESPONSE_EVENT_DATA = 54;

		/// <summary>
		/// These four PLAYER_DATA keys are indented differently but are still members of Game,
		/// taking 60 to 63.
		/// </summary>
		public const byte PLAYER_DATA_PROMOTIONS_LIST = 60;
		public const byte PLAYER_DATA_PROMOTIONS_UPDATE = 61;
		public const byte PLAYER_DATA_LOCALIZATION_CONTAINER = 62;
		public const byte PLAYER_DATA_INVENTORY_CONTAINER = 63;
			public const byte MOBS_LIST = 65;
			public const byte MOB_ITEMS = 66;
			public const byte MOBS_TEMPLATES = 67;
			public const byte ASSAULT_RESULT = 68;

			/// <summary>
			/// The item request, checksum and response keys fill 70 to 76 with no gap.
			/// </summary>
			public const byte ITEMS_REQUEST_DATA = 70;
			public const byte ITEMS_CHECKSUMS = 71;
			public const byte CHECKED_ITEMS_RESPONCE_DATA = 72;
			public const byte CHARACTERS_TEMPLATES = 73;
			public const byte ITEM_ID = 74;
			public const byte ITEM_QUANTITY = 75;
			public const byte ITEMS_RESPONCE_DATA = 76;

			public const byte PORTAL_MASTERING = 80;
			public const byte STAGE_NUMBER = 81;
			public const byte SCHEME_ITEM_ID = 82;
			public const byte BOSS_ID = 85;
			public const byte BAIT_ITEM_ID = 86;
			public const byte BAIT_ITEM_COUNT = 87;
            public const byte SKIP_PRICE = 88;
			public const byte IS_GROUP_BOSS = 89;

			public const byte EQUIP_DATA = 90;
			public const byte UNEQUIP_DATA = 91;
 
			public const byte CHEST_PARAMETERS = 100;
			public const byte CHEST_LIST = 101;

			public const byte TUTORIAL_STEP = 110;
			public const byte TUTORIAL = 111;

			public const byte TUTORIAL_EVENT_DATA = 115;

			public const byte BUY_MERCENARY_DATA = 120;

			public const byte CHARACTERS_IN_STORE = 150;
			public const byte BUY_CHARACTER_DATA = 151;
			public const byte SELL_CHARACTER_DATA = 152;
			public const byte REPLACE_CHARACTER_DATA = 153;

			public const byte FIGHT_COMPONENTS_DATA = 160;
			public const byte ASSAULT = 170;
			public const byte SOCIAL_FACEBOOK = 180;

            /// <summary>
            /// The PvP, boss, enemy and fight-result keys take values from 200 to 225 with gaps,
            /// for example 203, 204 and 222.
            /// </summary>
            public const byte PVP_EVENT_CONTAINER = 200;
			public const byte PVP_FIGHT_ACTION = 201;
			public const byte PVP_INVITE_PARAMETER = 202;
			public const byte MAP_BOSS_PARAMETER = 205;
			public const byte MAP_BOSS_INFOS = 209;
            public const byte LIST_OF_PLAYERS = 210;
			public const byte HEARTHSTONED_BOT_RESPONSE = 211;
			public const byte ENEMY_LIST = 220;
			public const byte MOB_UNIQUE_ID = 221;
			public const byte CAN_CONTINUE_FIGHT = 223;
			public const byte FIGHT_RESULT = 225;

			public const byte TOURNAMENTS_TIMES = 230;
			public const byte TOURNAMENT_INFO = 231;
			public const byte LOCALIZATON_PARAMETER = 244;
			public const byte HASH_SUMM = 245;
			public const byte CURRENT_TIME = 246;

			public const byte CHECK_EXISTING_NAME = 248;
            public const byte LEVEL_NOTIFICATION_INFO = 249;
            public const byte STRING_TO_CHECK = 250;
            public const byte VERSION_CALL_BACK = 251;
			public const byte OBJECT_MAP_DATA = 253;

            public const byte CLIENT_STATE = 254;
            /// <summary>
            /// ADMIN_PARAMETER at 255 is the largest value a byte holds, so Game has no room above
            /// it.
            /// </summary>
            public const byte ADMIN_PARAMETER = 255;
		}
	}
}
