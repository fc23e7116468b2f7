/*
 * Queries fighters' over-time effects, both those expired by duration and those due to repeat. For
 * each fighter, ActiveOverTimeEffect instances whose repeat interval has passed are gathered into
 * one OverTimeEffectUseContainer owned by that fighter. Fighters with no ready effect yield null
 * and are dropped from the returned list.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.FightSystem.Actions.Other;
using GarriNix.FightSystem.Fightables;
using GarriNix.General;

namespace GarriNix.FightSystem.OvertimeEffects
{
	public static class OverTimeEffectsChecker
	{
		public static List<OverTimeEffect> GetExpiredOvertimeEffects(IFightable fightable)
		{
			return fightable.GetOverTimeEffects()
				.effects.Where(a => a.Elapsed()).ToList();
		}

		public static List<OverTimeEffectUseContainer> GetFightablesOverTimeEffects(List<IFightable> fightables, ILogger logger = null)
		{
			return fightables.Select(a => GetFightableOverTimeEffectUseContainer(a, logger))
							 .Where(a => a != null).ToList();
		}

		private static IEnumerable<OverTimeEffect> GetExpiredHitBasedEffects(IFightable fightable)
		{
			// An effect counts as expired when any of its actions is a HitBasedContainerAction
			// with hitCount above maxHitCount. Other actions cast to null, and null > null is
			// false.
			return fightable.GetOverTimeEffects().effects.Where(effect => effect.fightActions.Select(action => action as HitBasedContainerAction)
																			.Any
																			(hitContainer =>
																				 hitContainer?.hitCount >
																				 hitContainer?.maxHitCount)).ToList();
		}

		private static OverTimeEffectUseContainer GetFightableOverTimeEffectUseContainer(IFightable fightable, ILogger logger = null)
		{
			OverTimeEffectUseContainer result = null;

			foreach (OverTimeEffect effect in fightable.GetOverTimeEffects().effects)
			{
				ActiveOverTimeEffect activeEffect = effect as ActiveOverTimeEffect;
				if (activeEffect == null) continue;
				if (!activeEffect.ReadyToRepeat()) continue;
				// Created lazily, so a fighter with no ready effects returns null.
				if (result == null) result = new OverTimeEffectUseContainer {owner = fightable};
				logger?.Log($"OverTimeEffectsChecker: effect {activeEffect.identificator} ready to repeat. last rep: {activeEffect.lastRepeatDate}, repRate: {activeEffect.repeateRateInSeconds}");
				result.usedEffects.Add(effect);
			}

			return result;
		}
	}

	public class OverTimeEffectUseContainer
	{
		public IFightable owner;
		public List<OverTimeEffect> usedEffects;

		public OverTimeEffectUseContainer()
		{
			usedEffects = new List<OverTimeEffect>();
		}

	}
}
