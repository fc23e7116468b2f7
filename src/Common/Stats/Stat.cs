/*
 * Models one character stat as a category plus a StatValue that holds a base value and a set of
 * modifications. GetValue adds each modification's percentage of the base and its flat points,
 * then clamps the total to the category's limits from StatsStaticInformation. Setters clamp the
 * base as well. Equality and FormatStat both work on the computed value.
 */
using System;
using System.Globalization;
using GarriNix.Attributes;
using GarriNix.Common.Items;

namespace GarriNix.Common.Stats
{
    public class Stat
    {
        public StatCategory statCategory;
        public StatValue value;

        /// <summary>
        /// Leaves statCategory at its default value, so deserialization is expected to fill it in.
        /// </summary>
        [Preserve, JsonConstructor]
        public Stat()
        {
            value = new StatValue();
        }

        public Stat(StatCategory statCategory, double initialValue = 0)
        {
            this.statCategory = statCategory;
            this.value = new StatValue(initialValue);
        }

        public void SetInitialValue(double newValue)
        {
            this.value.initialValue = RestrictValue(newValue);
        }

        public double GetValue()
        {
            var modifications = value.GetModifications();
            double result = value.initialValue;

            foreach (var modPair in modifications)
            {
                if (modPair.Value is null) continue;
                
                // Percentages scale the base, not the running total, so they never compound: base
                // 10 with mods (0.5, 0 points) and (0.5, 2 points) gives 10 + 5 + 5 + 2 = 22.
                if (Math.Abs(modPair.Value.percentageValue) > Double.Epsilon)
                    result += value.initialValue * modPair.Value.percentageValue;

                result += modPair.Value.pointValue;
            }

            // Only the final sum is clamped, so intermediate totals may exceed the limits.
            return RestrictValue(result);
        }

        public void SetDifferenceToValue(double difference)
        {
            double newValue = value.initialValue + difference;
            // Routing through SetInitialValue clamps the shifted base.
            SetInitialValue(newValue);
        }

        public static bool operator ==(Stat first, Stat second)
        {
            // Double.Epsilon makes this an effectively exact match of the computed values.
            if (!(first is null) && !(second is null))
                return first.statCategory == second.statCategory && Math.Abs(first.GetValue() - second.GetValue()) < Double.Epsilon;
            else
                return first is null && second is null;
        }

        public static bool operator !=(Stat first, Stat second) =>
            !(first == second);

        public string FormatStat()
        {
            var val = GetValue();

            if (statCategory.Equals(StatCategory.CriticalHitMultiplierPercentage))
            {
                return "x" + (Math.Floor(val));
            }
            // A category whose maximum is below 1 holds a fraction, so 0.256 shows as "25 %".
            if (StatsStaticInformation.MaxStatValue(statCategory) < 1)
            {
                return Math.Floor(val * 100) + " %";
            }
            
            return Math.Floor(val).ToString(CultureInfo.InvariantCulture);
        }

        public double RestrictValue(double localValue)
        {
            if (localValue > StatsStaticInformation.MaxStatValue(statCategory))
                return StatsStaticInformation.MaxStatValue(statCategory);
            else if (localValue < StatsStaticInformation.MinStatValue(statCategory))
                return StatsStaticInformation.MinStatValue(statCategory);
            else
                return localValue;
        }
    }
}
