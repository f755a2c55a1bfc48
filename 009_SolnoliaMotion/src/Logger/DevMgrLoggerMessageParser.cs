/*
 * Formats device-manager log records into LoggerMessage objects. SetContext runs first and builds
 * a lookup from combined module/device keys to hardware devices, walking bus masters, their slaves
 * and any gateway's nested bus masters. ParseMessage then decodes the JSON, renders each typed
 * parameter as text, and fills the "{*}" slots of the main and detail templates in order. Decoding
 * and formatting failures come back as an error message, not an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.LoggerClient;

namespace Solnolia.Motion.Logger
{
  public class DevMgrLoggerMessageParser : ILoggerMessageParser
  {
    /// <summary>
    /// Keyed by module index in the upper 16 bits and device ID in the lower 16. Only SetContext
    /// fills it, and it replaces the previous contents each time.
    /// </summary>
    private readonly Dictionary<Int32, IDevice> _nameMap = new Dictionary<Int32, IDevice>();

    public DevMgrLoggerMessageParser()
    {
    }

    public void SetContext(IHardwareConfiguration hwConfig)
    {
      _nameMap.Clear();
      var busMasters = hwConfig.MainController.BusMasters.ToList();
      foreach (var device in GetDeviceMap(busMasters))
      {
        _nameMap.Add(device.Key, device.Value);
      }
    }

    private IDictionary<Int32, IDevice> GetDeviceMap(IEnumerable<IBusMaster> busMasters)
    {
      var map = new Dictionary<Int32, IDevice>();

      if (busMasters != null)
      {

        foreach (var bm in busMasters.ToList())
        {
          foreach (var bs in bm.Slaves)
          {
            foreach (var dev in bs.Devices)
            {
              // Devices with an ID of zero or below get no entry, so their DeviceID parameters
              // fall back to the plain "Device n" text.
              if (dev.DeviceID > 0)
              {
                // Example: module index 2 and device ID 5 give 0x00020005, which is 131077.
                var id = ((ushort)dev.ModuleIndex) << 16 | ((ushort)dev.DeviceID);
                map.Add(id, dev);
              }
            }

            var bh = bs as IGateway;
            if (bh != null)
            {
              // Gateways are searched recursively, and a deeper key is added only if the outer
              // level has not used it yet. A duplicate key within one level makes Add throw.
              foreach (var device in GetDeviceMap(((IBusMasterHost)bh).BusMasters))
              {
                if (!map.ContainsKey(device.Key))
                {
                  map.Add(device.Key, device.Value);
                }
              }
            }
          }
        }
      }
      return map;
    }

    private String GetName(int deviceID)
    {
      var name = String.Format("Device {0}", deviceID);
      if (_nameMap.ContainsKey(deviceID))
      {
        var device = _nameMap[deviceID];
        var type = ((IModule)device.Slave).ProductName;
        var custom = String.IsNullOrEmpty(device.UserName) ? name : device.UserName;
        // The result is the product name followed, in brackets, by the user name, or by "Device n"
        // when no user name is set.
        name = type + " (" + custom + ")";
      }
      return name;
    }

    public LoggerMessage ParseMessage(String jsonString, DateTime timeBase)
    {
      var isDevMgrLoggerMessage = false;
      try
      {
        var jsonMsg = DevMgrLoggerMessageJson.Parse(jsonString);
        // Set only after decoding succeeds, so the error text can tell malformed JSON apart from a
        // record that failed during formatting.
        isDevMgrLoggerMessage = true;
        
        return CreateDevMgrLogMessage(jsonMsg, new Func<int, string>(GetName), timeBase);
      }
      catch (Exception ex)
      {
        var dataType = (isDevMgrLoggerMessage) ? "DevMgrLoggerMessage" : "JSON";
        return new LoggerMessage(LogLevel.Error, "JSON", "Invalid " + dataType + ": " + ex.Message, $"{jsonString}\n{ex}", DateTime.Now);
      }
    }

    private static LoggerMessage CreateDevMgrLogMessage(DevMgrLoggerMessageJson jsonMsg, Func<int, string> getName, DateTime timeBase)
    {
      var messageParams = new List<(String param, UpdateState updateState)>();
      foreach (var (paramType, paramValue, paramState) in jsonMsg.MessageParams)
      {
        var param = "<???>";
        // An unknown type tag leaves "<???>", and a value the converters cannot read throws, which
        // ParseMessage reports as an invalid DevMgrLoggerMessage.
        switch (paramType)
        {
          case "BoolValue": param = Convert.ToString(Convert.ToBoolean(paramValue)); break;
          case "FloatValue": param = Convert.ToString(NumberUtilities.ParseDouble(paramValue), NumberFormatInfo.InvariantInfo); break;
          case "IntValue": param = Convert.ToString(Convert.ToInt32(paramValue)); break;
          case "UIntValue": param = Convert.ToString(Convert.ToUInt32(paramValue)); break;
          case "HexValue":
            var uValue = NumberUtilities.ParseUInt(Convert.ToString(paramValue));
            // Values up to 65535 use four hex digits and larger ones use eight: 255 gives "0x00FF"
            // and 65536 gives "0x00010000".
            param = (uValue > UInt16.MaxValue) ? String.Format("0x{0:X8}", uValue) : String.Format("0x{0:X4}", uValue);
            break;
          case "String": param = Convert.ToString(paramValue); break;
          case "DeviceID": param = getName.Invoke(Convert.ToInt32(paramValue)); break;
        }
        messageParams.Add((param, UpdateState.Undefined));
      }

      String mainMessage = "";
      mainMessage += GetMessage(jsonMsg.MainMessageID, jsonMsg.MainMessageAlt);
      var detailMessage = GetMessage(jsonMsg.DetailMessageID, jsonMsg.DetailMessageAlt);
      while (mainMessage.Contains("{*}") && messageParams.Any())
      {
        var (param, state) = messageParams[0];
        mainMessage = new Regex(Regex.Escape("{*}")).Replace(mainMessage, param, 1);
        messageParams.RemoveAt(0);
      }
      while (detailMessage.Contains("{*}") && messageParams.Any())
      {
        var (param, state) = messageParams[0];
        detailMessage = new Regex(Regex.Escape("{*}")).Replace(detailMessage, param, 1);
        messageParams.RemoveAt(0);
      }
      // Leftover parameters are joined as tuple text such as "(42, Undefined)". With
      // DetailMessageID None they make up the whole detail text; otherwise they follow a labelled
      // line.
      if (messageParams.Any())
      {
        if (jsonMsg.DetailMessageID == DevMgrLoggerMessageID.None)
        {
          detailMessage += String.Join(", ", messageParams) + "\n";
        }
        else
        {
          detailMessage += "\nÜberzählige Parameter: " + String.Join(", ", messageParams) + "\n";
        }
      }
      // A slot that is still open means the record had fewer parameters than placeholders. In that
      // case the raw JSON is attached and the source becomes "JSON".
      bool fallBackToJson = mainMessage.Contains("{*}") || detailMessage.Contains("{*}");
      if (fallBackToJson || TestSettings.EXTENDED_DETAILS_JSON)
      {
        if (detailMessage.Trim().Length > 0)
        {
          detailMessage += "\n\n========= DEBUG INFO =========\n\n";
        }
        detailMessage += "JSON:\n\n" + jsonMsg.JsonString;
      }

      string source = fallBackToJson ? "JSON" : jsonMsg.Module;
      var timeStamp = McxLoggerUtilities.GetTimeStamp(timeBase, jsonMsg.MillisSinceBoot);
      return 
        new LoggerMessage((LogLevel)Enum.ToObject(typeof(LogLevel), jsonMsg.Level), source, mainMessage ?? "", detailMessage ?? "", timeStamp);
    }

    private static String GetMessage(DevMgrLoggerMessageID msgID, String alternativeMessage)
    {
      var logMap = DevMgrTypes.logMessagesMap;
      // Undefined is excluded even though it is in the table, so it falls back to the alternative
      // text or a "not found" notice. None yields an empty template.
      if (logMap.ContainsKey(msgID) && msgID != DevMgrLoggerMessageID.Undefined)
      {
        return logMap[msgID];
      }
      else
      {
        return alternativeMessage ?? String.Format("<LogMsg {0}> not found!", msgID);
      }
    }
  }
}
