/*
 * Wraps a list of nested fight actions and, in the attack phase, gathers their result descriptions
 * into one list after pushing this action's duration into any over-time effects among them. The
 * wrapper rolls once against chance in CanBeExecutedNow, and AllInternalActions reports none of
 * the nested actions. Defense and default phases return nothing.
 */
using System.Collections.Generic;

using GarriNix.Attributes;
using GarriNix.Extension;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformAddRandomDamageOverTimeEffect : FightActionBase
	{
		public double chance;
		
		/// <summary>
		/// Overrides the duration of nested PerformAddActiveOverTimeEffect and
		/// PerformAddPassiveOverTimeEffect actions; other nested types keep their own timing.
		/// </summary>
		public double durationInSeconds;
		public List<FightActionBase> actions;
     
		public PerformAddRandomDamageOverTimeEffect(
			FightActionType fightActionType,
			ActionContext actionContext)
			: base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
		
		public override int priority => 80;
		public override bool needToSave => true;
		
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
			logger.LogImportant(declaringType, $"dot actions {actions.ToText()}");
			
			List<ActionResult> results = new List<ActionResult>();
			// Each inner action is rebound to this context, handler and logger and changed in place,
			// so the stored instances keep the last values written to them.
			foreach (FightActionBase action in actions)
			{
				action.logger = logger;
				action.context = context;
				action.actionContext = actionContext;
				action.fightActionType = fightActionType;
				
				// With durationInSeconds 6, a nested effect set up with 10 seconds is built with
				// 6.
				if (action is PerformAddActiveOverTimeEffect activeEffect) 
					activeEffect.durationInSeconds = durationInSeconds;
				
				if (action is PerformAddPassiveOverTimeEffect passiveEffect) 
					passiveEffect.durationInSeconds = durationInSeconds;
				
				// Results are appended in list order, so the returned list follows the order of
				// actions.
				results.AddRange(action.GetResultDescriptions());
			}
			return results;
		}
		
		protected override List<ActionResult> DefenseResultDescriptions()
		{
			return new List<ActionResult>
			{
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
