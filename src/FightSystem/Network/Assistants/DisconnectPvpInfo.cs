/*
 * Pairs a device id with the message appender tied to its disconnect.
 */
using GarriNix.FightSystem.Network.Communication;

namespace GarriNix.FightSystem.Network.Assistants
{
	public class DisconnectPvpInfo
	{
		public string deviceId;
		public MessageAppender messageAppender;
	}
}
