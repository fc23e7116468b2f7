/*
 * Tracks the two-step readiness handshake for a fight room. Each device first accepts the invite,
 * then confirms the fight start, and both lists are compared against the expected total. A
 * repeated acceptance is logged as an error and not recorded again. A start confirmation that
 * arrives before every invite is accepted is also logged and dropped.
 */
using System.Collections.Generic;
using GarriNix.General;

namespace GarriNix.FightSystem.Network.Assistants
{
	public class PlayerReadinessController
	{
		private readonly List<string> _acceptedInvitesForFight;
		private readonly List<string> _acceptedFightStart;
		private readonly ILogger _logger;
		private readonly int _totalCount;

		/// <summary>
		/// totalCount is the number of devices that must pass each step.
		/// </summary>
		public PlayerReadinessController(ILogger logger, int totalCount)
		{
			_logger = logger;
			_acceptedFightStart = new List<string>(totalCount);
			_acceptedInvitesForFight = new List<string>(totalCount);
			_totalCount = totalCount;
		}

		/// <summary>
		/// For example, with a total of 2, the second distinct device brings the count to 2/2 and
		/// logs that everyone accepted.
		/// </summary>
		public void AcceptedInvite(string deviceId)
		{
			if (_acceptedInvitesForFight.Contains(deviceId))
				_logger.LogError(typeof(PlayerReadinessController), $"Room. Received repeated invite accept from {deviceId}", null);
			else
			{
				_acceptedInvitesForFight.Add(deviceId);
				_logger.Log($"Room. {deviceId} accepted invite. Total: {_acceptedInvitesForFight.Count}/{_totalCount}");
				if (_acceptedInvitesForFight.Count == _totalCount)
					_logger.Log("Room. Everyone is accepted invites for fight.");
			}
		}

		/// <summary>
		/// A start confirmation is only recorded after all invites are in, so the client must send
		/// it again if it arrived too early.
		/// </summary>
		public void ReadyFoFight(string deviceId)
		{
			if (!EveryoneAcceptedInvite())
				_logger.LogError(typeof(PlayerReadinessController), $"Room. Not everyone accepted invite, but {deviceId} already wants start fight.", null);
			else if (_acceptedFightStart.Contains(deviceId))
				_logger.LogError(typeof(PlayerReadinessController), $"Room. Received repeated fight start accept from {deviceId}", null);
			else
			{
				_acceptedFightStart.Add(deviceId);
				_logger.Log($"Room. {deviceId} accepted fight start. Total: {_acceptedFightStart.Count}/{_totalCount}");
				if (_acceptedFightStart.Count == _totalCount)
					_logger.Log("Room. Everyone is ready to start fight.");
			}
		}

		public bool EveryoneAcceptedInvite()
		{
			return _acceptedInvitesForFight.Count == _totalCount;
		}

		/// <summary>
		/// Also checks the invite count, so both steps must be complete.
		/// </summary>
		public bool EveryoneReadyToStart()
		{
			return _acceptedFightStart.Count == _totalCount && _acceptedInvitesForFight.Count == _totalCount;
		}

		/// <summary>
		/// Resets both steps; the expected total does not change.
		/// </summary>
		public void Clear()
		{
			_acceptedFightStart.Clear();
			_acceptedInvitesForFight.Clear();
		}
	}
}
