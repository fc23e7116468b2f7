/*
 * Describes one change to a single stat of a fight participant: the signed amount, which stat it
 * hits, and how the change is classified and shown. FightStats.ApplyResults only applies changes
 * whose needToSave is true.
 */
using GarriNix.Attributes;
using GarriNix.Common.Stats;
namespace GarriNix.FightSystem.Actions.Result
{
	public class StatChange
	{
		public double difference;
		public StatCategory affectedStat;
		public ChangeStatType changeType;
		public ChangeReasonType changeReason;
		public DamageApplyType damageApplyType;
		public DamageType damageType;
		public DamageModificator damageModificator;
		public VisualStatChangingType visualChangingType;
		public DamageType forcedDamageType;
		public bool needToSave;

		[Preserve]
		public StatChange()
		{

		}

		/// <summary>
		/// Lists every field on one line, which helps when logging a whole ResultContainer.
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"difference {0} affectedStat {1} changeType {2} changeReason {3} damageApplyType {4} damageType {5} damageModificator {6} visualChangingType {7} forcedDamageType {8} needToSave {9}",
				difference, affectedStat, changeType, changeReason, damageApplyType, damageType, damageModificator, visualChangingType, forcedDamageType, needToSave);
		}
	}
}
