/*
 * Reads attributes placed on enum members through reflection and returns their description text or
 * index, with fallbacks when the attribute is absent.
 */
using System;
using System.ComponentModel;
using Welrizo.Common.Attributes;

namespace Welrizo.Common.Extensions
{
    public static class EnumExtensions
    {
        public static T GetAttributeOfType<T>(this Enum value) where T : Attribute
        {
            // Looks up the member whose name is value.ToString(), so value must be a single named
            // member for the [0] index to find an entry; only the first matching attribute is
            // used.
            var attributes = value.GetType().GetMember(value.ToString())[0].GetCustomAttributes(typeof(T), false);
            // T is constrained to Attribute, a reference type, so default(T) is null.
            if (attributes.Length == 0)
                return default(T);
            else
                return (T)attributes[0];
        }

        public static string GetDescriptionAttribute(this Enum value, bool useEnumValueIfNotFound)
        {
            var descriptionAttribute = value.GetAttributeOfType<DescriptionAttribute>();
            if (descriptionAttribute != null)
                return descriptionAttribute.Description;

            // With no Description, the member name, such as "Red", is returned when requested.
            if (useEnumValueIfNotFound)
                return value.ToString();

            return null;
        }

        public static int GetIndexAttribute(this Enum value)
        {
            IndexAttribute indexAttribute = value.GetAttributeOfType<IndexAttribute>();

            if (indexAttribute != null)
            {
                return indexAttribute.Index;
            }

            // -1 means the member has no Index attribute.
            return -1;
        }
    }
}
