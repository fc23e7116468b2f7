/*
 * Adds critical damage on top of the physical Health changes already recorded for the defender.
 * CanBeExecutedNow turns false once the defender has a Physical result marked Evasion, such as
 * those PerformPhysicalEvasion and PerformUnconditionalEvasion produce. The attack phase rolls
 * against the attacker's CriticalHitChance. On success it scales the summed physical damage by
 * CriticalHitMultiplierPercentage into a separate Pure result marked Critical.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformPhysicalCritDamage : FightActionBase
{
    [Preserve]
    public PerformPhysicalCritDamage(FightActionType fightActionType, ActionContext actionContext) : base(
        fightActionType, actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 55; } }

    public override bool needToSave { get { return true; } }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>(0);
    }

    public override bool CanBeExecutedNow()
    {
        return !context
            .GetFightableActionsResults(actionContext.defender).Any(diff =>
                diff.statChange != null &&
                diff.statChange.damageApplyType == DamageApplyType.Physical &&
                diff.statChange.damageModificator == DamageModificator.Evasion);
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        var critChance = context.GetFightableStatWithCurrentDifference(actionContext.attacker,
            StatCategory.CriticalHitChance, DamageType.None);
        var random = context.GetRandom().NextDouble();
        if (random > critChance)
        {
            return new List<ActionResult>(0);
        }

        var critMultiplier = context.GetFightableStatWithCurrentDifference(actionContext.attacker,
            StatCategory.CriticalHitMultiplierPercentage, DamageType.None);
        // Only physical changes to Health are summed, and their signs are kept. Damage results of
        // −40 and −10 sum to −50, and a multiplier of 0.5 then gives −25 of extra damage.
        var physicalDamage = context
            .GetFightableActionsResults(actionContext.defender)
            .Select(a => a.statChange)
            .Where(a => a != null && a.damageApplyType == DamageApplyType.Physical && a.affectedStat == StatCategory.Health)
            .Sum(a => a.difference);
        // With no physical Health damage recorded there is nothing to scale, so a successful roll
        // can still return nothing.
        if (physicalDamage == 0)
        {
            return new List<ActionResult>(0);
        }

        var critDamage = physicalDamage * critMultiplier;
        logger.Log(declaringType, string.Format("target: {0} crit damage: {1}", actionContext.defender.GetIdentifier(),
            critDamage));
        // A multiplier of 0 also ends here with an empty list.
        if (critDamage == 0)
        {
            return new List<ActionResult>();
        }

        return new List<ActionResult>
        {
            new ActionResult
            {
                // The result is marked Pure, not Physical, so a later sum through the filter above
                // would not count it.
                context = actionContext,
                target = actionContext.defender,
                statChange = new StatChange
                {
                    needToSave = needToSave,
                    affectedStat = StatCategory.Health,
                    damageModificator = DamageModificator.Critical,
                    damageApplyType = DamageApplyType.Pure,
                    difference = critDamage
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
