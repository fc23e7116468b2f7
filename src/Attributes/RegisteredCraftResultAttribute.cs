using System;

namespace GarriNix.Attributes
{
    /// <summary>
    /// Indicate that such type should be registered
    /// in result Xml/Json Deserializer
    /// so instances of it could be automaticaly parsed to it's types
    /// </summary>
    public class RegisteredCraftResultAttribute : Attribute
    {
        /// <summary>
        /// Registers craft result types with the deserializer in the same way RegisteredComponent
        /// registers components.
        /// </summary>
        public RegisteredCraftResultAttribute()
        {
        }
    }
}
