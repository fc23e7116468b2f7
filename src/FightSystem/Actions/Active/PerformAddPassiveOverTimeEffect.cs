/*
 * Builds a single result that attaches a new Buff over-time effect to the defender, filled in from
 * this action's public fields. CanBeExecutedNow requires isUsed and a roll against useChance. Only
 * the attack phase yields a result; the defense and default phases return empty lists. The same
 * useChance value is also copied into the created effect, so it gates both this action and the
 * effect it creates.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Active
{
public class PerformAddPassiveOverTimeEffect : FightActionBase
{
    public string effectsIdentificator;
    public string spriteIdentificator;
    public string description;
    public bool endless;
    public double useChance;
    public double durationInSeconds;
    public List<FightActionBase> overTimeActions;

    [Preserve]
    public PerformAddPassiveOverTimeEffect(FightActionType fightActionType, ActionContext actionContext) : base(
        fightActionType, actionContext)
    {
        this.fightActionType = fightActionType;
        this.actionContext = actionContext;
    }

    public override int priority { get { return 90; } }

    public override bool needToSave { get { return true; } }

    public override List<FightActionBase> AllInternalActions()
    {
        return new List<FightActionBase>();
    }

    public override bool CanBeExecutedNow()
    {
        // && short-circuits, so RandomChanceWorked is only called when isUsed is true.
        return isUsed && RandomChanceWorked(useChance);
    }

    protected override List<ActionResult> AttackResultDescriptions()
    {
        return new List<ActionResult>
        {
            new ActionResult
            {
                // The target is actionContext.defender, not the attacker. The effect's
                // fightActions is assigned the overTimeActions list reference itself, not a copy.
                context = actionContext,
                target = actionContext.defender,
                effectChange = new EffectChange
                {
                    effectToAdd = new OverTimeEffect
                    {
                        identificator = effectsIdentificator,
                        spriteIdentificator = spriteIdentificator,
                        description = description,
                        fightActions = overTimeActions,
                        type = OverTimeEffectType.Buff,
                        endless = endless,
                        useChance = useChance,
                        durationInSeconds = durationInSeconds
                    }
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
