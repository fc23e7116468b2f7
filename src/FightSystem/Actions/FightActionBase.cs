/*
 * Base for every fight action. It holds the handler context, the logger, the side (attack, defense
 * or none) and the attacker/defender pair. GetResultDescriptions routes to the abstract builder
 * for that side. Subclasses supply priority, needToSave, execution gating and nested actions.
 * RandomChanceWorked draws from the handler's random source, so context must be set before it is
 * used.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Core;
using GarriNix.General;

namespace GarriNix.FightSystem.Actions
{
	public abstract class FightActionBase
	{
		public ILogger logger;
		
		public IFightActionHandler context;
		public bool isUsed;
		public abstract int priority { get; }

		public abstract bool needToSave { get; }

		public FightActionType fightActionType;
		public ActionContext actionContext;

		protected readonly Type declaringType;

		[Preserve]
		protected FightActionBase()
		{
			// Stored once so subclasses can tag log lines with their concrete type.
			declaringType = GetType();
		}

		[Preserve]
		protected FightActionBase(FightActionType fightActionType, ActionContext actionContext)
		{
			declaringType = GetType();
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}

		public virtual void Setup(FightActionType actionType, ActionContext actionContext)
		{
			fightActionType = actionType;
			this.actionContext = actionContext;
		}

		/// <summary>
		/// A copy to set up for one more target, so that each target's actions keep their own sides.
		/// </summary>
		public virtual FightActionBase Copy()
		{
			// MemberwiseClone is shallow: context, logger and actionContext start out shared with
			// the original until Setup replaces actionContext.
			return (FightActionBase)MemberwiseClone();
		}

		public abstract List<FightActionBase> AllInternalActions();

		public abstract bool CanBeExecutedNow();

		public List<ActionResult> GetResultDescriptions()
		{
			if (fightActionType == FightActionType.Attack) return AttackResultDescriptions();
			if (fightActionType == FightActionType.Defense) return DefenseResultDescriptions();
			if (fightActionType == FightActionType.None) return DefaultResultDescription();
			// Any other FightActionType value yields an empty list.
			return new List<ActionResult>(0);
		}

		public override string ToString()
		{
			return $"{GetType().Name}: action type: {fightActionType} context: {context} isUsed {isUsed}";
		}

		protected bool RandomChanceWorked(double chance)
		{
			// Passes when the draw is at most chance. NextDouble lies in [0,1), so a chance of 1
			// always passes.
			return context.GetRandom().NextDouble() <= chance;
		}

		protected abstract List<ActionResult> AttackResultDescriptions();

		protected abstract List<ActionResult> DefenseResultDescriptions();

		protected abstract List<ActionResult> DefaultResultDescription();
	}
}
