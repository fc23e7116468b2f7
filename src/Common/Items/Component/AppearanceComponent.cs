/*
 * Carries appearance data for an item: two string keys, a body part, four flags for whether gender
 * or race affect the mesh and the material, and an animator key.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component
{
    [RegisteredComponent]
    public class AppearanceComponent : ItemComponent
    {
        public string appearanceIdentificator;
        public string appearanceModelVariation;
        public BodyPartName bodyPart;
        public bool genderAffectsToMesh;
        public bool raceAffectsToMesh;
        public bool genderAffectsToMaterial;
        public bool raceAffectsToMaterial;
        public string animatorId;

		[Preserve]
        public AppearanceComponent()
        {
        }
    }
}
