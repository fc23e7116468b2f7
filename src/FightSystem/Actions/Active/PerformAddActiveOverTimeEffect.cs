/*
 * Turns a configured timed effect into a single result that adds an ActiveOverTimeEffect to the
 * defender in the attack phase; the defense and default phases add nothing. The public fields are
 * copied into the new effect when AttackResultDescriptions runs. CanBeExecutedNow gates the whole
 * action on isUsed and a roll against useChance.
 */
using System.Collections.Generic;

using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Actions.Active
{
	public class PerformAddActiveOverTimeEffect : FightActionBase
	{
		public string effectsIdentificator;
		public string spriteIdentificator;
		public string description;
		public bool endless;
		
		public double useChance;
		public double durationInSeconds;
		public double repeateRateInSeconds;
		/// <summary>
		/// Handed to the effect by reference, so every effect built from this action shares one
		/// list of actions.
		/// </summary>
		public List<FightActionBase> overTimeActions;
		
		[Preserve]
		public PerformAddActiveOverTimeEffect(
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
			return isUsed && RandomChanceWorked(useChance);
		}
		
		protected override List<ActionResult> AttackResultDescriptions()
		{
			return new List<ActionResult>
			{
				new ActionResult
				{
					// The effect is always typed as a Buff, whatever its actions do, and useChance
					// is both rolled in CanBeExecutedNow and copied into the effect.
					context = actionContext,
					target = actionContext.defender,
					
					effectChange = new EffectChange
					{
						effectToAdd = new ActiveOverTimeEffect
						{
							identificator = effectsIdentificator,
							spriteIdentificator = spriteIdentificator,
							description = description,
							
							fightActions = overTimeActions,
							type = OverTimeEffectType.Buff,
							endless = endless,
							
							useChance = useChance,
							durationInSeconds = durationInSeconds,
							repeateRateInSeconds = repeateRateInSeconds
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
