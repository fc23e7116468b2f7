/*
 * Over-time effect edits for one ActionResult. Any part may be null, and PerformStanceChange fills
 * add and remove in the same change.
 */
using GarriNix.Attributes;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Result
{
public class EffectChange
{
    public OverTimeEffect effectToAdd;
    public OverTimeEffect effectToRemove;
    public EffectUpdate effectToUpdateInfo;

    [Preserve]
    public EffectChange()
    {
    }
}
}
