/*
 * Marks the defender as Mutted during the defense phase through a stat change with no affected
 * stat and a Physical apply type; the attack and default phases add nothing.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformMute : FightActionBase
	{
		public double chance = 1.0f;
		
		public PerformMute(
			FightActionType fightActionType,
			ActionContext actionContext)
			: base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
		
		public override int priority => 50;
		public override bool needToSave => false;
		
		public override List<FightActionBase> AllInternalActions()
		{
			return new List<FightActionBase>();
		}
		
		public override bool CanBeExecutedNow()
		{
			// Only the roll against chance decides; isUsed is not checked here, unlike most
			// actions in this document.
			return RandomChanceWorked(chance);
		}
		
		protected override List<ActionResult> AttackResultDescriptions()
		{
			return new List<ActionResult>();
		}
		
		protected override List<ActionResult> DefenseResultDescriptions()
		{
			return new List<ActionResult>
			{		
				new ActionResult
				{
					// The mark carries DamageApplyType.Physical, unlike the disable actions here,
					// which use None.
					target = actionContext.defender,
					context = actionContext,
					
					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.None,
						damageModificator = DamageModificator.Mutted,
						damageApplyType = DamageApplyType.Physical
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
