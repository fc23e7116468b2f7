/*
 * Removes a given over-time effect from a given fightable. Both come from the public target and
 * effectToRemove fields, not from actionContext. It can always run, and its only result comes from
 * the default phase; the attack and defense phases return nothing.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformRemoveOverTimeEffect : FightActionBase
{
    public IFightable target;
    public OverTimeEffect effectToRemove;

    [Preserve]
    public PerformRemoveOverTimeEffect(FightActionType fightActionType, ActionContext actionContext) : base(
        fightActionType, actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 100; } }

    public override bool needToSave { get { return true; } }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>();
    }

    public override bool CanBeExecutedNow()
    {
        return true;
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        return new List<ActionResult>();
    }

    protected override List<ActionResult> DefenseResultDescriptions()
    {
        return new List<ActionResult>();
    }

    protected override List<ActionResult> DefaultResultDescription()
    {
        // The result carries no context, only the target field and an EffectChange whose sole part
        // is effectToRemove. Neither field is checked for null here.
        return new List<ActionResult>
        {
            new ActionResult
            {
                target = target,
                effectChange = new EffectChange
                {
                    effectToRemove = effectToRemove
                }
            }
        };
    }
}
}
