/*
 * Byte operation codes in two groups, Connection and Game, each numbered on its own. Because they
 * are const, callers hold copies fixed at compile time, so a renumbered code reaches only code
 * that is rebuilt. Within Game every value is distinct. Several numbers also appear in EventCode
 * and ParameterCode, which are separate classes.
 */
namespace GarriNix.Protocol
{
	public static class OpCode
	{
		/// <summary>
		/// Connection starts counting again at zero, so FREE_SERVER_REQUEST and Game.LOGIN share
		/// the value 0; callers tell them apart only by the nested class name.
		/// </summary>
		public static class Connection
		{
			public const byte FREE_SERVER_REQUEST = 0;
		}
		public static class Game 
        {
			public const byte LOGIN = 0;
			public const byte REGISTER_HERO = 1;
			public const byte LOGIN_HERO = 2;

			public const byte ADMIN_CODE = 4;

            public const byte EXITGAME = 6;

            /// <summary>
            /// The item codes run from 20 to 28 with 23 unused; a new code placed in a gap must not
            /// reuse a number that is already taken.
            /// </summary>
            public const byte REQUEST_ITEM_PROGRESSIVE_TRANSACTION = 20;
            public const byte REQUEST_ITEM_TRANSACTION = 21;
			public const byte CHECK_ITEMS = 22;
            public const byte INAPP_PURCHASED = 24;
            public const byte USE_ITEM = 25;

            public const byte REQUEST_EQUIP = 26;
            public const byte REQUEST_UNEQUIP = 27;
            
            public const byte GET_ITEMS_BY_CATEGORY = 28;
            
            /// <summary>
            /// The declaration order here does not follow the values: BUFF_EXPIRED is 29, repair
            /// and disassembly are 32 and 33, and QUEST_STEP and PORTAL_MASTERING below them take
            /// 30 and 31.
            /// </summary>
            public const byte BUFF_EXPIRED = 29;
            public const byte REQUEST_ITEM_REPAIR = 32;
            public const byte REQUEST_ITEM_DISASSEMBLY = 33;

            public const byte QUEST_STEP = 30;
            public const byte PORTAL_MASTERING = 31;
            public const byte MOB_REQUEST = 35;
            public const byte PRIZE_REQUEST = 36;
            public const byte SET_TUTORIAL_STEP = 38;
            public const byte SET_TUTORIAL_COMPLETED = 41;

            public const byte CHEST_ACTION = 43;

            public const byte REQUEST_FACTION_BALANCE = 45;

			public const byte MARATHON_GET_REQUEST = 50;
			public const byte TUNNEL_REQUEST = 51;


            public const byte PROMOTIONS_REQUEST_LIST = 60; // Получение текущих акций
            public const byte PROMOTIONS_REQUEST_UPDATE = 61; // Обновления акции

			public const byte RESET_EXP_POINTS = 62;
            public const byte CHANGE_HERO_GENDER = 63;
            public const byte CLIENT_HASH = 69;
            public const byte LOGIN_DATA= 70;
            public const byte TRACK_ACTION = 71;

            public const byte START_CRAFT = 80;
            public const byte FINISH_CRAFT = 81;
            public const byte BUY_REQUIRED_ITEMS = 82;
            public const byte BOOST_CRAFT_STAGE = 83;

            public const byte REQUEST_CHARACATERS_IN_STORE = 90;
            public const byte REQUEST_BUY_CHARACTER = 92;
            public const byte REQUEST_SELL_CHARACTER = 93;
            public const byte REQUEST_REPLACE_CHARACTER = 94;

            /// <summary>
            /// The PvP and boss map codes interleave in one run from 100 to 106, so both features
            /// share that sequence.
            /// </summary>
            public const byte PVP_INVITE_REQUEST = 100;
            public const byte PVP_INVITE_RESPONSE = 101;
			public const byte BOSS_MAP_REQUEST = 102;
			public const byte BOSS_MAP_REALTIME = 103;

            public const byte PVP_ACTION_REQUEST = 104;
			public const byte BOSS_MAP_SKIP_DELAY = 105;
            public const byte BOSS_MAP_SKIP_BAIT = 106;

            public const byte REQUEST_LEADER_BOARD = 120;

			public const byte MINE_REQUEST = 125;
			public const byte MERC_REQUEST = 126;
			public const byte REQUEST_BUY_MERCENARY = 127;
			public const byte REQUEST_UPDATE_MERCS_SHOP = 128;
            /// <summary>
            /// REQUEST_TUTORIAL_DATA is 111 even though it is declared among codes from 125 to 132;
            /// position in the list says nothing about value.
            /// </summary>
            public const byte REQUEST_TUTORIAL_DATA = 111;
            public const byte REQUEST_START_SEARCH_PLAYER_FOR_PVP = 130;
            public const byte REQUEST_CANCEL_SEARCH_PLAYER_FOR_PVP = 131;
            public const byte REQUEST_START_FIGHT_WITH_BOT = 132;

            public const byte FIGHT_OFFLINE_OVER = 140;
            public const byte CAN_CONTINUE_FIGHT = 141;
			public const byte ASSAULT_END = 150;

            public const byte NOTIFICATION_REQUEST = 160;
            public const byte CANCEL_PUSH_NOTIFICATION = 170;

			public const byte GET_ACTIVE_TOURNAMENTS = 180;
			public const byte CHECK_TOURNAMENT_REWARDS = 181;
            /// <summary>
            /// In the top block from 230 to 254, the values 247, 251, 253 and 255 are still unused;
            /// 255 is the largest value a byte const can hold.
            /// </summary>
            public const byte SOCIAL_FACEBOOK = 230;
            public const byte LOCALIZATION_REQUEST = 246;
            public const byte PUSH_TOKEN_REQUEST = 248;
            public const byte CHECK_EXISTING_NAME = 249;
            public const byte STATE_CHANGE_NOTIFICATION = 250;
            public const byte REQUEST_SURROUNDING_OBJECTS = 252;
            public const byte STATS_UPDATE_REQUEST = 254;
		}
	}
}
