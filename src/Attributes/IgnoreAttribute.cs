using System;

namespace GarriNix.Attributes
{
    /// <summary>
    /// Indicates that this field of property should be skipped
    /// with result XML/Json and deserialization
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
        /// <summary>
        /// Members with this attribute are skipped both when writing and when reading.
        /// </summary>
        [Preserve]
        public IgnoreAttribute()
        {
        }
    }
}
