/*
 * Contract that exposes a weapon's visual stat-changing type and power level.
 */
namespace GarriNix.FightSystem.Visual
{
    public interface IWeaponVFXData
    {
        VisualStatChangingType VisualStatChangingType { get; }
        VFXPowerLevel PowerLevel { get; }
    }
}
