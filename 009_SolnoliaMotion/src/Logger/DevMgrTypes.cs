/*
 * Holds the templates that DevMgrLoggerMessageParser looks up by message ID. Each "{*}" is filled
 * in order by one parameter value, and None and Undefined map to empty text.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Motion.Logger
{
  internal class DevMgrTypes
  {
    public static readonly Dictionary<DevMgrLoggerMessageID, String> logMessagesMap = new Dictionary<DevMgrLoggerMessageID, String>()
    {
      { DevMgrLoggerMessageID.None,             String.Empty },
      { DevMgrLoggerMessageID.PrintVersion,     "Version {*}.{*}.{*}.{*} DeviceManager_Init() ..." },
      { DevMgrLoggerMessageID.Undefined,        String.Empty }
    };
  }
}
