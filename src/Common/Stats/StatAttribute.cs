/*
 * Attribute that tags any target with a stat category, stored in value; AllowMultiple lets one
 * target carry several categories.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Stats
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class StatAttribute : Attribute, IAttributeWithValue<StatCategory>
    {
        [Preserve]
        public StatAttribute(StatCategory statCategory)
        {
            value = statCategory;
        }

        #region IAttributeWithValue

        public StatCategory value { get; set; }

        #endregion
    }
}
