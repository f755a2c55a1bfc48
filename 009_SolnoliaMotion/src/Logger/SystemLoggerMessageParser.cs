/*
 * Formats system log records into LoggerMessage objects without any hardware lookup. ParseMessage
 * decodes the JSON through the nested SystemLoggerMessageJson. CreateSystemLogMessage then
 * prefixes the main text with the event source and turns the boot-relative milliseconds into a
 * timestamp. Decoding or formatting errors come back as an error message whose details hold the
 * raw text and the exception.
 */
using System;
using Solnolia.Common.Hardware;
using Solnolia.Common.LoggerClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Solnolia.Motion.Logger
{
  public class SystemLoggerMessageParser : ILoggerMessageParser
  {
    /// <summary>
    /// Carries the event source as its own property, and passes no timestamp to the base
    /// constructor.
    /// </summary>
    public class SystemLoggerMessage : LoggerMessage
    {
      public SystemLoggerMessage(LogLevel level, string source, string eventSource, string message, string details)
        : base(level, source, message, details)
      {
        EventSource = eventSource;
      }

      public string EventSource { get; }
    }

    public SystemLoggerMessageParser()
    {
    }

    /// <summary>
    /// Left empty, since nothing in this parser uses the hardware configuration.
    /// </summary>
    public void SetContext(IHardwareConfiguration hwConfig)
    {
    }

    public LoggerMessage ParseMessage(String jsonString, DateTime timeBase)
    {
      var isSystemLoggerMessage = false;
      try
      {
        var jsonMsg = SystemLoggerMessageJson.Parse(jsonString);
        isSystemLoggerMessage = true;

        return CreateSystemLogMessage(jsonMsg, timeBase);
      }
      catch (Exception ex)
      {
        var dataType = (isSystemLoggerMessage) ? "SystemLoggerMessage" : "JSON";
        return new LoggerMessage(LogLevel.Error, "JSON", "Invalid " + dataType + ": " + ex.Message, $"{jsonString}\n{ex}");
      }
    }

    private static LoggerMessage CreateSystemLogMessage(SystemLoggerMessageJson jsonMsg, DateTime baseDateTime)
    {
      var level = (LogLevel)Enum.ToObject(typeof(LogLevel), jsonMsg.Level);
      var source = jsonMsg.Module;
      var message = jsonMsg.MainMessage;
      var details = jsonMsg.DetailMessage;

      // EventSource defaults to "System" when it is absent, so a record without one still reads,
      // for example, "System: started". Only an explicitly empty value leaves the text unprefixed.
      if (!string.IsNullOrEmpty(jsonMsg.EventSource))
      {
        message = jsonMsg.EventSource + ": " + jsonMsg.MainMessage;
      }
      var timeStamp = McxLoggerUtilities.GetTimeStamp(baseDateTime, jsonMsg.MillisSinceBoot);
      return new LoggerMessage(level, source, message, details, timeStamp);
    }


    internal class SystemLoggerMessageJson : JsonUtilities
    {
      internal string JsonString { get; }
      public Int64 MillisSinceBoot { get; }
      public string Module { get; }
      public LogLevel Level { get; }
      public string EventSource { get; }
      public string MainMessage { get; }
      public string DetailMessage { get; }


      public static SystemLoggerMessageJson Parse(string jsonString)
      {
        return new SystemLoggerMessageJson(jsonString);
      }


      private SystemLoggerMessageJson(string jsonString)
      {
        JsonString= jsonString;
        // Trim surrounding square brackets from original QB data
        var obj = JObject.Parse(jsonString.TrimStart('[').TrimEnd(']'));

        MillisSinceBoot = GetMillisSinceBoot(obj);
        Module = GetStringValue<String>(obj, "$", "Module", "<unknown>");
        Level = GetEnumValue<LogLevel>(obj, "$", "Level", LogLevel.NULL);
        EventSource = GetStringValue<String>(obj, "$", "EventSource", "System");
        // A missing MainMsg or DetailMsg stays null. With a source set, a null main text still
        // produces "System: ".
        MainMessage = GetStringValue<String>(obj, "$", "MainMsg", null);
        DetailMessage = GetStringValue<String>(obj, "$", "DetailMsg", null);
      }
    }
  }
}
