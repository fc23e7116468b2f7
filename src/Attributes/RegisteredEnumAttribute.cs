using System;

namespace GarriNix.Attributes
{
    /// <summary>
    /// Мы можем и не генировать к нему атрибут RegisteredEnum.
    /// Но есть значения, которые нужно в результах картить автоматически, без RegisteredEnum атрибута.
    /// Например: все StatCategory
    /// </summary>
    public class RegisteredEnumAttribute : Attribute
    {
        public RegisteredEnumAttribute() { }
    }
}
