/*
 * Holds add, remove or update instructions for hit-based effect containers, with separate incoming
 * and outgoing hit counts for the update. Any container left null prints as empty in ToString.
 */
using GarriNix.Attributes;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Result
{
public class HitBasedEffectsChange
{
    public HitBasedEffectContainer effectToAdd;
    public HitBasedEffectContainer effectToRemove;
    public HitBasedEffectContainer effectToUpdate;
    public int effectToUpdateIncomingHitCount;
    public int effectToUpdateOutcomingHitCount;

    [Preserve]
    public HitBasedEffectsChange()
    {
    }

    public override string ToString()
    {
        // The label effectToUpdateHitCount prints the incoming count.
        return string.Format("effectToAdd{0} effectToRemove{1} effectToUpdate{2} effectToUpdateHitCount{3} effectToUpdateOutcomingHitCount{4}",
            effectToAdd, effectToRemove, effectToUpdate, effectToUpdateIncomingHitCount,
            effectToUpdateOutcomingHitCount);
    }
}
}
