/*
 * Computes magic-type Health damage from one stat pair. The attack side is an attack stat scaled
 * by fightStatChange.amount, and it is combined with the matching defense stat so damage shrinks
 * as defense grows. CanBeExecutedNow requires isUsed and a roll against chance. The attack phase
 * damages the defender. The defense phase builds a Health change on actionContext.attacker and
 * logs its figures. The _attackValue field carries the attack figure from the attack phase into
 * the defense phase on the same instance.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformBasicPercentageAttack : FightActionBase
{
    public FightStatChange fightStatChange;
    public double chance;
    /// <summary>
    /// Set by AttackResultDescriptions and kept on the instance between calls.
    /// DefenseResultDescriptions reuses it and treats 0 as not yet computed.
    /// </summary>
    private double _attackValue;

    [Preserve]
    public PerformBasicPercentageAttack(FightActionType fightActionType, ActionContext actionContext) : base(
        fightActionType, actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 51; } }

    public override bool needToSave { get { return true; } }

    public virtual List<DamageApplyType> AllDamageTypeAffected()
    {
        return new List<DamageApplyType> {DamageApplyType.Magic};
    }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>(0);
    }

    public override bool CanBeExecutedNow()
    {
        return isUsed && RandomChanceWorked(chance);
    }

    /// <summary>
    /// A forced damage type on the attacker overrides the configured one for this call only.
    /// </summary>
    protected override List<ActionResult> AttackResultDescriptions()
    {
        // A forced type of None means no override, and the configured fightStatChange.damageType
        // is then used for both the defense and attack lookups.
        var employedDamageType = context.GetForcedDamageType(actionContext.attacker);
        var statAffectedDamageType =
            employedDamageType != DamageType.None ? employedDamageType : fightStatChange.damageType;

        var defenseValue = context.GetFightableStatWithCurrentDifference(actionContext.defender,
            StatsStaticInformation.GetDefenseStatForAttackStat(fightStatChange.affectedStat), statAffectedDamageType);
        // amount scales the raw attack stat: a stat of 80 with amount 1.5 gives an attack value of
        // 120.
        _attackValue = context.GetFightableStatWithCurrentDifference(actionContext.attacker,
                           fightStatChange.affectedStat,
                           statAffectedDamageType) *
                       fightStatChange.amount;
        // Reduction is attack × attack / (attack + defense). Attack 100 against defense 50 gives
        // 100 × (1 − 50/150), about 66.7 damage. If both are 0 there is no damage.
        if (_attackValue + defenseValue == 0)
        {
            return new List<ActionResult>();
        }

        var defenseShare = defenseValue / (_attackValue + defenseValue);
        var total = (1 - defenseShare) * _attackValue;
        // An attack value of 0 against positive defense gives a defenseShare of 1 and a total of
        // exactly 0, so nothing is returned rather than a zero-damage result.
        if (Math.Abs(total) < double.Epsilon)
        {
            return new List<ActionResult>();
        }

        return new List<ActionResult>
        {
            new ActionResult
            {
                // The damage is negated into difference, so a total of 66.7 becomes a Health
                // change of −66.7. The apply type is fixed to Magic here.
                target = actionContext.defender,
                context = actionContext,
                statChange = new StatChange
                {
                    needToSave = needToSave,
                    affectedStat = StatCategory.Health,
                    damageModificator = DamageModificator.Normal,
                    damageApplyType = DamageApplyType.Magic,
                    visualChangingType = fightStatChange.visualStatChangingType,
                    difference = -total
                }
            }
        };
    }

    protected override List<ActionResult> DefenseResultDescriptions()
    {
        // Recomputes only when the attack phase has not run or produced 0. Unlike the attack path,
        // it ignores any forced damage type and uses fightStatChange.damageType directly.
        if (_attackValue == 0)
            _attackValue = context.GetFightableStatWithCurrentDifference(actionContext.attacker,
                               fightStatChange.affectedStat,
                               fightStatChange.damageType) *
                           fightStatChange.amount;
        // In this phase both the defense and attack values are read from actionContext.attacker,
        // and the returned change also targets the attacker.
        var defenseValue = context.GetFightableStatWithCurrentDifference(actionContext.attacker,
            StatsStaticInformation.GetDefenseStatForAttackStat(fightStatChange.affectedStat), fightStatChange.damageType);
        if (_attackValue + defenseValue == 0)
        {
            return new List<ActionResult>();
        }

        var defenseShare = defenseValue / (_attackValue + defenseValue);
        var total = (1 - defenseShare) * _attackValue;
        logger.LogImportant(declaringType,
            String.Format("target: {0} ", actionContext.attacker.GetIdentifier()) +
            String.Format("basic percentage attack {0} ", fightStatChange.affectedStat) +
            String.Format("defense value {0} ", defenseValue) +
            String.Format("attack value {0} | ", _attackValue) +
            String.Format("result: {0}", total));
        return new List<ActionResult>
        {
            new ActionResult
            {
                target = actionContext.attacker,
                context = actionContext,
                statChange = new StatChange
                {
                    needToSave = needToSave,
                    affectedStat = StatCategory.Health,
                    damageModificator = DamageModificator.Normal,
                    damageApplyType = DamageApplyType.Magic,
                    visualChangingType = fightStatChange.visualStatChangingType,
                    difference = -total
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
