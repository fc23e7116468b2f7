/*
 * Applies an item's use cost to the attacker in the attack phase as a stat change with reason
 * ItemUseCost. The size is either fightStatChange.amount as is or that amount times the attacker's
 * current maximum of the affected stat, looked up through its paired max category. Only isUsed
 * gates it; there is no chance roll, and the defense and default phases add nothing.
 */
using System.Collections.Generic;

using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformItemUseCostStatChange : FightActionBase
	{
		public FightStatChange fightStatChange;
		
		[Preserve]
		public PerformItemUseCostStatChange(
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
			return isUsed;
		}
		
		protected override List<ActionResult> AttackResultDescriptions()
		{
			double changeStat;
			// With HealthMax 200 and amount -0.1 the change is -20; the sign comes from amount, as
			// the difference is not negated.
			if (fightStatChange.changeType == ChangeStatType.Percentage)
			{
				changeStat = GetStatMaxValue(fightStatChange.affectedStat) * fightStatChange.amount;
			}
			else
			{
				// Any change type other than Percentage uses the raw amount.
				changeStat = fightStatChange.amount;
			}
			
			return new List<ActionResult>
			{
				new ActionResult
				{
					context = actionContext,
					target = actionContext.attacker,

					statChange = new StatChange
					{
						changeReason = ChangeReasonType.ItemUseCost,
						needToSave = needToSave,
						affectedStat = fightStatChange.affectedStat,
						damageModificator = DamageModificator.None,
						damageApplyType = DamageApplyType.None,
						visualChangingType = VisualStatChangingType.None,
						difference = changeStat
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
		
		private double GetStatMaxValue(StatCategory category)
		{
			// Reads the max value with DamageType.None, as the context reports it with the current
			// differences applied.
			StatCategory maxCategory = StatsStaticInformation.GetStatMaxCategory(category);
			
			return context.GetFightableStatWithCurrentDifference(actionContext.attacker, maxCategory, DamageType.None);
		}
	}
}
