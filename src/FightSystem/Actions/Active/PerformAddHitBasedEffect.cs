/*
 * Adds a hit-based effect container to the attacker in the attack phase, built from an
 * identificator, two hit-count limits and a list of hit containers; the other phases return
 * nothing. There is no chance roll: CanBeExecutedNow passes whenever isUsed is set.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformAddHitBasedEffect : FightActionBase
	{
		public string identificator;
		public int incomingMaxHitCount;
		public int outcomingMaxHitCount;
		/// <summary>
		/// Shared with every container this action creates, so changes to the list show up in all
		/// of them.
		/// </summary>
		public List<HitFightActionContainer> hits;
		
		[Preserve]
		public PerformAddHitBasedEffect(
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
			return new List<FightActionBase>();
		}
		
		public override bool CanBeExecutedNow()
		{
			return isUsed;
		}
		
		protected override List<ActionResult> AttackResultDescriptions()
		{
			logger.Log("********************************************* ADD");
			return new List<ActionResult>
			{
				new ActionResult
				{
					// The container goes on the attacker, not the defender, and receives the hits
					// list by reference rather than as a copy.
					context = actionContext,
					target = actionContext.attacker,
					
					hitBasedChange = new HitBasedEffectsChange
					{
						effectToAdd = new HitBasedEffectContainer
						{
							identificator = identificator,
							incomingMaxHitCount = incomingMaxHitCount,
							outcomingMaxHitCount = outcomingMaxHitCount,
							hits = hits
						}
					}
				}
			};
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
