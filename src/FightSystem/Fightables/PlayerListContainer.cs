/*
 * Carries player battle information, bot map data and, if given, the battle statistics of the
 * receiving player.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Bot;
using GarriNix.Common.Statistics;

namespace GarriNix.FightSystem.Fightables
{
	public class PlayerListContainer
	{
		public List<PlayerBattleInformation> playersList;
		public List<BotMapData> botsList;
		public BattleStatistics myBattleStatistics;

		[Preserve] [JsonConstructor]
		public PlayerListContainer()
		{

		}

		/// <summary>
		/// myBattleStatistics is optional and stays null when omitted; the lists are stored as
		/// passed.
		/// </summary>
		public PlayerListContainer(List<PlayerBattleInformation> playersList,
			List<BotMapData> botsList,
			BattleStatistics myBattleStatistics = null)
		{
			this.playersList = playersList;
			this.myBattleStatistics = myBattleStatistics;
			this.botsList = botsList;
		}
	}
}
