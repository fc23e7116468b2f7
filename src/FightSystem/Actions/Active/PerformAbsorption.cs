/*
 * A chance-gated action that, on the defense side, heals the defender by a fraction of the health
 * change already recorded against it. It nests no actions, and its attack and default branches
 * produce nothing. The defense branch sums the Health differences from the handler's results for
 * the defender and scales the total by amount. It then emits one Health change with a heal visual.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformAbsorption : FightActionBase
	{
		public double chance;
		public double amount;

		public PerformAbsorption(FightActionType fightActionType, ActionContext actionContext) : base(fightActionType,
			actionContext)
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
			// isUsed is tested first, so an unused action never consumes a random draw.
			return isUsed && RandomChanceWorked(chance);
		}

		protected override List<ActionResult> AttackResultDescriptions()
		{
			return new List<ActionResult>();
		}

		protected override List<ActionResult> DefenseResultDescriptions()
		{
			// Only results the handler already holds for the defender are summed, so the heal
			// depends on what was gathered before this runs.
			var incomingDamage = context.GetFightableActionsResults(actionContext.defender)
				.Where(a => a.statChange?.affectedStat == StatCategory.Health)
				.Sum(a => a.statChange.difference);

			// A near-zero total returns early, with no log line.
			if (Math.Abs(incomingDamage) < 0.00001) return new List<ActionResult>(0);

			// Example: incoming -40 with amount 0.25 gives -10, whose absolute value 10 becomes
			// the positive heal.
			var actualAmount = Math.Abs(incomingDamage * amount);
			logger.Log(declaringType, $"target: {actionContext.defender.GetIdentifier()} incoming dmg:{incomingDamage} result{actualAmount}");

			if (Math.Abs(actualAmount) < double.Epsilon) return new List<ActionResult>();

			return new List<ActionResult>
			{
				new ActionResult
				{
					context = actionContext,
					target = actionContext.defender,
					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.Health,
						damageModificator = DamageModificator.None,
						damageApplyType = DamageApplyType.None,
						visualChangingType = VisualStatChangingType.Heal,
						difference = actualAmount
					}
				}
			};
		}

		protected override List<ActionResult> DefaultResultDescription()
		{
			return new List<ActionResult>();
		}
	}
}
