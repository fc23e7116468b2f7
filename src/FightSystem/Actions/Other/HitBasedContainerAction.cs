/*
 * A container action that releases nested actions in step with its own hit counter instead of
 * combo state. Each AllInternalActions call returns the groups whose hitNumber equals hitCount,
 * and advances the counter only if some group matched. Setup passes the side and the
 * attacker/defender pair to every nested action.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Actions.Other
{
	public class HitBasedContainerAction : FightActionBase
	{
		public string identificator;
		public int maxHitCount;
		public string targetIdentificator;
		public List<HitFightActionContainer> fightActions = new List<HitFightActionContainer>();
		/// <summary>
		/// Starts at 1 so the first call matches hitNumber 1. The counter is state on the instance,
		/// so each extra call per hit moves it on.
		/// </summary>
		public int hitCount = 1;

		[Preserve]
		public HitBasedContainerAction()
		{
		}

		[Preserve]
		public HitBasedContainerAction(FightActionType fightActionType, ActionContext actionContext) : base(fightActionType,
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
			foreach (var fightContainer in fightActions)
			foreach (var fightAction in fightContainer.fightActions)
				fightAction.Setup(actionType, actionContext);
		}

		public override List<FightActionBase> AllInternalActions()
		{
			var matchingActions = fightActions.Where(a => a.hitNumber == hitCount).Select(a => a.fightActions).ToList();

			var resultList = new List<FightActionBase>();
			foreach (var actions in matchingActions) resultList.AddRange(actions);

			// Example: with groups at hits 1 and 3, the first call returns the hit-1 actions and
			// sets hitCount to 2. Later calls find no group at 2, so the counter stays there.
			if (matchingActions.Count > 0) hitCount++;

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
