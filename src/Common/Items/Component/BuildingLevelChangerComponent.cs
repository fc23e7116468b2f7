/*
 * Maps building levels to BuildingLevelSettings entries and answers level queries over that list.
 * ChangeItemOnLevel replaces an item's BuildingInfoComponent with one holding the settings for the
 * given level. The feature queries compare each level's availableFeatures against the list at the
 * highest level.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items.Building;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class BuildingLevelChangerComponent : LevelChangerComponent
	{
		public List<BuildingLevelSettings> buildingLevelSettings;

		[Preserve]
		public BuildingLevelChangerComponent()
		{
			buildingLevelSettings = new List<BuildingLevelSettings>();
		}

		public override void ChangeItemOnLevel(int level, Item defaultItem)
		{
			// Only the first entry whose level matches is used; if none matches, the item is left
			// untouched.
			var settings = buildingLevelSettings.FirstOrDefault(a => a.level == level);

			if (settings == null) {
				return;
			}

			// Existing info is removed first so the item carries only the new level's info rather
			// than a stale copy beside it.
			if (defaultItem.GetComponent<BuildingInfoComponent>() != null) {
				defaultItem.RemoveAllComponentsOfType<BuildingInfoComponent>();
			}

			defaultItem.AddComponent(new BuildingInfoComponent
			{
				currentSettings = settings
			});
		}

		public BuildingLevelSettings GetSettingsOnLevel(int level)
		{
			return buildingLevelSettings.FirstOrDefault(a => a.level == level);
		}

		public int GetMaxLevel()
		{
			// Max throws on an empty list, so callers need at least one settings entry.
			return buildingLevelSettings.Max(a => a.level);
		}

		public List<string> GetAllFeaturesIds()
		{
			return buildingLevelSettings.FirstOrDefault(a => a.level == GetMaxLevel())?.availableFeatures;
		}

		public List<string> GetNotAvailableFeatures(int currentLevel)
		{
			var result = new List<string>();
			var settingsOnCurrentLevel = buildingLevelSettings.FirstOrDefault(a => a.level == currentLevel);

			if (settingsOnCurrentLevel == null)
				return result;

			var maxLevelSettings = buildingLevelSettings.FirstOrDefault(a => a.level == GetMaxLevel());

			if (maxLevelSettings == null)
				return result;

			// Returns features present at the max level but missing at the current level; for
			// example, max {a,b,c} and current {a} give {b,c}.
			return maxLevelSettings.availableFeatures.Where(a => !settingsOnCurrentLevel.availableFeatures.Contains(a)).ToList();
		}

		public int GetLevelOnWhichFeatureIsAvailable(string featureId)
		{
			// Min throws when no level lists the feature.
			return buildingLevelSettings.Where(a => a.availableFeatures.Contains(featureId)).Min(a => a.level);
		}
	}
}
