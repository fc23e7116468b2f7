/*
 * Fixed portal rules as static lookups: the clear count each mastering level needs, the level
 * reached for a given clear count, faction points and reward ids per level, and the mob category
 * for each portal mob type.
 */
using System;
using GarriNix.Common.Mobs;

namespace GarriNix.Common.Portals
{
	public static class PortalStaticInformation
	{
		public static double CalculateFactionPoints(MasteringLevel masteringLevel)
		{
			// The level's value plus one, capped at 5, divided by 5. For example, a level whose
			// value is 1 gives 2 / 5.0 = 0.4, and any value of 4 or more gives 1.0.
			int points = (int) masteringLevel + 1 > 5 ? 5 : (int) masteringLevel + 1;
			return points / 5.0;
		}

		public static string GetRewardIdForMastering(MasteringLevel mastering)
		{
			// A level whose value is 0 has no reward and yields null, as does any value above 5. A
			// value of 1 maps to the first id.
			var masteringIndex = (int)mastering - 1;
			string[] masteringRewardsIds = { "portal_master_0", "portal_master_1", "portal_master_2", "portal_master_3", "portal_master_4" };
			if (masteringIndex < 0 || masteringIndex > 4)
			{
				return null;
			}
			return masteringRewardsIds[masteringIndex];
		}

		/// <summary>
		/// Thresholds are cumulative clear counts. Any other level returns -1.
		/// </summary>
		public static int GetRequiredClearTime(MasteringLevel mastering)
		{
			switch (mastering)
			{
				case MasteringLevel.ZeroShields:
					return 0;
				case MasteringLevel.OneShield:
					return 1;
				case MasteringLevel.TwoShields:
					return 4;
				case MasteringLevel.ThreeShields:
					return 13;
				case MasteringLevel.FourShields:
					return 34;
				case MasteringLevel.FiveShields:
					return 79;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Thresholds are checked in ascending order, so the first one not yet reached decides the
		/// level. For example, 13 clears is not below 13 but is below 34, which gives ThreeShields.
		/// </summary>
		public static MasteringLevel MasteringLevelByClearTimes(int clearTimes)
		{
			if (clearTimes < GetRequiredClearTime(MasteringLevel.OneShield))
				return MasteringLevel.ZeroShields;
			if (clearTimes < GetRequiredClearTime(MasteringLevel.TwoShields))
				return MasteringLevel.OneShield;
			if (clearTimes < GetRequiredClearTime(MasteringLevel.ThreeShields))
				return MasteringLevel.TwoShields;
			if (clearTimes < GetRequiredClearTime(MasteringLevel.FourShields))
				return MasteringLevel.ThreeShields;
			if (clearTimes < GetRequiredClearTime(MasteringLevel.FiveShields))
				return MasteringLevel.FourShields;
			return MasteringLevel.FiveShields;
		}

		public static MobCategory GetCategoryByPortalType(MobTypeInPortal mobTypeInPortal)
		{
			switch (mobTypeInPortal)
			{
				case MobTypeInPortal.None:
					return MobCategory.None;
				case MobTypeInPortal.Regular:
					return MobCategory.PortalRegular;
				case MobTypeInPortal.Boss:
					return MobCategory.PortalBoss;
				case MobTypeInPortal.Unique:
					return MobCategory.Unique;
				// All maps to None, as None itself does. Undefined values throw.
				case MobTypeInPortal.All:
					return MobCategory.None;
				default:
					throw new ArgumentOutOfRangeException(nameof(mobTypeInPortal), mobTypeInPortal, null);
			}
		}
	}

}
