/*
 * Turns one device-manager log record, given as JSON text, into read-only fields: a boot-relative
 * time, the module, the level, the event type, main and detail message IDs with fallback texts,
 * and a list of typed parameters. Parse is the only way in, and the private constructor reads
 * everything at once. Malformed JSON or a failed cast escapes to the caller as an exception.
 */
using System;
using Solnolia.Common.LoggerClient;
using Newtonsoft.Json.Linq;
using Solnolia.Common;
using System.Collections.Generic;

namespace Solnolia.Motion.Logger
{
  internal class DevMgrLoggerMessageJson : JsonUtilities
  {
    internal string JsonString { get; }
    public Int64 MillisSinceBoot { get; }
    public string Module { get; }
    public LogLevel Level { get; }
    public EventType EventType { get; }

    public DevMgrLoggerMessageID MainMessageID { get; }
    public DevMgrLoggerMessageID DetailMessageID { get; }
    public string MainMessageAlt { get; }
    public string DetailMessageAlt { get; }
    /// <summary>
    /// Holds one entry per LogData element, in array order. Each entry keeps the type tag and the
    /// raw value text, which the parser formats later.
    /// </summary>
    public List<(string paramType, string paramValue, UpdateState updateState)> MessageParams { get; }


    public static DevMgrLoggerMessageJson Parse(string jsonString)
    {
      return new DevMgrLoggerMessageJson(jsonString);
    }


    private DevMgrLoggerMessageJson(string jsonString)
    {
      // Trim surrounding square brackets from original QB data
      JsonString = jsonString;
      // All leading '[' and trailing ']' characters are stripped, so "[{...}]" parses as a single
      // object and a bare object passes through unchanged.
      var obj = JObject.Parse(jsonString.TrimStart('[').TrimEnd(']'));

      MillisSinceBoot = GetMillisSinceBoot(obj);
      Module = GetStringValue<String>(obj, "$", "Module", "<unknown>");
      Level = GetEnumValue<LogLevel>(obj, "$", "Level", LogLevel.NULL);
      EventType = GetEnumValue<EventType>(obj, "$", "EventType", EventType.Event);

      MainMessageID = GetEnumValue<DevMgrLoggerMessageID>(obj, "$", "MainMsgNo", DevMgrLoggerMessageID.Undefined);
      DetailMessageID = GetEnumValue<DevMgrLoggerMessageID>(obj, "$", "DetailMsgNo", DevMgrLoggerMessageID.Undefined);
      MainMessageAlt = GetStringValue<String>(obj, "$", "MainMsg", null);
      DetailMessageAlt = GetStringValue<String>(obj, "$", "DetailMsg", null);

      // When the LogData key is absent the list stays empty, but a value that is not an array
      // makes this cast throw.
      var logData = (JArray)obj["LogData"];
      var parameters = new List<(String, String, UpdateState)>();
      if (logData != null)
      {
        foreach (JObject param in logData)
        {
          var paramType = GetStringValue<String>(param, "$", "Type", null);
          var paramValue = GetStringValue<String>(param, "$", "Value", null);
          var paramState = GetEnumValue<UpdateState>(param, "$", "UpdateState", UpdateState.Undefined);
          parameters.Add((paramType, paramValue, UpdateState.Undefined));
        }
      }
      this.MessageParams = parameters;
    }
  }
}
