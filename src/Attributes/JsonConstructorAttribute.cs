/*
 * Marker attribute that can be applied only to constructors and carries no data.
 */
using System;

namespace GarriNix.Attributes
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class JsonConstructorAttribute : Attribute
    {
        public JsonConstructorAttribute() { }
    }
}
