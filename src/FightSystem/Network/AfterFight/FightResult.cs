/*
 * Tracks each fighter's fight status by device id and carries a turn's results. The constructor
 * starts every device in StartingUp. ChangeStatusesAfterApplying marks dead fighters as lost.
 * PlayerLeft ends the fight for everyone. FightHasEnded reports true once any status is
 * FinishedPlaying.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Extension;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.FightSystem.Network.AfterFight
{
	public class FightStatusController
	{
		public List<FightStatus> listOFightStatuses;

		/// <summary>
		/// With this constructor listOFightStatuses stays null until something assigns it.
		/// </summary>
		[Preserve]
		public FightStatusController()
		{

		}

		public FightStatusController(ICollection<string> fighters)
		{
			listOFightStatuses = new List<FightStatus>(fighters.Count);
			foreach (var deviceId in fighters)
				listOFightStatuses.Add(new FightStatus
				{
					deviceId = deviceId,
					fightStatusType = FightStatusType.StartingUp,
				});
		}

		/// <summary>
		/// Returns early when nobody died. Otherwise each dead player is marked FinishedPlaying
		/// with Lost, and the survivors keep their status. First throws if a player has no status
		/// entry.
		/// </summary>
		public void ChangeStatusesAfterApplying(List<IPvpable> players)
		{
			bool atLeastOnePlayerDied = players.Any(player => player.GetCurrentFightStats().IsDeadNow());
			if (!atLeastOnePlayerDied)
				return;

			foreach (IPvpable p in players)
				if (p.GetCurrentFightStats().IsDeadNow())
					listOFightStatuses
						.First(status => status.deviceId.Equals(p.GetIdentifier()))
						.SetStatus(FightStatusType.FinishedPlaying, ResultOfFight.Lost);
		}

		/// <summary>
		/// A single finished status is enough to report the fight as ended.
		/// </summary>
		public bool FightHasEnded()
		{
			return listOFightStatuses.Any(status => status.fightStatusType == FightStatusType.FinishedPlaying);
		}

		/// <summary>
		/// The leaving device gets Lost and every other device gets Won, all set to
		/// FinishedPlaying.
		/// </summary>
		public void PlayerLeft(string deviceId)
		{
			foreach (var status in listOFightStatuses)
			{
				status.SetStatus(FightStatusType.FinishedPlaying,
					string.Equals(status.deviceId, deviceId) ? ResultOfFight.Lost : ResultOfFight.Won);
			}
		}
		
		public FightStatus GetStatusOfPlayer(string deviceId)
		{
			return listOFightStatuses.First(status => string.Equals(status.deviceId, deviceId));
		}
	}

	public class FightTurnResult
	{
		public int priority;
		public string usedItemIdentifier;
		public FightTurnType type;
		public List<ResultContainer> results;

		/// <summary>
		/// Relies on results being non-null, because ToText is called on it.
		/// </summary>
		public override string ToString()
		{
			return $"Result container: type {type} item {usedItemIdentifier} results:\n {results.ToText()}";
		}
	}

	public class HealthContainer
	{
		public double currentHealth;
	}
}
