/*
 * Picks one damage type at random from targetDamageTypes in the attack phase and records it on the
 * attacker as a stat change that holds only forcedDamageType. PerformDamage reads a forced damage
 * type for the attacker from the context and uses it in place of its own configured type. Defense
 * and default phases add nothing.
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
	public class PerformDamageTransform : FightActionBase
	{
		public double chance;
		public List<DamageType> targetDamageTypes;
		
		public PerformDamageTransform(
			FightActionType fightActionType,
			ActionContext actionContext)
			: base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
		
		public override int priority => 35;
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
			// A null list yields no result.
			if (targetDamageTypes == null)
			{
				return new List<ActionResult>();
			}
				
			
			// Random.Next excludes the upper bound, so with three types the index is 0, 1 or 2.
			int typeId = context.GetRandom().Next(0, targetDamageTypes.Count);
			var damageType = targetDamageTypes.ElementAt(typeId);
			
			logger.Log(declaringType, $"typeId {typeId} damageType {damageType}");
			
			return new List<ActionResult>
			{
				new ActionResult
				{
					context = actionContext,
					target = actionContext.attacker,

					statChange = new StatChange
					{
						forcedDamageType = damageType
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
