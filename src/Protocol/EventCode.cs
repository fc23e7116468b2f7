/*
 * Byte event codes, grouped under the nested Game class. Because they are const, each value is
 * copied into calling code at compile time, so a changed number takes effect only where that code
 * is rebuilt. Every value here is distinct and fits the byte range 0 to 255.
 */
namespace GarriNix.Protocol
{
	public static class EventCode
	{
		public static class Game {
			public const byte NEW_LEVEL_NOTIFICATION = 4;
			public const byte QUEST_EVENT = 16;
			public const byte REWARD_EVENT = 20;
			public const byte PUSH_ABOUT_CHESTS = 33;
			public const byte TILE_UPDATE_EVENT = 50;
			public const byte BAN = 77; 	
			public const byte LIST_OF_NEAREST_PVP_PLAYERS = 88;
			public const byte PVP_INVITE_TO_FIGHT = 100;
			public const byte PVP_START_GETTING_READY = 101;
			public const byte PVP_EVENT = 105;
			public const byte LOBBY_EVENT = 115;

			/// <summary>
			/// The boss events take the consecutive codes 116 to 119, and TUNNEL_EVENT resumes at
			/// 150.
			/// </summary>
			public const byte BOSS_REALTIME_EVENT = 116;
			public const byte BOSS_WAIT_SKIP_EVENT = 117;
			public const byte BOSS_BAIT_SPENT = 118;
			public const byte BOSS_BAIT_BUY_EVENT = 119;
			public const byte TUNNEL_EVENT = 150;
			public const byte TUTORIAL_EVENT = 155;
			public const byte BROKEN_ITEM_EVENT = 156;
			public const byte ASSAULT_EVENT = 160;
			public const byte DISCONNECT_EVENT = 170;
			public const byte MINE_EVENT = 180;
			public const byte NOTIFICATION_EVENT = 181;
			public const byte TOURNAMENT_EVENT = 185;
			public const byte MERCS_EVENT = 190;
			public const byte BATTLE_WITH_MOBS = 200;
			public const byte REMOVE_CHEST_EVENT = 250;
		}
	}
}
