/*
 * Armor weight classes, with Light as the zero default value.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum ArmorType
    {
        Light,
        Medium,
        Heavy
    }
}
