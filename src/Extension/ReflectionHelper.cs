using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GarriNix.Common.Stats;

namespace GarriNix.Extension
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// Maps each StatCategory member that carries [StatAttribute] to the categories those
        /// attributes name, in declaration order; members without it get no key.
        /// </summary>
        public static Dictionary<StatCategory, List<StatCategory>> GetValuesOfMemberAttributeNoGeneric()
        {
            var result = new Dictionary<StatCategory, List<StatCategory>>();
            foreach (var field in typeof(StatCategory).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var values = field.GetCustomAttributes<StatAttribute>().Select(a => a.value).ToList();
                if (values.Count > 0)
                    result.Add((StatCategory)field.GetValue(null), values);
            }

            return result;
        }
    }
}
