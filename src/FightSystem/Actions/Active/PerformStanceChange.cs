/*
 * Swaps the attacker's stance in one result. The first Stance over-time effect currently on the
 * attacker is removed, and a new endless Stance effect built from this action's fields is added.
 * It runs whenever isUsed is set, and only the attack phase yields a result.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformStanceChange : FightActionBase
{
    public string stanceIdentificator;
    public string spriteIdentificator;
    public string description;
    public List<FightActionBase> stanceActions;

    [Preserve]
    public PerformStanceChange(FightActionType fightActionType, ActionContext actionContext) : base(fightActionType,
        actionContext)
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
        return isUsed;
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        // FirstOrDefault gives null when the attacker has no stance, so effectToRemove is then
        // null and only the add part carries anything. If several Stance effects exist, only the
        // first is replaced.
        var currentStance = actionContext.attacker.GetOverTimeEffects()
            .effects.FirstOrDefault(a => a.type == OverTimeEffectType.Stance);
        return new List<ActionResult>
        {
            new ActionResult
            {
                // The new stance gets no duration and a useChance of 1. The Buff from
                // PerformAddPassiveOverTimeEffect instead takes both from configuration.
                context = actionContext,
                target = actionContext.attacker,
                effectChange = new EffectChange
                {
                    effectToRemove = currentStance,
                    effectToAdd = new OverTimeEffect
                        {
                            identificator = stanceIdentificator,
                            spriteIdentificator = spriteIdentificator,
                            description = description,
                            fightActions = stanceActions,
                            type = OverTimeEffectType.Stance,
                            endless = true,
                            useChance = 1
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
