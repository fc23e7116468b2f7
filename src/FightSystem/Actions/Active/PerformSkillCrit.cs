/*
 * Runs a list of nested actions as a critical bonus when the attacker's CriticalHitChance roll
 * succeeds in the attack phase. Setup forwards the same action type and context to every nested
 * action. Before their results are collected, each one is also given this action's logger and
 * context, so the nested actions share this action's state.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformSkillCrit : FightActionBase
{
    public List<FightActionBase> critActions;

    [Preserve]
    public PerformSkillCrit(FightActionType fightActionType, ActionContext actionContext) : base(
        fightActionType, actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 10; } }

    public override bool needToSave { get { return false; } }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>();
    }

    public override bool CanBeExecutedNow()
    {
        return isUsed;
    }

    public override void Setup(FightActionType actionType, ActionContext actionContext)
    {
        base.Setup(actionType, actionContext);

        // critActions must be non-null here, because iterating a null list throws.
        foreach (var action in critActions)
        {
            action.Setup(actionType, actionContext);
        }
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        var critChance = context.GetFightableStatWithCurrentDifference(actionContext.attacker,
            StatCategory.CriticalHitChance, DamageType.None);
        var random = context.GetRandom().NextDouble();
        logger.LogImportant(declaringType,
            string.Format("crit chance: {0} random {1}", critChance, random));
        // A roll above critChance returns nothing. Otherwise the nested results are returned in
        // critActions order.
        return random > critChance ? new List<ActionResult>() : GetActionsResults();
    }

    protected override List<ActionResult> DefenseResultDescriptions()
    {
        return new List<ActionResult>();
    }

    protected override List<ActionResult> DefaultResultDescription()
    {
        return new List<ActionResult>();
    }

    private List<ActionResult> GetActionsResults()
    {
        var critActionsResults = new List<ActionResult>();
        foreach (var action in critActions)
        {
            // Each nested action is pointed at this action's logger and context right before its
            // GetResultDescriptions call.
            action.logger = logger;
            action.context = context;
            critActionsResults.AddRange(action.GetResultDescriptions());
        }

        return critActionsResults;
    }
}
}
