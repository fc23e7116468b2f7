/*
 * Holds a weapon classification, a wielding type and a damage type. It offers an empty constructor
 * and one that sets all three fields at once.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class WeaponTypeComponent : ItemComponent
    {
        public WeaponType weaponClassification;
        public WieldingType wieldingType;
        public WeaponDamageType weaponDamageType;

        [Preserve]
        public WeaponTypeComponent()
        {

        }

        /// <summary>
        /// Sets all three fields from the arguments in a single call.
        /// </summary>
        [Preserve]
        public WeaponTypeComponent(WeaponType classification, WieldingType wielding, WeaponDamageType damageType)
        {
            weaponClassification = classification;
            wieldingType = wielding;
            weaponDamageType = damageType;
        }
	}
}
