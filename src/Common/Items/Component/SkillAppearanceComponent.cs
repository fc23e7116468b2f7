/*
 * Pairs a skill appearance key with a SkillAppearanceData object, which the constructor creates
 * with its default values.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component
{
    [RegisteredComponent]
    public class SkillAppearanceComponent : ItemComponent
    {
        public string appearanceId;
        public SkillAppearanceData data;

        [Preserve]
        public SkillAppearanceComponent()
        {
            data = new SkillAppearanceData();
        }
    }

    /// <summary>
    /// Projectile settings for a skill appearance, kept as a separate object inside
    /// SkillAppearanceComponent.
    /// </summary>
    public class SkillAppearanceData
    {
        public float projectileVelocity;
        public BodyPartName targetBodyPartForProjectile;

        [Preserve]
        public SkillAppearanceData()
        {
            // Default values are a projectile velocity of 10 and the head as the projectile's
            // target body part.
            projectileVelocity = 10f;
            targetBodyPartForProjectile = BodyPartName.Head;
        }
    }
}
