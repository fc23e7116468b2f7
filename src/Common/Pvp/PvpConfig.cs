using GarriNix.Attributes;

namespace GarriNix.Common.Pvp
{
	public class PvpConfig
	{
		public uint leaderbordsTopAmount;
		public double globalCoeffForRatingLeaderboard;
		public int minimumFightsAmountForLeaderboard;
		/// <summary>
		/// The value is kept as it is; its unit is not set here.
		/// </summary>
		public int roomCheckFrequencyMC;
		/// <summary>
		/// how much should another player be higher in the top leaders after us, to be send an notif about it
		/// </summary>
		public int placeDifferenceToSendPushNotif;

		[Preserve]
		public PvpConfig()
		{
		}
	}
}
