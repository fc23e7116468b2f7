/*
 * Base for objects that hold a list of stats, where each lookup by category takes the first match.
 * Subclasses must fill Stats, because its setter is protected and nothing here creates the list.
 * Both SetStat overloads change only a stat that is already present and return false when the
 * category is missing, while GetValue turns a missing stat into 0.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GarriNix.Common.Items;

namespace GarriNix.Common.Stats
{
    public abstract class StatsController : IStatsController
    {
        #region IStatsController

        /// <see cref="IStatsController.Stats"/>
        public List<Stat> Stats { get; protected set; }

        /// <see cref="IStatsController.SetStat"/>
        public bool SetStat(StatCategory category, double newValue)
        {
            var ourStat = Stats.FirstOrDefault(stat => stat.statCategory == category);
            if (ourStat == null)
                return false;
            ourStat.SetInitialValue(newValue);
            return true;
        }

        /// <see cref="IStatsController.GetStat"/>
        public Stat GetStat(StatCategory category)
        {
            return Stats.FirstOrDefault(stat => stat.statCategory == category);
        }

        /// <summary>
        /// Sets value for existing stat.
        /// </summary>
        public bool SetStat(StatCategory category, Stat stat)
        {
            // Copies the given stat's base value and modifications as they are, unlike the double
            // overload, which calls SetInitialValue.
            var ourStat = Stats.FirstOrDefault(s => s.statCategory == category);
            if (ourStat == null)
                return false;
            ourStat.value = new StatValue(stat.value.initialValue);
            // A new dictionary is built from the source's modifications, so adding or removing
            // entries on either stat later leaves the other stat's dictionary unchanged.
            ourStat.value.SetModifications(new Dictionary<Item, ModificationValues>(stat.value.GetModifications()));
            return true;
        }

        #endregion

        public double GetValue(StatCategory category)
        {
            Stat stat = GetStat(category);

            // A missing category yields 0, the same as a stat whose value is 0, so callers cannot
            // tell the two apart.
            return stat?.GetValue() ?? 0;
        }

        public override string ToString()
        {
            var outp = new StringBuilder();
            outp.Append("StatsController:");
            outp.Append("\n");
            foreach (var stat in Stats)
            {
                outp.Append("category: ");
                outp.Append(stat.statCategory);
                outp.Append(" value: ");
                // Prints the base value, which may differ from GetValue.
                outp.Append(stat.value.initialValue);
                outp.Append("\n");
            }
            return outp.ToString();
        }
    }
}
