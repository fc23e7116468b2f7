/*
 * Lets the defender block during the defense phase by rolling against its current BlockChance
 * stat. A successful block yields a marker result with the Block modificator and Physical apply
 * type, but with no stat and no amount, so it changes no stat itself. The attack and default
 * phases yield nothing.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformPhysicalBlock : FightActionBase
{
    [Preserve]
    public PerformPhysicalBlock(FightActionType fightActionType, ActionContext actionContext) : base(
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
        // Refuses to run when any result already recorded for the defender carries the Unblockable
        // modificator. Results without a statChange are ignored, and an empty list allows the
        // block.
        return context.GetFightableActionsResults(actionContext.defender)
            .All(a => a.statChange == null || !a.statChange.damageModificator.Equals(DamageModificator.Unblockable));
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        return new List<ActionResult>(0);
    }

    protected override List<ActionResult> DefenseResultDescriptions()
    {
        var blockChance = context.GetFightableStatWithCurrentDifference(actionContext.defender,
            StatCategory.BlockChance, DamageType.None);
        // NextDouble is in [0, 1), so a BlockChance of 0.25 blocks on rolls up to 0.25, and a
        // chance of 1 or more blocks every time.
        if (context.GetRandom().NextDouble() > blockChance)
        {
            return new List<ActionResult>(0);
        }

        logger.Log(declaringType,
            string.Format("target: {0} block success", actionContext.defender.GetIdentifier()));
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
                    damageModificator = DamageModificator.Block,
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
