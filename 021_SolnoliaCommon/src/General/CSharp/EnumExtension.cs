/*
 * Parses text into an enum value ignoring case, falling back to the given default when parsing
 * fails.
 */
using System;

namespace Solnolia.Common.General.CSharp;

public static class EnumExtension
{
    public static TEnum GetEnum<TEnum>(this string type, TEnum defaultValue) where TEnum : struct
    {
        return Enum.TryParse<TEnum>(type, true, out var currentParmType)
            ? currentParmType
            : defaultValue;
    }
}
