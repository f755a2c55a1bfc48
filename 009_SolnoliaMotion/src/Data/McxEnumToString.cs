/*
 * Turns motion-controller enum values into display text for the user interface. Three static
 * tables map geometry types, group member roles and geometry member roles to localized strings,
 * fetched from the motion resources by numeric id. All three public ToString overloads go through
 * one generic lookup. The strings are fetched once, when the class is first used, so later changes
 * to the resource source are not picked up. Values missing from a table fall back to their enum
 * member name.
 */
using System;
using System.Collections.Generic;

using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Resources;

namespace Solnolia.Motion.Data
{
    /// <summary>
    /// All members are static, so callers use the class name, as in
    /// McxEnumToString.ToString(GeoType.Scara).
    /// </summary>
    public class McxEnumToString
    {
      /// <summary>
      /// Unknown shows a literal placeholder instead of resource text; each other listed type has
      /// its own resource id.
      /// </summary>
      private static readonly IDictionary<GeoType, string> mapGeoType = new Dictionary<GeoType, string>
      {
        { GeoType.Unknown,    "???" },
        { GeoType.Cartesian,  MotionResources.Strings.GetString(80900) },
        { GeoType.Scara,      MotionResources.Strings.GetString(80920) },
        { GeoType.Delta2D,    MotionResources.Strings.GetString(80902) },
        { GeoType.Delta3D,    MotionResources.Strings.GetString(80903) },
        { GeoType.Serial6Ax,  MotionResources.Strings.GetString(80904) },
      };

      /// <summary>
      /// Several roles reuse a resource id and so show identical text. The Cartesian and Delta3D
      /// wrist D, E and F entries share ids, Scara wrist E shares the wrist E id, and Delta3D arms
      /// A to C share ids with Serial6Ax A to C. None shows a literal dash marker.
      /// </summary>
      private static readonly IDictionary<GroupMemberRole, string> mapGroupMemberRole =
              new Dictionary<GroupMemberRole, string>
      {
        { GroupMemberRole.None, "---" },
        { GroupMemberRole.GantryMaster, MotionResources.Strings.GetString(80970) },
        { GroupMemberRole.GantryFollower, MotionResources.Strings.GetString(80971) },
        { GroupMemberRole.TechnoMaster, MotionResources.Strings.GetString(80972) },
        { GroupMemberRole.TechnoCam, MotionResources.Strings.GetString(80973) },
        { GroupMemberRole.TechnoElGear, MotionResources.Strings.GetString(80974) },
        { GroupMemberRole.GeoSyncAxis, MotionResources.Strings.GetString(80975) },
        { GroupMemberRole.GeoCartX, MotionResources.Strings.GetString(80910) },
        { GroupMemberRole.GeoCartY, MotionResources.Strings.GetString(80911) },
        { GroupMemberRole.GeoCartZ, MotionResources.Strings.GetString(80912) },
        { GroupMemberRole.GeoCartWristD, MotionResources.Strings.GetString(80960) },
        { GroupMemberRole.GeoCartWristE, MotionResources.Strings.GetString(80961) },
        { GroupMemberRole.GeoCartWristF, MotionResources.Strings.GetString(80962) },
        { GroupMemberRole.GeoScaraShoulder, MotionResources.Strings.GetString(80930) },
        { GroupMemberRole.GeoScaraElbow, MotionResources.Strings.GetString(80931) },
        { GroupMemberRole.GeoScaraVertical, MotionResources.Strings.GetString(80932) },
        { GroupMemberRole.GeoScaraWristD, MotionResources.Strings.GetString(80933) },
        { GroupMemberRole.GeoScaraWristE, MotionResources.Strings.GetString(80961) },
        { GroupMemberRole.GeoDelta2DArmLeft, MotionResources.Strings.GetString(80941) },
        { GroupMemberRole.GeoDelta2DArmRight, MotionResources.Strings.GetString(80940) },
        { GroupMemberRole.GeoDelta3DArmA, MotionResources.Strings.GetString(80942) },
        { GroupMemberRole.GeoDelta3DArmB, MotionResources.Strings.GetString(80943) },
        { GroupMemberRole.GeoDelta3DArmC, MotionResources.Strings.GetString(80944) },
        { GroupMemberRole.GeoDelta3DWristD, MotionResources.Strings.GetString(80960) },
        { GroupMemberRole.GeoDelta3DWristE, MotionResources.Strings.GetString(80961) },
        { GroupMemberRole.GeoDelta3DWristF, MotionResources.Strings.GetString(80962) },
        { GroupMemberRole.GeoSerial6AxA, MotionResources.Strings.GetString(80942) },
        { GroupMemberRole.GeoSerial6AxB, MotionResources.Strings.GetString(80943) },
        { GroupMemberRole.GeoSerial6AxC, MotionResources.Strings.GetString(80944) },
        { GroupMemberRole.GeoSerial6AxD, MotionResources.Strings.GetString(80945) },
        { GroupMemberRole.GeoSerial6AxE, MotionResources.Strings.GetString(80946) },
        { GroupMemberRole.GeoSerial6AxF, MotionResources.Strings.GetString(80947) },
      };

      /// <summary>
      /// Each entry copies the text already fetched for the matching group role, so the two tables
      /// always show the same words. This initializer must stay below mapGroupMemberRole, because
      /// static field initializers run in textual order. Placed first, it would index a dictionary
      /// that is still null and fail the type initialization.
      /// </summary>
      private static readonly IDictionary<GeoMemberRole, string> mapGeoMemberRole =
              new Dictionary<GeoMemberRole, string>
      {
        { GeoMemberRole.None, mapGroupMemberRole[GroupMemberRole.None] },
        { GeoMemberRole.CartX, mapGroupMemberRole[GroupMemberRole.GeoCartX] },
        { GeoMemberRole.CartY, mapGroupMemberRole[GroupMemberRole.GeoCartY] },
        { GeoMemberRole.CartZ, mapGroupMemberRole[GroupMemberRole.GeoCartZ] },
        { GeoMemberRole.CartWristD, mapGroupMemberRole[GroupMemberRole.GeoCartWristD] },
        { GeoMemberRole.CartWristE, mapGroupMemberRole[GroupMemberRole.GeoCartWristE] },
        { GeoMemberRole.CartWristF, mapGroupMemberRole[GroupMemberRole.GeoCartWristF] },
        { GeoMemberRole.ScaraShoulder, mapGroupMemberRole[GroupMemberRole.GeoScaraShoulder] },
        { GeoMemberRole.ScaraElbow, mapGroupMemberRole[GroupMemberRole.GeoScaraElbow] },
        { GeoMemberRole.ScaraVertical, mapGroupMemberRole[GroupMemberRole.GeoScaraVertical] },
        { GeoMemberRole.ScaraWristD, mapGroupMemberRole[GroupMemberRole.GeoScaraWristD] },
        { GeoMemberRole.ScaraWristE, mapGroupMemberRole[GroupMemberRole.GeoScaraWristE] },
        { GeoMemberRole.Delta2DArmLeft, mapGroupMemberRole[GroupMemberRole.GeoDelta2DArmLeft] },
        { GeoMemberRole.Delta2DArmRight, mapGroupMemberRole[GroupMemberRole.GeoDelta2DArmRight] },
        { GeoMemberRole.Delta3DArmA, mapGroupMemberRole[GroupMemberRole.GeoDelta3DArmA] },
        { GeoMemberRole.Delta3DArmB, mapGroupMemberRole[GroupMemberRole.GeoDelta3DArmB] },
        { GeoMemberRole.Delta3DArmC, mapGroupMemberRole[GroupMemberRole.GeoDelta3DArmC] },
        { GeoMemberRole.Delta3DWristD, mapGroupMemberRole[GroupMemberRole.GeoDelta3DWristD] },
        { GeoMemberRole.Delta3DWristE, mapGroupMemberRole[GroupMemberRole.GeoDelta3DWristE] },
        { GeoMemberRole.Delta3DWristF, mapGroupMemberRole[GroupMemberRole.GeoDelta3DWristF] },
        { GeoMemberRole.Serial6AxA, mapGroupMemberRole[GroupMemberRole.GeoSerial6AxA] },
        { GeoMemberRole.Serial6AxB, mapGroupMemberRole[GroupMemberRole.GeoSerial6AxB] },
        { GeoMemberRole.Serial6AxC, mapGroupMemberRole[GroupMemberRole.GeoSerial6AxC] },
        { GeoMemberRole.Serial6AxD, mapGroupMemberRole[GroupMemberRole.GeoSerial6AxD] },
        { GeoMemberRole.Serial6AxE, mapGroupMemberRole[GroupMemberRole.GeoSerial6AxE] },
        { GeoMemberRole.Serial6AxF, mapGroupMemberRole[GroupMemberRole.GeoSerial6AxF] }
      };

      /// <summary>
      /// ContainsKey is checked before indexing, so a key without an entry never throws
      /// KeyNotFoundException and instead falls through to its enum name.
      /// </summary>
      private static string Get<T>(IDictionary<T, string> map, T key)
      {
        if (map.ContainsKey(key)) {
          return map[key];
        } else {
          // For a numeric value that names no member of T, Enum.GetName returns null, so callers
          // can receive null from here.
          return Enum.GetName(typeof(T), key); // not optimal, for debugging
        }
      }

      /// <summary>
      /// Each overload only picks its table; for instance GeoType.Unknown yields "???" and
      /// GroupMemberRole.None yields "---".
      /// </summary>
      public static string ToString(GeoType geoType) { return Get(mapGeoType, geoType); }

      public static string ToString(GroupMemberRole role) { return Get(mapGroupMemberRole, role); }

      /// <summary>
      /// GeoMemberRole.None reads the copied group entry, so it yields the same "---".
      /// </summary>
      public static string ToString(GeoMemberRole role) { return Get(mapGeoMemberRole, role); }
    }
}
