/*
 * Defines the containers sent during a fight. EventContainer bundles turn results, fight statuses
 * and player states. RequestContainer carries an item use and its targets. ResponseContainer
 * answers a request through its command number.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Tunnels;
using GarriNix.FightSystem.Network.AfterFight;

// ReSharper disable once CheckNamespace
namespace GarriNix.FightSystem.Network.Communication
{
	public class EventContainer : NetworkContainerBase
	{
		public ResultController resultController;
		public FightStatusController fightStatusController;
		public List<TransportedPlayer> transportedPlayers;

		[Preserve]
		public EventContainer()
		{
		}

		public EventContainer(ResultController resultController, FightStatusController fightStatusController, List<TransportedPlayer> transportedPlayers)
		{
			this.resultController = resultController;
			this.fightStatusController = fightStatusController;
			this.transportedPlayers = transportedPlayers;
		}
	}

	public class RequestContainer : NetworkContainerBase
	{
		public List<string> listOfTargets;
		public string usedItemIdentifier;

		[Preserve]
		public RequestContainer()
		{

		}
	}

	public class ResponseContainer : NetworkContainerBase
	{
		public ResultOfRequest resultOfRequest;
		public string details;

		/// <summary>
		/// The reply echoes the request's command number with a timestamp of -1. errorDetails is
		/// stored in details and stays null on success.
		/// </summary>
		[Preserve]
		public ResponseContainer(int numberOfCommand, ResultOfRequest resultOfRequest,
			string errorDetails = null)
		{
			this.resultOfRequest = resultOfRequest;
			details = errorDetails;

			messageAppender = new MessageAppender(-1, numberOfCommand);
		}
	}
}
