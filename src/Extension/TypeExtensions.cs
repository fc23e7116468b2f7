/*
 * Reflection helpers over types, members and object instances. They test assignability and
 * parameterless constructors, and read custom attributes, where null input yields null or an empty
 * sequence instead of an exception. They also gather members across the whole base-type chain and
 * format generic type names in a C#-like form, so List`1 of Int32 prints as List<Int32>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using GarriNix.Common;
namespace GarriNix.Extension
{
    public static class TypeExtensions
    {
        /// <summary>
        /// True when anotherType can be stored in a variable of myType, meaning the same type, a
        /// subclass or an implementing type. A null myType with a non-null anotherType throws.
        /// </summary>
        public static bool IsTypeInherotorOrSame(this Type myType, Type anotherType)
        {
            return myType == anotherType || myType.IsAssignableFrom(anotherType);
        }

        public static ConstructorInfo GetDefaultConstructor(this Type source)
        {
            // Finds an instance constructor with no parameters, public or not. The Instance flag
            // leaves static constructors out. A null source gives null.
            return source?.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null);
        }

        public static bool HaveDefaultConstructor(this Type source)
        {
            // Abstract types and interfaces are rejected first because no instance can be created
            // from them even when a constructor exists.
            return source != null && !source.IsAbstract && !source.IsInterface && source.GetDefaultConstructor() != null;
        }

        public static bool IsReferenceType(this Type source)
        {
            // Interfaces are excluded even though they are not value types. Classes, arrays,
            // delegates and string pass, while structs and enums do not.
            return source != null && !source.IsValueType && !source.IsInterface;
        }

        /// <summary>
        /// Attributes come from the runtime type of the instance. The result is null when instance
        /// is null or no attribute of that type exists.
        /// </summary>
        public static TAttribute GetFirstAttribute<TAttribute>(this object instance, bool inherit = false) where TAttribute : Attribute
        {
            return instance?.GetType().GetCustomAttributes(typeof(TAttribute), inherit)
                .FirstOrDefault() as TAttribute;
        }

        public static TAttribute GetFirstAttribute<TAttribute>(this MemberInfo instance, bool inherit = false) where TAttribute : Attribute
        {
            return instance?.GetCustomAttributes(typeof(TAttribute), inherit)
                .FirstOrDefault() as TAttribute;
        }

        public static TAttribute GetFirstAttribute<TAttribute>(this Type instance, bool inherit = false) where TAttribute : Attribute
        {
            return instance?.GetCustomAttributes(typeof(TAttribute), inherit)
                .FirstOrDefault() as TAttribute;
        }

        public static IEnumerable<TAttribute> GetCustomAttributes<TAttribute>(this object instance, bool inherit = false) where TAttribute : Attribute
        {
            var result = instance?.GetType().GetCustomAttributes(typeof(TAttribute), inherit)
                .Cast<TAttribute>();
            // A null instance makes result null through the ?. operator, so an empty array is
            // returned and callers can always enumerate.
            return result ?? (new TAttribute[] { });
        }

        public static IEnumerable<TAttribute> GetCustomAttributes<TAttribute>(this MemberInfo methodInfo, bool inherit = false) where TAttribute : Attribute
        {
            var result = methodInfo?.GetCustomAttributes(typeof(TAttribute), inherit)
                .Cast<TAttribute>();
            return result ?? (new TAttribute[] { });
        }

        public static IEnumerable<TAttribute> GetCustomAttributes<TAttribute>(this Type typeInfo, bool inherit = false) where TAttribute : Attribute
        {
            var result = typeInfo?.GetCustomAttributes(typeof(TAttribute), inherit)
                .Cast<TAttribute>();
            return result ?? (new TAttribute[] { });
        }

        public static IEnumerable<TInfo> FindMembersRecursive<TInfo>(this Type source, BindingFlags flags) where TInfo : MemberInfo
        {
            var members = new List<TInfo>();
            // Walking each BaseType up to the root reaches private members of base classes, which
            // GetMembers on the derived type does not return. Results come in derived-to-base
            // order and are not de-duplicated.
            for (Type iter = source; iter != null; iter = iter.BaseType)
                members.AddRange(iter.GetMembers(flags).Where(member => member is TInfo).Cast<TInfo>());

            return members;
        }

        /// <summary>
        /// Captures everything before the first backtick, which strips the generic arity suffix, so
        /// "List`1" gives "List".
        /// </summary>
        private static readonly Regex _typeTemplate = new Regex(@"(?'name'[^`]*)");

        /// <summary>
        /// Запрс на формат отображения имени типа обобщенного класса или интерфейса.
        /// </summary>
        /// <param name="source">Тип C#.</param>
        /// <returns>Обычное имя или имя обобщенного типа.</returns>
        public static string NameNice(this Type source) => source == null ? "null" : source.IsGenericType ? $"{_typeTemplate.Match(source.Name).Groups["name"].Value}<{WriteArgs(source)}>" : source.Name;
        /// <summary>
        /// Each generic argument is rendered recursively through NameNice and followed by ", ".
        /// TrimEnd then drops the trailing comma and space, so Dictionary of String and
        /// List&lt;Int32&gt; yields "String, List&lt;Int32&gt;".
        /// </summary>
        private static string WriteArgs(Type type) => type.IsGenericType ? type.GetGenericArguments().Aggregate(new StringBuilder(), (builder, a) => builder.Append(a.NameNice() + ", "), builder => builder).ToString().TrimEnd(", ".ToArray()) : string.Empty;
    }
}
