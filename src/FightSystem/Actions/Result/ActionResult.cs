/*
 * Describes one change that a fight action produces for one target. Each action shown fills
 * context or target plus one of statChange or effectChange, and leaves the other parts null.
 */
using GarriNix.Attributes;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.FightSystem.Actions.Result
{
public class ActionResult
{
    public ActionContext context;

    public IFightable target;
    public StatChange statChange;
    public EffectChange effectChange;
    public ItemChange itemChange;
    public ComboChange comboChange;
    public HitBasedEffectsChange hitBasedChange;

    [Preserve]
    public ActionResult()
    {
    }

    public override string ToString()
    {
        // target is null-guarded; the other parts print through their own ToString, or as empty
        // when null.
        return string.Format("context {0} target {1} statChange {2} effectChange {3} itemChange {4} hitBasedChange{5}",
            context, target == null ? null : target.GetIdentifier(), statChange, effectChange, itemChange,
            hitBasedChange);
    }
}
}
