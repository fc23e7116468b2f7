/*
 * Carries one player's identifier together with their current fight stats and over-time effects,
 * as sent inside an EventContainer.
 */
using GarriNix.Attributes;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Network.Communication
{
	public class TransportedPlayer
	{
		public string Identifier;
		public FightStats currentPlayerFightStats;
		public FightOverTimeEffects currentOverTimeEffects;
		
		[Preserve]
		public TransportedPlayer()
		{
		}
	}
}
