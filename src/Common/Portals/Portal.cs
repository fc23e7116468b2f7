/*
 * Holds the state of one portal on the map: its position, tile, mobs and the number of times it
 * has been cleared. Each mob is added as a group with a single set of generation parameters. Mobs
 * are found or removed by matching an identifier inside those parameters.
 * CheckIfNeedToGenerateNewMobs is where a clear is counted. Once no regular or boss mob remains,
 * it flags a mastering reward if this clear reaches the next level, then raises clearTimes.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.GeoLocationMap;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation;
using GarriNix.Common.Mobs.Generation.Parameters;

using System.Linq;

namespace GarriNix.Common.Portals
{
	public class Portal
	{
		public GeoPos geoPositionOfPortal;
		public string tileId;
		public List<PortalsMob> portalMobs;
		public int clearTimes;
		public bool needToRewardForMastering;

		[Preserve]
		public Portal()
		{
			geoPositionOfPortal = new GeoPos();
			clearTimes = 0;
			portalMobs = new List<PortalsMob>();
		}

		public PortalsMob GetIdenticalPortalUnit(UnitGenerationParameters parameters)
		{
			return portalMobs.FirstOrDefault(mob => mob.unitGroup.unitsGenerationParameters.Any(a=>a.IsIdentical(parameters))); 
		}


		public bool AddMobToPortal(UnitGenerationParameters generationParameters, MobTypeInPortal mobTypeInPortal)
		{
			portalMobs.Add(new PortalsMob()
			{
				unitGroup = new RandomUnitGroup()
				{
					unitsGenerationParameters = new List<UnitGenerationParameters>()
					{
						generationParameters
					}
				},
				mobTypeInPortal = mobTypeInPortal
			});

			return true;
		}

		public int DeleteMobById(string uniqueId)
		{
			// Returns the number of mobs removed. Every mob whose parameters carry the identifier
			// is removed, not just the first.
			return portalMobs.RemoveAll(mob => mob.unitGroup.unitsGenerationParameters.Any(a=>string.Equals(a.identificator,uniqueId)));
		}


		public bool CheckIfNeedToGenerateNewMobs()
		{
			bool hasBoss = portalMobs.Any(a => a.mobTypeInPortal == MobTypeInPortal.Boss);
			bool hasRegular = portalMobs.Any(a => a.mobTypeInPortal == MobTypeInPortal.Regular);
			// Only regular and boss mobs block a clear. Unique or other mobs left in the list do
			// not.
			if (hasRegular || hasBoss)
			{
				return false;
			}

			// This must run before the increment because it compares against the count before this
			// clear. For example, at 3 clears the level is OneShield and TwoShields needs 4. Since
			// 4 - 3 == 1, this clear earns the reward.
			SetNewMasteringInfo();
			clearTimes++;
			return true;
		}

		private void SetNewMasteringInfo()
		{
			var currentMastering = LevelOfMastering();
			// There is no level above FiveShields, so no reward flag is set beyond it.
			if (currentMastering == MasteringLevel.FiveShields)
			{
				return;
			}
			var nextMastering = (MasteringLevel)((int)currentMastering + 1);
			var nextClearTimesRequired = PortalStaticInformation.GetRequiredClearTime(nextMastering);
			if (nextClearTimesRequired - clearTimes == 1)
			{
				// The flag is only set here; this class never clears it.
				needToRewardForMastering = true;
			}
		}

		public PortalsMob GetMobById(string uniqueId)
		{
			return portalMobs.FirstOrDefault(portalsMob => portalsMob.unitGroup.unitsGenerationParameters.Any(a=>string.Equals(a.identificator, uniqueId)));
		}

		public MasteringLevel LevelOfMastering()
		{
			return PortalStaticInformation.MasteringLevelByClearTimes(clearTimes);
		}


	}
}
