/*
 * Defines the invite request and response messages exchanged before a fight.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.FightSystem.Network.BeforeFight
{
	public class InviteRequest
	{
		public List<string> playersToInviteList;

		[Preserve]
		public InviteRequest()
		{

		}

		/// <summary>
		/// Wraps a single invite target into a one-element list.
		/// </summary>
		public InviteRequest(string targetOfInvite)
		{
			playersToInviteList = new List<string> { targetOfInvite };
		}

		public InviteRequest(List<string> playersToInviteList)
		{
			this.playersToInviteList = playersToInviteList;
		}
	}

	public class InviteResponse
	{
		public InviteReponseType inviteReponseType;
		public bool response;

		[Preserve]
		public InviteResponse()
		{

		}
	}
}
