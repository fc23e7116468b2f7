/*
 * Gives out increasing command numbers for one device.
 */
namespace GarriNix.FightSystem.Network.Assistants
{
	public class CommandCounter
	{
		public string deviceId;
		public int commandNumber;

		public int GetNext()
		{
			// Returns the current number and then increments it, so a fresh counter yields 0, 1,
			// 2.
			return commandNumber++;
		}
	}
}
