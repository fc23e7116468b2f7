using System;
using System.Linq;
using System.Reflection;

namespace GarriNix.Extension
{
    public static class ConstantExtensions
    {
        /// <summary>
        /// Name of the public constant of holder, or of a class nested in it, that equals value;
        /// the first found wins when several do. The number itself when none does.
        /// </summary>
        public static string ConstantName(this byte value, Type holder)
        {
            return FindConstantName(value, holder) ?? value.ToString();
        }

        private static string FindConstantName(byte value, Type holder)
        {
            var field = holder.GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(a => a.IsLiteral && Equals(a.GetRawConstantValue(), value));
            if (field != null)
                return field.Name;
            return holder.GetNestedTypes().Select(a => FindConstantName(value, a)).FirstOrDefault(a => a != null);
        }
    }
}
