/*
 * Lets the defender dodge during the defense phase by rolling against its current EvasionChance
 * stat. Success yields a Physical result marked Evasion, with no stat and no amount. The attack
 * and default phases return nothing. That Evasion marker is what PerformPhysicalCritDamage checks
 * for, and it also stops a second evasion here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformPhysicalEvasion : FightActionBase
{
    [Preserve]
    public PerformPhysicalEvasion(FightActionType fightActionType, ActionContext actionContext) : base(
        fightActionType, actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 40; } }

    public override bool needToSave { get { return false; } }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>(0);
    }

    public override bool CanBeExecutedNow()
    {
        // Runs only if no recorded result for the defender is Unevasionable or already an Evasion,
        // so once an evasion is recorded another is refused. Results with a null statChange do not
        // block it.
        return context.GetFightableActionsResults(actionContext.defender)
            .All(a => a.statChange == null ||
                      (!a.statChange.damageModificator.Equals(DamageModificator.Unevasionable) &&
                       !a.statChange.damageModificator.Equals(DamageModificator.Evasion)));
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        return new List<ActionResult>(0);
    }

    protected override List<ActionResult> DefenseResultDescriptions()
    {
        var evasionChance = context.GetFightableStatWithCurrentDifference(actionContext.defender,
            StatCategory.EvasionChance, DamageType.None);
        // Same roll as the block: an EvasionChance of 0.1 succeeds on rolls of 0.1 or less.
        if (context.GetRandom().NextDouble() > evasionChance)
        {
            return new List<ActionResult>(0);
        }

        logger.Log(declaringType,
            string.Format("target: {0} evasion success", actionContext.defender.GetIdentifier()));
        return new List<ActionResult>
        {
            new ActionResult
            {
                target = actionContext.defender,
                context = actionContext,
                statChange = new StatChange
                {
                    needToSave = needToSave,
                    affectedStat = StatCategory.None,
                    damageModificator = DamageModificator.Evasion,
                    damageApplyType = DamageApplyType.Physical
                }
            }
        };
    }

    protected override List<ActionResult> DefaultResultDescription()
    {
        return new List<ActionResult>(0);
    }
}
}
