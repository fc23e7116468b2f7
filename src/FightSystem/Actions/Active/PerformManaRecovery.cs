/*
 * Gives the defender mana in the defense phase when the health change recorded for it this turn is
 * negative; the attack and default phases add nothing. CanBeExecutedNow returns true without
 * looking at isUsed or any chance.
 */
using System;
using System.Collections.Generic;

using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformManaRecovery : FightActionBase
	{
		[Preserve]
		public PerformManaRecovery(
			FightActionType fightActionType,
			ActionContext actionContext)
			: base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
		
		public override int priority => 90;
		public override bool needToSave => true;
		
		public override List<FightActionBase> AllInternalActions()
		{
			return new List<FightActionBase>(0);
		}
		
		public override bool CanBeExecutedNow()
		{
			return true;
		}
		
		protected override List<ActionResult> AttackResultDescriptions()
		{
			return new List<ActionResult>(0);
		}
		
		protected override List<ActionResult> DefenseResultDescriptions()
		{
			double healthChange = context.GetActionsHealthDifference(actionContext.defender);
			
			// A zero or positive health change gives no mana.
			if (healthChange >= 0)
			{
				return new List<ActionResult>(0);
			}
			
			double maxMana = context.GetFightableStatWithCurrentDifference(actionContext.defender, StatCategory.ManaMax, DamageType.None);
			// maxMana is divided by the size of the health loss, floored, then halved: maxMana 100
			// and healthChange -30 give floor(3.33) = 3, then 1.5. A loss larger than maxMana
			// floors to 0, which the next check drops.
			double manaRecovery = (Math.Floor(maxMana / Math.Abs(healthChange))) / 2;
			
			logger.Log(declaringType, $"healthChange {healthChange} maxMana{maxMana} manaRecovery{manaRecovery}");
			
			if (Math.Abs(manaRecovery) < double.Epsilon)
			{
				return new List<ActionResult>();
			}
			
			return new List<ActionResult>
			{
				new ActionResult
				{
					// The mana goes to the defender, the fightable whose health fell.
					target = actionContext.defender,
					context = actionContext,

					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.Mana,
						difference = manaRecovery,
						damageModificator = DamageModificator.None,
						damageApplyType = DamageApplyType.None,
						visualChangingType = VisualStatChangingType.None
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
