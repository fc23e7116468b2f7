/*
 * A container action that produces no results of its own and instead exposes nested actions chosen
 * by combo position. Setup pushes the side and the attacker/defender pair down to every nested
 * action. AllInternalActions picks three kinds of group: those that fire on every hit, outgoing
 * groups matching the attacker's current hit index, and incoming groups whose hit number divides
 * the defender's next incoming hit count.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Other
{
	public class ComboActionsContainerAction : FightActionBase
	{
		public List<HitFightActionContainer> fightActions = new List<HitFightActionContainer>();

		[Preserve]
		public ComboActionsContainerAction()
		{
		}

		[Preserve]
		public ComboActionsContainerAction(FightActionType fightActionType, ActionContext actionContext) : base(fightActionType,
			actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}

		public override int priority => 55;

		public override bool needToSave => false;

		public virtual List<DamageApplyType> AllDamageTypeAffected()
		{
			return new List<DamageApplyType>();
		}

		public override void Setup(FightActionType actionType, ActionContext actionContext)
		{
			base.Setup(actionType, actionContext);
			// Nested actions are set up only here, so those returned by AllInternalActions already
			// carry this side and pair.
			foreach (var fightContainer in fightActions)
			foreach (var fightAction in fightContainer.fightActions)
				fightAction.Setup(actionType, actionContext);
		}

		/// <summary>
		/// The hit groups and their inner actions are copied too, since Setup reaches them.
		/// </summary>
		public override FightActionBase Copy()
		{
			var copy = (ComboActionsContainerAction)base.Copy();
			// Group fields are copied by value and each nested action uses its own Copy, so nested
			// containers are copied deeply in turn.
			copy.fightActions = fightActions.Select(a => new HitFightActionContainer
			{
				hitNumber = a.hitNumber,
				useOnEveryHit = a.useOnEveryHit,
				type = a.type,
				fightActions = a.fightActions.Select(b => b.Copy()).ToList()
			}).ToList();
			return copy;
		}

		public override List<FightActionBase> AllInternalActions()
		{
			// Example: a defender with 3 incoming hits makes an Incoming group with hitNumber 2
			// fire, since (3+1)%2 is 0. An Outcoming group with hitNumber 2 fires only while the
			// attacker's CurrentHitIndex is 2. Any group that is not every-hit and fails the
			// outgoing test reaches the modulo whatever its type, so a hitNumber of 0 there throws
			// DivideByZeroException.
			var matchingActions = fightActions.Where(a =>
					a.useOnEveryHit || (a.hitNumber == actionContext.attacker.GetComboInfo().CurrentHitIndex &&
					                    a.type == HitType.Outcoming) ||
					((actionContext.defender.GetComboInfo().IncomingHitsCount + 1) % a.hitNumber == 0 &&
					 a.type == HitType.Incoming))
				.Select(a => a.fightActions).ToList();

			// Actions are flattened in group order.
			var resultList = new List<FightActionBase>();
			foreach (var actions in matchingActions) resultList.AddRange(actions);

			return resultList;
		}

		public override bool CanBeExecutedNow()
		{
			return isUsed;
		}

		protected override List<ActionResult> AttackResultDescriptions()
		{
			return new List<ActionResult>();
		}

		protected override List<ActionResult> DefenseResultDescriptions()
		{
			return new List<ActionResult>();
		}

		protected override List<ActionResult> DefaultResultDescription()
		{
			return new List<ActionResult>();
		}
	}
}
