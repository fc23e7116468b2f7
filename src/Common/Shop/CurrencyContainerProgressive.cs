using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Money;

namespace GarriNix.Common.Shop
{
	public class CurrencyContainerProgressive : CurrencyContainer
	{
		//на сколько аддитивно будет расти
		public double progressiveMultiplier;

		[Preserve]
		public CurrencyContainerProgressive()
		{
			progressiveMultiplier = 1;
		}

		/// <summary>
		/// Combines entries of the same currency by summing counts and multipliers into copies, so
		/// the input objects stay as they were.
		/// </summary>
		public static List<CurrencyContainerProgressive> MergeSimilar(List<CurrencyContainerProgressive> containers)
		{
			var merged = new List<CurrencyContainerProgressive>();
			containers.ForEach(container =>
			{
				var sameExists = merged.FirstOrDefault(x => x.currencyType == container.currencyType);
				if (sameExists != null)
				{
					sameExists.progressiveMultiplier += container.progressiveMultiplier;
					sameExists.count += container.count;
				}
				else
				{
					merged.Add(new CurrencyContainerProgressive { currencyType = container.currencyType, count = container.count, progressiveMultiplier = container.progressiveMultiplier });
				}
			});
			return merged;
		}

		public int GetProgressivePrice(int times)
		{
			// Example: count 100, multiplier 0.5, times 2 gives 100 * (1 + 1) = 200. The cast
			// truncates toward zero.
			return (int) (this.count * (1 + times * this.progressiveMultiplier));
		}
	}
}
