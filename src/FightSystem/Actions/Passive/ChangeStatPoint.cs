/*
 * A passive action that turns its FightStatChange into point-type stat results, choosing
 * recipients from targetType and the action's side. Attack maps Owner (the default) to the
 * attacker, Target to the defender and Both to each. Defense swaps Owner and Target. It mirrors
 * ChangeStatPercentage, differing only in priority and change type.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Passive
{
	public class ChangeStatPoint : ChangeStatBase
	{
		[Preserve]
		public ChangeStatPoint()
		{
		}

		[Preserve]
		public ChangeStatPoint(FightActionType fightActionType, ActionContext actionContext) : base(fightActionType,
			actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}

		/// <summary>
		/// Priority 0, one below ChangeStatPercentage's 1.
		/// </summary>
		public override int priority => 0;

		public override bool needToSave => false;

		public virtual List<DamageApplyType> AllDamageTypeAffected()
		{
			// Returns an empty list; nothing here fills it.
			return new List<DamageApplyType>();
		}

		public override List<FightActionBase> AllInternalActions()
		{
			return new List<FightActionBase>();
		}

		public override bool CanBeExecutedNow()
		{
			return isUsed;
		}

		protected override List<ActionResult> AttackResultDescriptions()
		{
			// statChange must be set before results are requested, as every branch reads it. Only
			// the stat, damage type and amount are copied; the visual fields are left out.
			if (targetType == ChangeStatTargetType.Target)
				return new List<ActionResult>
				{
					new ActionResult
					{
						context = actionContext,
						target = actionContext.defender,
						statChange = new StatChange
						{
							affectedStat = statChange.affectedStat,
							damageType = statChange.damageType,
							difference = statChange.amount,
							changeType = ChangeStatType.Point
						}
					}
				};
			// Both yields two results, attacker first then defender, each with the full amount.
			if (targetType == ChangeStatTargetType.Both)
				return new List<ActionResult>
				{
					new ActionResult
					{
						context = actionContext,
						target = actionContext.attacker,
						statChange = new StatChange
						{
							affectedStat = statChange.affectedStat,
							damageType = statChange.damageType,
							difference = statChange.amount,
							changeType = ChangeStatType.Point
						}
					},
					new ActionResult
					{
						context = actionContext,
						target = actionContext.defender,
						statChange = new StatChange
						{
							affectedStat = statChange.affectedStat,
							damageType = statChange.damageType,
							difference = statChange.amount,
							changeType = ChangeStatType.Point
						}
					}
				};

			// Reached for Owner and any other targetType value; the amount is copied as a flat
			// Point change.
			return new List<ActionResult>
			{
				new ActionResult
				{
					context = actionContext,
					target = actionContext.attacker,
					statChange = new StatChange
					{
						affectedStat = statChange.affectedStat,
						damageType = statChange.damageType,
						difference = statChange.amount,
						changeType = ChangeStatType.Point
					}
				}
			};
		}

		protected override List<ActionResult> DefenseResultDescriptions()
		{
			// On the defense side, Target means the attacker.
			if (targetType == ChangeStatTargetType.Target)
				return new List<ActionResult>
				{
					new ActionResult
					{
						context = actionContext,
						target = actionContext.attacker,
						statChange = new StatChange
						{
							affectedStat = statChange.affectedStat,
							damageType = statChange.damageType,
							difference = statChange.amount,
							changeType = ChangeStatType.Point
						}
					}
				};
			// Same two-result order as on attack: attacker, then defender.
			if (targetType == ChangeStatTargetType.Both)
				return new List<ActionResult>
				{
					new ActionResult
					{
						context = actionContext,
						target = actionContext.attacker,
						statChange = new StatChange
						{
							affectedStat = statChange.affectedStat,
							damageType = statChange.damageType,
							difference = statChange.amount,
							changeType = ChangeStatType.Point
						}
					},
					new ActionResult
					{
						context = actionContext,
						target = actionContext.defender,
						statChange = new StatChange
						{
							affectedStat = statChange.affectedStat,
							damageType = statChange.damageType,
							difference = statChange.amount,
							changeType = ChangeStatType.Point
						}
					}
				};

			// Owner, or any unhandled value, on defense means the defender.
			return new List<ActionResult>
			{
				new ActionResult
				{
					context = actionContext,
					target = actionContext.defender,
					statChange = new StatChange
					{
						affectedStat = statChange.affectedStat,
						damageType = statChange.damageType,
						difference = statChange.amount,
						changeType = ChangeStatType.Point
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
