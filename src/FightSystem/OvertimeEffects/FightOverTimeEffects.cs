using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.FightSystem.Network.AfterFight;

namespace GarriNix.FightSystem.OvertimeEffects
{
	public class FightOverTimeEffects
	{
		public List<OverTimeEffect> effects;

		[Preserve]
		public FightOverTimeEffects()
		{
			effects = new List<OverTimeEffect>();
		}

		/// <summary>
		/// Applies the effect changes in result order: an added effect is stamped with the UTC time
		/// it starts (Elapsed times it from then), an effect to remove leaves, and an update sets the
		/// last repeat time of the active effects with its identificator.
		/// </summary>
		public void ApplyResults(List<ResultContainer> results)
		{
			foreach (Actions.Result.EffectChange change in results.Where(a => a.effectChange != null).Select(a => a.effectChange))
			{
				if (change.effectToUpdateInfo != null)
					foreach (ActiveOverTimeEffect effect in effects.OfType<ActiveOverTimeEffect>()
																   .Where(a => a.identificator == change.effectToUpdateInfo.identificator))
						effect.lastRepeatDate = change.effectToUpdateInfo.lastRepeatDate;

				if (change.effectToRemove != null) effects.Remove(change.effectToRemove);

				if (change.effectToAdd != null)
				{
					change.effectToAdd.useDate = DateTime.UtcNow;
					effects.Add(change.effectToAdd);
				}
			}
		}
	}
}
