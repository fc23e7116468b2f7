/*
 * Attaches a damage modificator to one fightable as a stat change with no affected stat and no
 * damage apply type, so only the modificator is carried. castDirection picks whether the owner
 * side or the opposite side receives it, and which fightable each side means flips between the
 * attack and defense phases. The default phase adds nothing.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Component.Fight.ActiveCustom;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformAddDamageModificator : FightActionBase
	{
		public DamageModificator modificator;
		public CastDirection castDirection;
		public double chance = 1.0f;
		
		public PerformAddDamageModificator(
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
			// In the attack phase Owner means the attacker and Target the defender; any other
			// direction keeps the attacker.
			IFightable fightable = actionContext.attacker;
			if (castDirection == CastDirection.Owner) fightable = actionContext.attacker;
			else if (castDirection == CastDirection.Target) fightable = actionContext.defender;
			
			return new List<ActionResult>
			{
				new ActionResult
				{
					// needToSave is false for this action, so the change is flagged as not to be
					// saved.
					target = fightable,
					context = actionContext,

					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.None,
						damageModificator = modificator,
						damageApplyType = DamageApplyType.None
					}
				},
			};
		}
		
		protected override List<ActionResult> DefenseResultDescriptions()
		{
			// Mirror of the attack phase: Owner resolves to the defender and Target to the
			// attacker, and any other direction keeps the defender.
			IFightable fightable = actionContext.defender;
			if (castDirection == CastDirection.Owner) fightable = actionContext.defender;
			else if (castDirection == CastDirection.Target) fightable = actionContext.attacker;
			
			return new List<ActionResult>
			{
				new ActionResult
				{
					target = fightable,
					context = actionContext,

					statChange = new StatChange
					{
						needToSave = needToSave,
						affectedStat = StatCategory.None,
						damageModificator = modificator,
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
