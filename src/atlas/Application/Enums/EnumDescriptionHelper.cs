/*
 * Converts between enum values and the text of their DescriptionAttribute by reflection, in both
 * directions. GetEnumDescription falls back to the value's own name when no attribute is found.
 * GetValueFromDescription scans every value from Enum.GetValues and throws ArgumentException when
 * none matches.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Atlas.Application.Enums
{
    public class EnumDescriptionHelper<TEnum> where TEnum : Enum
    {
        public static string GetEnumDescription(TEnum enumValue)
        {
            // For an undefined numeric value, ToString yields digits such as "7", GetField returns
            // null, and that text is returned unchanged.
            FieldInfo? field = typeof(TEnum).GetField(enumValue.ToString());

            if (field != null)
            {
                DescriptionAttribute? attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null)
                {
                    return attribute.Description;
                }
            }

            return enumValue.ToString();
        }



        public static TEnum GetValueFromDescription(string description)
        {
            foreach (var enumValue in Enum.GetValues(typeof(TEnum)))
            {
                FieldInfo? field = typeof(TEnum).GetField(enumValue.ToString());

                if (field != null)
                {
                    DescriptionAttribute? attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;

                    // Matching is exact and case-sensitive, and the first match in Enum.GetValues
                    // order is returned.
                    if (attribute != null && attribute.Description == description)
                    {
                        return (TEnum)enumValue;
                    }
                }
                else
                {
                    Console.WriteLine($"[ERROR] Problem looking up Checking enum value: {enumValue} by description: '{description}'");
                }

            }

            throw new ArgumentException("No enum value found with the specified description.", nameof(description));
        }
    }
}
