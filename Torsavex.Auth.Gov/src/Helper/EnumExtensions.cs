/*
 * Reflection helpers that read attributes from the field behind an enum value. Each looks up the
 * field named by the value's ToString and takes the first matching attribute. When none is found,
 * GetEnumDescription returns the value's name, GetEnumAuthType casts the numeric value to
 * AuthTypeEnum, and GetEnumAttribute returns null.
 */
using System.ComponentModel;
using Torsavex.Auth.Gov.CMD;
using Torsavex.Auth.Gov.CMD.Attributes;

namespace Torsavex.Auth.Gov.Helper;

internal static class EnumExtensions
{
    internal static string GetEnumDescription(this Enum value)
    {
        // A value with no field of its own name, such as an undefined number, makes GetField
        // return null and this call throw.
        var attributes = (DescriptionAttribute[])value.GetType()
            .GetField(value.ToString())!
            .GetCustomAttributes(typeof(DescriptionAttribute), false);
        if (attributes.Length > 0)
        {
            return attributes[0].Description;
        }

        return value.ToString();
    }
    
    internal static AuthTypeEnum GetEnumAuthType(this Enum value)
    {
        var attributes = (AuthTypeAttribute[])value.GetType()
            .GetField(value.ToString())!
            .GetCustomAttributes(typeof(AuthTypeAttribute), false);
        if (attributes.Length > 0)
        {
            return attributes[0].AuthType;
        }

        return (AuthTypeEnum)Convert.ToInt32(value);
    }
    
    internal static T? GetEnumAttribute<T>(this Enum value) where T: Attribute
    {
        var attributes = (T[])value.GetType()
            .GetField(value.ToString())!
            .GetCustomAttributes(typeof(T), false);
        if (attributes.Length > 0)
        {
            return attributes[0];
        }

        return null;
    }
}
