/*
 * Damage elements: physical, fire, electric, cold, chaos and water, after None.
 */
namespace GarriNix.Common.Stats
{
    public enum DamageType
    {
        None,
        Physical,
        Fire,
        Electric,
        Cold,
        Chaos,
        Water,
    }
}
