/*
 * Marks a fightable as Unblockable through a stat change with no affected stat and no damage apply
 * type. The attack phase marks the defender and the defense phase marks the attacker; the default
 * phase adds nothing. It runs when isUsed is set and the chance roll succeeds.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformDisableBlock : FightActionBase
	{
		public double chance = 1.0f;
		
		public PerformDisableBlock(
			FightActionType fightActionType,
			ActionContext actionContext)
			: base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
		
		public override int priority => 30;
		public override bool needToSave => false;
		
		public override List<FightActionBase> AllInternalActions()
		{
			return new List<FightActionBase>();
		}
		
		public override bool CanBeExecutedNow()
		{
			return isUsed && RandomChanceWorked(chance);
		}
		
		protected override List<ActionResult> AttackResultDescriptions()
		{
			logger.Log(declaringType, $"PerformDisableEvasion for {actionContext.defender.GetIdentifier()}");
			return new List<ActionResult>
			{				
				new ActionResult
				{
					// needToSave is false here, so the mark is flagged as not to be saved with the
					// other changes.
					target = actionContext.defender,
					context = actionContext,
					
					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.None,
						damageModificator = DamageModificator.Unblockable,
						damageApplyType = DamageApplyType.None
					}
				}
			};
		}
		
		protected override List<ActionResult> DefenseResultDescriptions()
		{
			return new List<ActionResult>
			{				
				new ActionResult
				{
					// Same Unblockable change as the attack phase, aimed at the attacker instead.
					target = actionContext.attacker,
					context = actionContext,
					
					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.None,
						damageModificator = DamageModificator.Unblockable,
						damageApplyType = DamageApplyType.None
					}
				}
			};
		}
		
		protected override List<ActionResult> DefaultResultDescription()
		{
			return new List<ActionResult>
			{

			};
		}
	}
}
