/*
 * Records one device's fight phase and, once it finishes, its result.
 */
using GarriNix.Attributes;

namespace GarriNix.FightSystem.Network.AfterFight
{
	public class FightStatus
	{
		public string deviceId;
		public FightStatusType fightStatusType;
		public ResultOfFight resultOfFight;

		/// <summary>
		/// The result is only stored when the status becomes FinishedPlaying; other statuses leave
		/// the earlier result untouched.
		/// </summary>
		public void SetStatus(FightStatusType fightStatusType,
			ResultOfFight resultOfFight = ResultOfFight.None)
		{
			this.fightStatusType = fightStatusType;
			if (fightStatusType == FightStatusType.FinishedPlaying)
				this.resultOfFight = resultOfFight;
		}

		public override string ToString()
		{
			return $"fightStatusType:{fightStatusType}, resultOfFight:{resultOfFight}";
		}
	}
}
