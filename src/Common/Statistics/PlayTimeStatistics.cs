using System;

namespace GarriNix.Common.Statistics
{
	/// <summary>
	/// Play time tracking, with all timestamps in UTC.
	/// </summary>
	public class PlayTimeStatistics
	{
		public DateTime timeOfRegistration;
		public DateTime lastLoginTime;
		public DateTime lastLogOutTime;
		public TimeSpan totalTimeInGame;

		public PlayTimeStatistics()
		{
			timeOfRegistration = DateTime.UtcNow;
			lastLoginTime = DateTime.UtcNow;
		}
		public void SetLoginStatistics()
		{
			lastLoginTime = DateTime.UtcNow;
		}

		public void SetLogOutStatistics()
		{
			// Adds the current session; a logout without a fresh login adds nothing, as that
			// session was counted at the first logout.
			var sessionCounted = lastLogOutTime > lastLoginTime;
			lastLogOutTime = DateTime.UtcNow;
			if (!sessionCounted)
				totalTimeInGame += lastLogOutTime - lastLoginTime;
			// Truncates to whole seconds; 1h2m3.7s becomes 1h2m3s.
			totalTimeInGame = new TimeSpan(totalTimeInGame.Days, totalTimeInGame.Hours, totalTimeInGame.Minutes, totalTimeInGame.Seconds);
		}
	}
}
