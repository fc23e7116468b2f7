/*
 * Marks a fightable as Unevasionable by emitting a stat change that carries only that modificator,
 * with StatCategory.None and DamageApplyType.None. In the attack phase the mark targets the
 * defender and in the defense phase the attacker; the default phase returns nothing.
 * CanBeExecutedNow requires isUsed and a successful roll against chance.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformDisableEvasion : FightActionBase
	{
		/// <summary>
		/// Default 1.0 is the value rolled against when none is configured.
		/// </summary>
		public double chance = 1.0f;
		
		public PerformDisableEvasion(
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
					// needToSave is false for this action, so the mark is not flagged for saving.
					target = actionContext.defender,
					context = actionContext,
					
					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.None,
						damageModificator = DamageModificator.Unevasionable,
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
					// The defense phase builds the identical change but aims it at the attacker.
					target = actionContext.attacker,
					context = actionContext,
					
					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.None,
						damageModificator = DamageModificator.Unevasionable,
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
