using System;

namespace GarriNix.Attributes
{
    /// <summary>
    /// Indicate that such type should be registred
    /// in result Xml/Json Deserializer
    /// so instances of it could be automaticaly parsed to it's types
    /// </summary>
    public class RegisteredComponentAttribute : Attribute
    {
        /// <summary>
        /// Types with this attribute are registered with the deserializer, so their instances can
        /// be parsed back to the concrete type.
        /// </summary>
        public RegisteredComponentAttribute()
        {
        }
    }
}
