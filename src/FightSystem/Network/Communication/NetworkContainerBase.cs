/*
 * Gives network messages an optional appender carrying a timestamp and command number.
 */
namespace GarriNix.FightSystem.Network.Communication
{
	public abstract class NetworkContainerBase
	{
		public MessageAppender messageAppender;

		/// <summary>
		/// Returns -1 when the message has no appender.
		/// </summary>
		public int MessageNumber()
		{
			return messageAppender?.numberOfCommand ?? -1;
		}

		/// <summary>
		/// Returns -1 when the message has no appender.
		/// </summary>
		public int MessageTime()
		{
			return messageAppender?.timeStamp ?? -1;
		}
	}

	public class MessageAppender
	{
		public int timeStamp;
		public int numberOfCommand;

		public MessageAppender(int timeStamp, int numberOfCommand)
		{
			this.timeStamp = timeStamp;
			this.numberOfCommand = numberOfCommand;
		}

		public override string ToString()
		{
			return $"numberOfCommand: {numberOfCommand}, time: {timeStamp}.";
		}
	}
}
