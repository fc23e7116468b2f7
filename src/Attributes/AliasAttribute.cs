using System;

namespace GarriNix.Attributes
{
    /// <summary>
    /// Indicates that this field of property should be maped
    /// with result Xml/Json by a custom name instead of it's object name
    ///
    /// ATTENTION! If several properties of the class have the same name,
    /// it will cause an undefined behavior.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class AliasAttribute : Attribute
    {
        /// <summary>
        /// Defaults to int.MaxValue, so an alias without an explicit Order sorts after every alias
        /// that sets one.
        /// </summary>
        public int Order { get; set; } = int.MaxValue;

        [Preserve]
        public AliasAttribute()
        {
        }

        /// <summary>
        /// Maps the member by elementName instead of its own name. The parameterless constructor
        /// leaves Name null.
        /// </summary>
        [Preserve]
        public AliasAttribute(string elementName)
        {
            Name = elementName;
        }

        public string Name { get; }
    }
}
