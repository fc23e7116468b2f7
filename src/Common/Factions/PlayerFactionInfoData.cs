/*
 * Per-device faction record: level, faction, race, accumulated points and a clear count.
 */
using GarriNix.Attributes;
using GarriNix.Common.Player;

namespace GarriNix.Common.Factions
{
	public class PlayerFactionInfoData
	{
		public string deviceId;
		public int level;
		public FactionOfHero faction;
		public RaceOfHero race;
		public double totalPointInput;
		public uint clearCount;

		[Preserve]
		public PlayerFactionInfoData()
		{
			// The device id starts empty rather than null, and the faction starts as None.
			deviceId = string.Empty;
			faction = FactionOfHero.None;
		}
	}
}
