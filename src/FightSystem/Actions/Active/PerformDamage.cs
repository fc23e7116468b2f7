/*
 * Computes one Health loss for the defender in the attack phase from an attack stat and the
 * matching defense stat, both read from the context with the changes already made this turn. The
 * action runs only when isUsed is set, the chance roll succeeds and no result already recorded for
 * the defender carries an Evasion or Block modificator. The damage type comes from the context's
 * forced type for the attacker when one is set, else from fightStatChange.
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
	public class PerformDamage : FightActionBase
	{
		public FightStatChange fightStatChange;
		public double chance = 1.0f;

		[Preserve]
		public PerformDamage(
			FightActionType fightActionType,
			ActionContext actionContext)
			: base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
		
		public override int priority => 50;
		public override bool needToSave => true;
		
		/// <summary>
		/// Returns an empty list here; derived damage actions can override it.
		/// </summary>
		public virtual List<DamageApplyType> AllDamageTypeAffected()
		{
			return new List<DamageApplyType>();
		}
		
		public override List<FightActionBase> AllInternalActions()
		{
			return new List<FightActionBase>();
		}
		
		public override bool CanBeExecutedNow()
		{
			// Any defender result whose statChange has Evasion or Block cancels the hit; results
			// without a statChange are ignored.
			return isUsed && 
			       RandomChanceWorked(chance) &&
			       context.GetFightableActionsResults(actionContext.defender).All(a => a.statChange == null ||
			                                                                            !a.statChange.damageModificator.Equals(DamageModificator.Evasion) &&
			                                                                            !a.statChange.damageModificator.Equals(DamageModificator.Block));
		}
		
		protected override List<ActionResult> AttackResultDescriptions()
		{
			if (fightStatChange.affectedStat == StatCategory.None)
			{
				return new List<ActionResult>();
			}
			
			
			// Any forced type other than None replaces the configured damageType.
			DamageType forcedDamageType = context.GetForcedDamageType(actionContext.attacker);
			DamageType damageType = forcedDamageType != DamageType.None ? forcedDamageType : fightStatChange.damageType;
			
			double attackStat = context.GetFightableStatWithCurrentDifference(actionContext.attacker, fightStatChange.affectedStat, damageType);
			double defenseStat = context.GetFightableStatWithCurrentDifference(actionContext.defender, StatsStaticInformation.GetDefenseStatForAttackStat(fightStatChange.affectedStat), damageType);
			
			double plusDamage = 0f;
			// Point adds amount as is; Percentage adds a share of the attack stat, so attack 100
			// with amount 0.2 becomes 120. Other change types add nothing.
			if (fightStatChange.changeType == ChangeStatType.Point) 
				plusDamage = fightStatChange.amount;
			else if (fightStatChange.changeType == ChangeStatType.Percentage)
				plusDamage = attackStat * fightStatChange.amount;
			
			attackStat += plusDamage;
			
			// Damage is attack squared over attack plus defense. With attack 100 and defense 50 it
			// is 100 * (1 - 50/150) ≈ 66.7. If both are 0 there is no damage.
			if (attackStat + defenseStat == 0)
			{
				return new List<ActionResult>();
			}

			double damagePercentage = defenseStat / (attackStat + defenseStat); 
			double damage = (1.0f - damagePercentage) * attackStat;
			
			// Near-zero results are dropped so no zero-damage entry is produced.
			if (Math.Abs(damage) < double.Epsilon)
			{
				return new List<ActionResult>();
			}
			
			// Only Physical maps to physical application; every other type, None included, is
			// applied as Magic.
			DamageApplyType damageApplyType = damageType == DamageType.Physical ? DamageApplyType.Physical : DamageApplyType.Magic;
			
			return new List<ActionResult>
			{
				new ActionResult
				{
					// The loss is stored as a negative Health difference on the defender, for
					// example -66.7 from the trace above.
					target = actionContext.defender,
					context = actionContext,
										
					statChange = new StatChange
					{
						needToSave = needToSave,
						
						affectedStat = StatCategory.Health,
						damageModificator = DamageModificator.Normal,
						changeReason = ChangeReasonType.Damage,
						damageType = damageType,
						visualChangingType = fightStatChange.visualStatChangingType,
						damageApplyType = damageApplyType,
						difference = -damage
					}
				}
			};
		}

		protected override List<ActionResult> DefenseResultDescriptions()
		{
			return new List<ActionResult>
			{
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
