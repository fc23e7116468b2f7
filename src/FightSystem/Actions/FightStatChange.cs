/*
 * Describes one stat bonus: the stat, the damage type, whether amount is points or a percentage,
 * and the visual data exposed through IWeaponVFXData. Format renders it as text. CanBeComposed and
 * Compose merge two changes whose settings all match by adding their amounts.
 */
using System.Text;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Visual;

namespace GarriNix.FightSystem.Actions
{
	public class FightStatChange : IWeaponVFXData
	{
		public ChangeStatType changeType;
		public StatCategory affectedStat;
		public DamageType damageType;
		public VisualStatChangingType visualStatChangingType;
		public VFXPowerLevel vfxPowerLevel;
		public double amount;

		[Preserve]
		public FightStatChange()
		{
		}

		public VisualStatChangingType VisualStatChangingType => visualStatChangingType;
		public VFXPowerLevel PowerLevel => vfxPowerLevel;

		public string Format()
		{
			var builder = new StringBuilder();
			// The plus sign is always written, so a negative amount prints as "+-5".
			builder.Append("+");
			if (changeType == ChangeStatType.Percentage)
			{
				// Percentage amounts are fractions: 0.5 prints as "+50%".
				builder.Append(amount * 100d);
				builder.Append("%");
			}
			else
			{
				builder.Append(amount);
			}

			return builder.ToString();
		}

		public bool CanBeComposed(FightStatChange secondFightStatChange)
		{
			if (changeType != secondFightStatChange.changeType) return false;
			if (affectedStat != secondFightStatChange.affectedStat) return false;
			if (damageType != secondFightStatChange.damageType) return false;
			if (visualStatChangingType != secondFightStatChange.visualStatChangingType) return false;
			if (vfxPowerLevel != secondFightStatChange.vfxPowerLevel) return false;

			return true;
		}

		public void Compose(FightStatChange secondFightStatChange)
		{
			// Only amount is summed; the other fields are not checked here, so call CanBeComposed
			// first.
			amount += secondFightStatChange.amount;
		}
	}
}
