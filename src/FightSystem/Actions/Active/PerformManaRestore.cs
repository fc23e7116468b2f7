/*
 * Adds mana to the defender in the attack phase, either a fixed amount or a share of the
 * defender's ManaMax as read from the context. The action runs when isUsed is set and the chance
 * roll succeeds; defense and default phases return empty lists.
 */
using System;
using System.Collections.Generic;

using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformManaRestore : FightActionBase
	{
		public FightStatChange fightStatChange;
		public double chance;
		
		[Preserve]
		public PerformManaRestore(
			FightActionType fightActionType,
			ActionContext actionContext)
			: base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
		
		public override int priority => 100;
		public override bool needToSave => true;
		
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
			double restoreMana = 0.0f;
			
			// Point uses amount directly; Percentage multiplies ManaMax by amount, so ManaMax 80
			// with amount 0.25 restores 20. Any other change type leaves 0.
			if (fightStatChange.changeType == ChangeStatType.Point)
				restoreMana = fightStatChange.amount;
			else if (fightStatChange.changeType == ChangeStatType.Percentage)
				restoreMana = context.GetFightableStatWithCurrentDifference(actionContext.defender, StatCategory.ManaMax, DamageType.None) 
					* fightStatChange.amount;
			
			// A zero result, including one from an unhandled change type, yields no result.
			if (Math.Abs(restoreMana) < double.Epsilon)
			{
				return new List<ActionResult>();
			}
			
			return new List<ActionResult>
			{
				new ActionResult
				{
					// The defender is the target even though this runs in the attack phase, and
					// ManaMax is read from the defender too.
					context = actionContext,
					target = actionContext.defender,

					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.Mana,
						damageModificator = DamageModificator.None,
						damageApplyType = DamageApplyType.None,
						visualChangingType = VisualStatChangingType.None,
						difference = restoreMana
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
