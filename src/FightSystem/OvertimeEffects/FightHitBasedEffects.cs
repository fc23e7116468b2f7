/*
 * Tracks effects driven by hit counts. FightHitBasedEffects applies fight results to its list: it
 * updates the hit counters of a matching effect, then adds and removes effects. Each
 * HitBasedEffectContainer holds hit actions keyed by direction and hit number, and GetHitAction
 * returns those matching the current counter for the requested direction.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.FightSystem.Network.AfterFight;

namespace GarriNix.FightSystem.OvertimeEffects
{
	public class FightHitBasedEffects
	{
		public List<HitBasedEffectContainer> hitBasedEffects = new List<HitBasedEffectContainer>();

		public void ApplyResults(IEnumerable<ResultContainer> results)
		{
			List<Actions.Result.HitBasedEffectsChange> changes = results.Where(a => a.hitBasedEffectsChange != null)
																		.Select(a => a.hitBasedEffectsChange).ToList();
			foreach (Actions.Result.HitBasedEffectsChange change in changes)
			{
				if (change.effectToUpdate != null)
				{
					HitBasedEffectContainer effectToUpdate =
						hitBasedEffects.FirstOrDefault(a => a.identificator.Equals(change.effectToUpdate.identificator));

					if (effectToUpdate != null)
					{
						// Zero means "no change" for that counter, so a counter cannot be set to
						// zero through a result.
						if (change.effectToUpdateIncomingHitCount != 0)
							effectToUpdate.currentIncomingHitCount = change.effectToUpdateIncomingHitCount;

						if (change.effectToUpdateOutcomingHitCount != 0)
							effectToUpdate.currentOutcomingHitCount = change.effectToUpdateOutcomingHitCount;
					}
				}

				if (change.effectToAdd != null) hitBasedEffects.Add(change.effectToAdd);
				// Within one change, adding runs before removing. Remove matches by reference,
				// since the container does not override Equals.
				if (change.effectToRemove != null) hitBasedEffects.Remove(change.effectToRemove);
			}
		}
	}

	public class HitBasedEffectContainer
	{
		public string identificator;
		public int incomingMaxHitCount;
		public int outcomingMaxHitCount;
		/// <summary>
		/// Counters start at 1, so the first hit in each direction selects actions with hitNumber
		/// 1.
		/// </summary>
		public int currentIncomingHitCount = 1;
		public int currentOutcomingHitCount = 1;

		public List<Actions.HitFightActionContainer> hits = new List<Actions.HitFightActionContainer>();

		public IEnumerable<Actions.HitFightActionContainer> GetHitAction(Common.Items.Enums.HitType hitType)
		{
			return hits.Where(a => hitType == Common.Items.Enums.HitType.Incoming
								   && a.type == Common.Items.Enums.HitType.Incoming
								   && a.hitNumber == currentIncomingHitCount
								   || hitType == Common.Items.Enums.HitType.Outcoming
								   && a.type == Common.Items.Enums.HitType.Outcoming
								   && a.hitNumber == currentOutcomingHitCount);
		}

		public override string ToString()
		{
			return
				$"identificator {identificator} incomingMaxHitCount {incomingMaxHitCount} outcomingMaxHitCount {outcomingMaxHitCount} currentIncomingHitCount {currentIncomingHitCount} currentOutcomingHitCount {currentOutcomingHitCount}";
		}
	}
}
