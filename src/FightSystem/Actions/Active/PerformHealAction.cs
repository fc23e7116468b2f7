/*
 * Produces a healing Health change for the defender, sized either as a flat amount or as a
 * fraction of the defender's current HealthMax. It runs only when isUsed is set and a roll against
 * chance succeeds. Only the attack phase yields a result.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformHealAction : FightActionBase
{
    public FightStatChange fightStatChange;
    public double chance;

    [Preserve]
    public PerformHealAction(FightActionType fightActionType, ActionContext actionContext) : base(fightActionType,
        actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 100; } }

    public override bool needToSave { get { return true; } }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>(0);
    }

    public override bool CanBeExecutedNow()
    {
        return isUsed && RandomChanceWorked(chance);
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        double result = 0;
        // Point uses amount as the heal itself. Percentage multiplies it by HealthMax, so amount
        // 0.1 on a max of 200 heals 20. Any other changeType leaves result at 0, which the epsilon
        // check below turns into an empty list.
        if (fightStatChange.changeType == ChangeStatType.Point)
            result = fightStatChange.amount;
        else if (fightStatChange.changeType == ChangeStatType.Percentage)
            result = context.GetFightableStatWithCurrentDifference(actionContext.defender, StatCategory.HealthMax,
                         DamageType.None) * fightStatChange.amount;
        // The log reads HealthMax a second time; it only reports and does not affect result.
        logger.Log(declaringType,
            string.Format("target: {0} result: {1} max {2}, fightstChAM{3}", actionContext.defender.GetIdentifier(),
                result, context.GetFightableStatWithCurrentDifference(actionContext.defender, StatCategory.HealthMax,
                    DamageType.None), fightStatChange.amount));
        if (Math.Abs(result) < double.Epsilon)
        {
            return new List<ActionResult>();
        }

        return new List<ActionResult>
        {
            new ActionResult
            {
                // difference is positive here, the opposite sign of the damage actions. The change
                // is marked with the Heal visual type and with no damage modificator or apply
                // type.
                context = actionContext,
                target = actionContext.defender,
                statChange = new StatChange
                {
                    needToSave = needToSave,
                    affectedStat = StatCategory.Health,
                    damageModificator = DamageModificator.None,
                    damageApplyType = DamageApplyType.None,
                    visualChangingType = VisualStatChangingType.Heal,
                    difference = result
                }
            }
        };
    }

    protected override List<ActionResult> DefenseResultDescriptions()
    {
        return new List<ActionResult>(0);
    }

    protected override List<ActionResult> DefaultResultDescription()
    {
        return new List<ActionResult>(0);
    }
}
}
