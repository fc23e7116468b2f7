/*
 * Records a new last-repeat date for one over-time effect on the defender, named by
 * effectIdentificator. It runs whenever isUsed is set. The attack phase yields a single
 * EffectChange whose only part is effectToUpdateInfo, and the other phases yield nothing.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformUpdateRepeatableOverTimeEffectUseDate : FightActionBase
{
    public string effectIdentificator;
    public DateTime lastRepeatDate;

    [Preserve]
    public PerformUpdateRepeatableOverTimeEffectUseDate(FightActionType fightActionType, ActionContext actionContext)
        : base(fightActionType, actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 95; } }

    public override bool needToSave { get { return true; } }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>();
    }

    public override bool CanBeExecutedNow()
    {
        return isUsed;
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        // No effect is added or removed. The update names the effect by identifier alone, and
        // lastRepeatDate is taken as set on this instance when the result is built.
        return new List<ActionResult>
        {
            new ActionResult
            {
                context = actionContext,
                target = actionContext.defender,
                effectChange = new EffectChange
                {
                    effectToUpdateInfo = new EffectUpdate
                    {
                        identificator = effectIdentificator,
                        lastRepeatDate = lastRepeatDate,
                    },
                }
            }
        };
    }

    protected override List<ActionResult> DefenseResultDescriptions()
    {
        return new List<ActionResult>();
    }

    protected override List<ActionResult> DefaultResultDescription()
    {
        return new List<ActionResult>();
    }
}
}
