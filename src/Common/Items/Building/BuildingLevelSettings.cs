/*
 * Describes one building level: its number, prefab and sprite references, description text and the
 * features available at that level.
 */
namespace GarriNix.Common.Items.Building
{
    using System.Collections.Generic;
    using GarriNix.Attributes;

    public class BuildingLevelSettings
    {
        public int level;
        public string prefabName;
        public string description;
        public string spriteId;
        public List<string> availableFeatures;

        [Preserve]
        public BuildingLevelSettings()
        {
        }


    }
}
