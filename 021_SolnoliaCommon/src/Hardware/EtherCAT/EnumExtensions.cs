/*
 * Reads metadata from attributes on enum members by reflection. GetDisplayName returns the
 * DisplayAttribute name, or null when the member has none. IsBrowsable returns the
 * BrowsableAttribute flag and defaults to true when the attribute is absent.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Solnolia.Common.Hardware.EtherCAT;

public static class EnumExtensions
{
    public static string GetDisplayName(this System.Enum enumValue)
    {
        return enumValue.GetType().GetMember(enumValue.ToString()).First()
            .GetCustomAttribute<DisplayAttribute>()
            ?.GetName();
    }

    public static bool IsBrowsable(this System.Enum value)
    {
        var attributes = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(BrowsableAttribute), false);
        return attributes.Cast<BrowsableAttribute>().FirstOrDefault()?.Browsable ?? true;
    }
}
