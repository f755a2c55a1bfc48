using System;
using System.Collections.Generic;


namespace Solnolia.Common.CodeGen
{
  /// <summary>
  /// Helper class to manage the assignment of library target object types to stx classes.
  /// </summary>
  [Serializable]
  public class ClassMap
  {
    /// <summary>
    /// Holds one entry per ObjectType, filled in the constructor; an ObjectType without an entry
    /// would make every lookup throw KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<ObjectType, ObjectMap> _map = new Dictionary<ObjectType, ObjectMap>();

    /// <summary>
    /// Creates an instance.
    /// </summary>
    public ClassMap()
    {
      // The default class name of each type equals its enum member name, so a new ObjectType
      // member needs a matching Add here.
      _map.Add(ObjectType.Axis, new ObjectMap("Axis"));
      _map.Add(ObjectType.MCAxis, new ObjectMap("MCAxis"));
      _map.Add(ObjectType.MCGeo, new ObjectMap("MCGeo"));
      _map.Add(ObjectType.MCTechno, new ObjectMap("MCTechno"));
    }

    /// <summary>
    /// Retrieves the stx class uses if no specific class has been assigned to an object.
    /// </summary>
    /// <param name="objType">The object type.</param>
    /// <returns>The stx class.</returns>
    public string GetDefaultStxClass(ObjectType objType)
    {
      return _map[objType].DefaultStxClass;
    }

    /// <summary>
    /// Assigns a new default stx class.
    /// </summary>
    /// <param name="objType">The object type.</param>
    /// <param name="stxClass">The stx class name.</param>
    public void SetDefaultStxClass(ObjectType objType, string stxClass)
    {
      _map[objType].DefaultStxClass = stxClass;
    }

    /// <summary>
    /// Retrieves the stx class assigned to an object.
    /// </summary>
    /// <param name="objType">The object type.</param>
    /// <param name="objName">The symbolic name.</param>
    /// <returns>The stx class.</returns>
    public string GetStxClass(ObjectType objType, string objName)
    {
      // Returns the type's default class when no class was set for this symbolic name, so this
      // never returns null for a known type unless a null default was set.
      return _map[objType][objName];
    }

    /// <summary>
    /// Assigns a new stx class to an object.
    /// </summary>
    /// <param name="objType">The object type.</param>
    /// <param name="objName">The symbolic name.</param>
    /// <param name="stxClass">The stx class name.</param>
    public void SetStxClass(ObjectType objType, string objName, string stxClass)
    {
      _map[objType][objName] = stxClass;
    }

    /// <summary>
    /// A list of supported object types to which a stx class can be assigned.
    /// </summary>
    public enum ObjectType
    {
      Axis,
      MCAxis,
      MCGeo,
      MCTechno,
      // The names 009's MC global view model uses for the MC objects it lists
      TechnoGear = MCTechno,
      GeoGear = MCGeo,
      Undefined = -1
    }

    [Serializable]
    private class ObjectMap
    {
      private string _defaultStxClass;

      private readonly Dictionary<string, string> _objectMap;

      public ObjectMap(string defaultStxClass)
      {
        _defaultStxClass = defaultStxClass;
        _objectMap = new Dictionary<string, string>();
      }

      public string DefaultStxClass
      {
        get => _defaultStxClass;
        set => _defaultStxClass = value;
      }

      public string this[string index]
      {
        // Unknown names fall back to the current default, so changing the default later also
        // changes the result for every name not set explicitly.
        get => _objectMap.ContainsKey(index) ? _objectMap[index] : _defaultStxClass;
        set
        {
          // Setting a name twice overwrites the earlier class instead of throwing, unlike
          // Dictionary.Add.
          if (_objectMap.ContainsKey(index))
            _objectMap[index] = value;
          else
            _objectMap.Add(index, value);
        }
      }
    }
  }
}
