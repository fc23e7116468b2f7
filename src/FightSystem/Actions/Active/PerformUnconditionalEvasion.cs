/*
 * Grants the defender an evasion without consulting any stat. CanBeExecutedNow is only a roll
 * against the configured chance, and once that passes the defense phase always returns a Physical
 * result marked Evasion.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformUnconditionalEvasion : FightActionBase
{
    public double chance;

    [Preserve]
    public PerformUnconditionalEvasion(FightActionType fightActionType, ActionContext actionContext) : base(
        fightActionType, actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 30; } }

    public override bool needToSave { get { return false; } }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>(0);
    }

    public override bool CanBeExecutedNow()
    {
        // Unlike the other chance-gated actions here, this does not check isUsed. It also ignores
        // Unevasionable or existing Evasion results on the defender.
        return RandomChanceWorked(chance);
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        return new List<ActionResult>(0);
    }

    protected override List<ActionResult> DefenseResultDescriptions()
    {
        logger.Log(declaringType,
            string.Format("target: {0} unconditional evasion success", actionContext.defender.GetIdentifier()));
        return new List<ActionResult>
        {
            new ActionResult
            {
                // The marker matches the one PerformPhysicalEvasion produces. Once it is recorded,
                // PerformPhysicalCritDamage is refused and a later PerformPhysicalEvasion check
                // fails.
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
