/*
 * Identifies a leaderboard by its type and an id, which starts null.
 */
namespace GarriNix.Common.LeaderBoard
{
	public  class LeaderBoardInfo
	{
		public LeaderBoardType leaderBoardType;

		public string id;

		public LeaderBoardInfo(LeaderBoardType leaderBoardType){
			this.leaderBoardType = leaderBoardType;
		}
	}
}
