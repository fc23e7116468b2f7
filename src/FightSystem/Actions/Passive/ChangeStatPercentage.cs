/*
 * A passive action that turns its FightStatChange into percentage-type stat results, choosing
 * recipients from targetType and the action's side. On attack, Owner (the default) maps to the
 * attacker, Target to the defender and Both to each of them. On defense, Owner and Target swap
 * roles. It nests nothing, and the default side yields nothing.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Passive
{
	public class ChangeStatPercentage : ChangeStatBase
	{
		[Preserve]
		public ChangeStatPercentage()
		{
		}

		[Preserve]
		public ChangeStatPercentage(FightActionType fightActionType, ActionContext actionContext) : base(fightActionType,
			actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}

		/// <summary>
		/// Priority 1, one above ChangeStatPoint's 0.
		/// </summary>
		public override int priority => 1;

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
			// statChange must be set before results are requested, since every branch reads it.
			// Only the stat, damage type and amount are carried over; the visual fields are not.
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
							changeType = ChangeStatType.Percentage,
							difference = statChange.amount
						}
					}
				};
			// Both yields two results, attacker first then defender, and each gets the full amount
			// rather than a share.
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
							changeType = ChangeStatType.Percentage,
							difference = statChange.amount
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
							changeType = ChangeStatType.Percentage,
							difference = statChange.amount
						}
					}
				};

			// Reached for Owner and for any other targetType value; the amount passes through
			// unchanged and is marked Percentage.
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
						changeType = ChangeStatType.Percentage,
						difference = statChange.amount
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
							changeType = ChangeStatType.Percentage,
							difference = statChange.amount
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
							changeType = ChangeStatType.Percentage,
							difference = statChange.amount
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
							changeType = ChangeStatType.Percentage,
							difference = statChange.amount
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
						changeType = ChangeStatType.Percentage,
						difference = statChange.amount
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
