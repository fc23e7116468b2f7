/*
 * Sends part of the defender's Health change back to the attacker during the defense phase. It
 * sums every Health difference already recorded for the defender, scales the sum by amount and
 * emits it as a Pure Health change on the attacker, shown as a reflection. The attack and default
 * phases add nothing, and the action runs when isUsed is set and the chance roll succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformDamageReflection : FightActionBase
	{
		public double chance;
		public double amount;
		
		public PerformDamageReflection(
			FightActionType fightActionType,
			ActionContext actionContext)
			: base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
		
		public override int priority => 60;
		public override bool needToSave => true;
		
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
			return new List<ActionResult>
			{

			};
		}
		
		protected override List<ActionResult> DefenseResultDescriptions()
		{
			// The sum takes in every Health result recorded for the defender, so healing offsets
			// damage in the total.
			double damage = context
				.GetFightableActionsResults(actionContext.defender)
				.Where(a => a.statChange?.affectedStat == StatCategory.Health)
				.Sum(a => a.statChange.difference);
			
			// No net recorded Health change means nothing to reflect.
			if (damage == 0)
			{
				return new List<ActionResult>(0);
			}
			
			// With damage -40 and amount 0.25 the value is -10, so the attacker loses 10 health as
			// Pure damage, shown as a reflection.
			double reflectionDamage = damage * amount;
			
			
			logger.Log(declaringType, $"target: {actionContext.attacker.GetIdentifier()} incoming dmg:{damage} amount {amount} result{reflectionDamage}");
			
			if (Math.Abs(reflectionDamage) < double.Epsilon)
			{
				return new List<ActionResult>();
			}
			
			return new List<ActionResult>
			{
				new ActionResult
				{
					// Pure apply type with no modificator; the attacker's own defense stat plays
					// no part in this value.
					context = actionContext,
					target = actionContext.attacker,

					statChange = new StatChange
					{
						needToSave = needToSave,
						
						affectedStat = StatCategory.Health,
						damageModificator = DamageModificator.None,
						damageApplyType = DamageApplyType.Pure,
						visualChangingType = VisualStatChangingType.Reflection,
						difference = reflectionDamage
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
