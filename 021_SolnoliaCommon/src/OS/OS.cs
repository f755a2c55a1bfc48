/*
 * Reads the operating-system version of a controller, extension module or axis over a Jet32
 * connection and formats it as a dotted version string. It also reads the fixed binary header at
 * the start of an OS file. GetOsVersion opens its own connection from the given parameters. It
 * picks a source by which of extensionInfo and axis are null and by interface or bus type, then
 * reads the connect info, a numbered register, or a CANopen object over RPC. Register values pack
 * four version bytes, most significant first, and a failed single read usually ends in the
 * placeholder "-.-.-.--".
 */
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Properties;
using System;
using System.Globalization;
using System.IO;
using static Solnolia.Jet64DotNet.Jet32;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;
using IAxis = Solnolia.Common.Hardware.IAxis;

namespace Solnolia.Common.OS
{
    using Resources = Solnolia.Common.Properties.Resources;
   /// <summary>
   /// Header fields in file order, as read by OsHeaderFromOsFile: four UInt16, two Int32, then
   /// IdOpt, 18 bytes in all.
   /// </summary>
   class OsHeader
   {
      public UInt16 StefanKaiser { get; set; }
      public UInt16 PcomModuleId { get; set; }
      public UInt16 LodStartIdx { get; set; }
      public UInt16 LodLength { get; set; }
      public Int32 SysStartIdx { get; set; }
      public Int32 SysLength { get; set; }


      // New since OsVersion 09.09.05.00 and OsVersion BC 02.12
      public UInt16 IdOpt { get; set; }
   }

   public class OsHelper
   {
      /// <summary>
      /// Reads the header from a compressed JetVm into the OsHeader object
      /// The OsHeader object
      /// </summary>
      static internal OsHeader OsHeaderFromOsFile(string strOsFile)
      {
         OsHeader osHeader = new OsHeader();

         // Every field starts at zero. If the file is missing or shorter than 18 bytes, the
         // exception is swallowed, so the fields read before the failure keep their values and the
         // rest stay zero.
         try
         {
            using (BinaryReader binaryReader = new BinaryReader(File.OpenRead(strOsFile)))
            {
               // BinaryReader reads little-endian, so each field is taken low byte first; the
               // reads consume bytes 0-1, 2-3, 4-5, 6-7, 8-11, 12-15 and 16-17.
               osHeader.StefanKaiser = binaryReader.ReadUInt16();
               osHeader.PcomModuleId = binaryReader.ReadUInt16();
               osHeader.LodStartIdx = binaryReader.ReadUInt16();
               osHeader.LodLength = binaryReader.ReadUInt16();
               osHeader.SysStartIdx = binaryReader.ReadInt32();
               osHeader.SysLength = binaryReader.ReadInt32();
               osHeader.IdOpt = binaryReader.ReadUInt16();
            }
         }
         catch (Exception)
         { }

         return osHeader;
      }

      public static string GetOsVersion(JetConnectionParam connectionParam, IAxis axis, BusType busType, IExtensionInfo extensionInfo, UInt32 regOsVersion, int deviceId)
      {
         string strOsVersion = "-.-.-.--";

         JetConnectionParam connParam = connectionParam;
         // For Ethernet, the parameters are rebuilt with the STX flag taken from the controller
         // type: any nonzero result of Jet32IsSTXController counts as true. Other interfaces use
         // the given parameters as they are.
         if (connectionParam.SelectedInterface == InterfaceFlagType.Ethernet)
         {
            JetConnectionParam.Ethernet conEthernet = connectionParam as JetConnectionParam.Ethernet;
            if (conEthernet != null)
            {
               int isStx = Jet32IsSTXController(conEthernet.ControllerType);

               connParam = new JetConnectionParam.Ethernet(conEthernet.ControllerType, conEthernet.IP, conEthernet.Port, conEthernet.Timeout, conEthernet.TryTCP, isStx != 0, conEthernet.OldProtocol);
               connParam.SelectedInterface = InterfaceFlagType.Ethernet;
            }
         }

         // The disconnects further down are guarded by the Open state, so a branch that has
         // already disconnected is not closed a second time.
         IJet32Adapter connection = Jet32Adapter.Get(connParam);
         connection.Connect();

         // Without an open connection no source can be read, so the localized not-connected text
         // is returned instead of a version.
         if (connection.ConnectionState != JetConnectionState.Open)
            return Resources.CtrlrOrModuleNotConnected;

         // With no extension, the controller's own version is read. ControllerOsVersion holds the
         // first two parts as hundreds and remainder, so 412 gives a = 4 and b = 12. The branch
         // version supplies the last two parts as its high and low byte.
         if (extensionInfo == null)
         {
            // OsVersion ABC.DE.FG.HI
            UInt64 a = connection.ConnectInfo.ControllerOsVersion / 100;
            long b = connection.ConnectInfo.ControllerOsVersion % 100;
            byte f = (byte)(connection.ConnectInfo.BranchOsVersion >> 8);
            byte g = (byte)(connection.ConnectInfo.BranchOsVersion);

            // Select OsVersion from ...2... or ...9...
            if (regOsVersion != 0 && f == 0 && g == 0)
            {
               // This read happens only when a register number was passed and both branch bytes
               // are zero.
               UInt32 signalValue = connection.Register.ReadValue<UInt32>(regOsVersion);

               if (signalValue != 0)
               {
                  byte[] b4Byte = new byte[4];
                  // The value is split into four bytes, most significant first; (x << 8) >> 24
                  // isolates the second byte, and so on. For example, 0x040C0305 gives 4, 12, 3,
                  // 5.
                  b4Byte[0] = (byte)(signalValue >> 24);
                  b4Byte[1] = (byte)((signalValue << 8) >> 24);
                  b4Byte[2] = (byte)((signalValue << 16) >> 24);
                  b4Byte[3] = (byte)((signalValue << 24) >> 24);

                  // OsVersion 0001...F ... Use this OsVersion if the old is 0.0.0.0
                  if ((UInt16)(b4Byte[0] * 100 + b4Byte[1]) == connection.ConnectInfo.ControllerOsVersion)
                  {
                     // The register's last two parts are taken only when its first two bytes match
                     // the connect info. With ControllerOsVersion 412, the example above gives 4 *
                     // 100 + 12 = 412, so f = 3 and g = 5; a mismatch keeps the branch bytes.
                     f = b4Byte[2];
                     g = b4Byte[3];
                  }
               }
            }

            strOsVersion = NumberUtilities.ToSolnoliaVersionString((long)a, b, f, g);
         }
         else if (axis == null)
         {
            // For an extension without an axis, the register number is built from the module's
            // position. For JX2 with BoardNumber 1, ModuleNumber 2 and SlaveNumber 3: 200003000 +
            // 1000000 + 200000 + 10 + 9 = 201203019.
            if (extensionInfo.Interface == ExtensionInterfaceType.JX2)
            {
               regOsVersion = (UInt32)(200003000 +
                                       extensionInfo.BoardNumber * 1000000 +
                                       extensionInfo.ModuleNumber * 100000 +
                                       (extensionInfo.SlaveNumber - 2) * 10 +
                                       9);

               try
               {
                  int value = connection.Register.ReadValue<Int32>(regOsVersion);
                  if (value != 0)
                  {
                     // For an Int32 the right shift extends the sign, but the cast to byte keeps
                     // only the low eight bits, so each part comes out as its raw byte.
                     strOsVersion = NumberUtilities.ToSolnoliaVersionString((byte)(value >> 24), (byte)((value << 8) >> 24), (byte)((value << 16) >> 24), (byte)((value << 24) >> 24));
                  }
               }
               catch (Exception)
               { return "-.-.-.--"; }
            }
            else if (extensionInfo.Interface == ExtensionInterfaceType.PCI || extensionInfo.Interface == ExtensionInterfaceType.JX3)
            {
               // The PCI register is 100000000 + ModuleNumber * 10000 + 9, e.g. 100030009 for
               // module 3.
               if (extensionInfo.SlaveNumber == -1) //PCI slot
               {
                  regOsVersion = (UInt32)(100000000 +
                                          extensionInfo.ModuleNumber * 10000 +
                                          9);

                  int value = 0;
                  try
                  {
                     value = connection.Register.ReadValue<Int32>(regOsVersion);
                  }
                  catch (Exception)
                  { return "-.-.-.--"; }
                        
                  if (value != 0)
                  {
                     strOsVersion = NumberUtilities.ToSolnoliaVersionString((byte)(value >> 24), (byte)((value << 8) >> 24), (byte)((value << 16) >> 24), (byte)((value << 24) >> 24));
                  }
               }
               else
               {
                  // Slave 0 uses the shorter form without the slave term, e.g. BoardNumber 1 and
                  // ModuleNumber 2 give 201202000. Other slaves use the JX2 formula.
                  if (extensionInfo.SlaveNumber == 0)
                  {
                     regOsVersion = (UInt32)(200002000 +
                                             extensionInfo.BoardNumber * 1000000 +
                                             extensionInfo.ModuleNumber * 100000);
                  }
                  else
                  {
                     // new style
                     regOsVersion = (UInt32)(200003000 +
                                             extensionInfo.BoardNumber * 1000000 +
                                             extensionInfo.ModuleNumber * 100000 +
                                             (extensionInfo.SlaveNumber - 2) * 10 +
                                             9);
                  }

                  try
                  {
                     int value = connection.Register.ReadValue<Int32>(regOsVersion);
                     if (value != 0)
                     {
                        strOsVersion = NumberUtilities.ToSolnoliaVersionString((byte)(value >> 24), (byte)((value << 8) >> 24), (byte)((value << 16) >> 24), (byte)((value << 24) >> 24));
                     }
                  }
                  catch (Exception)
                  { return "-.-.-.--"; }
               }
            }
            else if (busType == BusType.EtherCAT ||
                     busType == BusType.CANopen)
            {
               try
               {
                  // Slave 1 is read as CANopen object 0x100A, subindex 0, over RPC rather than
                  // from a register. An empty reply triggers one more identical read, and that
                  // result is returned as is.
                  if (extensionInfo.SlaveNumber == 1)
                  {
                     DeviceManager manager = new DeviceManager(connection.RPC);

                     string reply = manager.CANopenReadString(deviceId, 0x100A, 0x00, CANopenDataType.VisibleString);
                     if (string.IsNullOrEmpty(reply))
                     {
                        //ESI-Files > Rev 1.1 didn't matched the ESI-Spec
                        return manager.CANopenReadString(deviceId, 0x100A, 0x00, CANopenDataType.VisibleString);
                     }
                     return reply;
                  }
                  else
                  {
                     // Here ModuleNumber is offset by 1000, so ModuleNumber 1002 and SlaveNumber 3
                     // give 1200000000 + 2000000 + 30000 + 9 = 1202030009.
                     regOsVersion = (UInt32)(1200000000 +
                                             ((extensionInfo.ModuleNumber - 1000) * 1000000 +
                                             extensionInfo.SlaveNumber * 10000 +
                                             9));

                     try
                     {
                        int value = connection.Register.ReadValue<Int32>(regOsVersion);
                        if (value != 0)
                        {
                           strOsVersion = NumberUtilities.ToSolnoliaVersionString((byte)(value >> 24), (byte)((value << 8) >> 24), (byte)((value << 16) >> 24), (byte)((value << 24) >> 24));
                        }
                     }
                     catch (Exception)
                     { return "-.-.-.--"; }
                  }
               }
               catch (Exception)
               {
                  // A throw from the first attempt, such as from the DeviceManager call, repeats
                  // the same read once. If that throws too, an RpcException is reported with its
                  // error code and anything else as the placeholder.
                  try
                  {
                     if (extensionInfo.SlaveNumber == 1)
                     {
                        DeviceManager manager = new DeviceManager(connection.RPC);
                        return manager.CANopenReadString(deviceId, 0x100A, 0x00, CANopenDataType.VisibleString);
                     }
                     else
                     {
                        regOsVersion = (UInt32)(1200000000 +
                                                ((extensionInfo.ModuleNumber - 1000) * 1000000 +
                                                extensionInfo.SlaveNumber * 10000 +
                                                9));

                        try
                        {
                           int value = connection.Register.ReadValue<Int32>(regOsVersion);
                           if (value != 0)
                           {
                              strOsVersion = NumberUtilities.ToSolnoliaVersionString((byte)(value >> 24), (byte)((value << 8) >> 24), (byte)((value << 16) >> 24), (byte)((value << 24) >> 24));
                           }
                        }
                        catch (Exception)
                        { return "-.-.-.--"; }
                     }
                  }
                  catch (Exception ex)
                  {
                     RpcException rpce = ex as RpcException;
                     return rpce != null ? ("RPC error " + rpce.ErrorCode) : "-.-.-.--";
                  }
               }
               finally
               {
                  // Runs on every exit of this branch, including the returns above.
                  if (connection.ConnectionState == JetConnectionState.Open)
                     connection.Disconnect();
               }
            }
         }
         else
         {
            // An axis with EtherCAT or CANopen compatibility is read only over RPC as a visible
            // string, and any error gives the placeholder.
            if (axis.Info.CompatibilityEtherCAT ||
                axis.Info.CompatibilityCANopen)
            {
               try
               {
                  DeviceManager manager = new DeviceManager(connection.RPC);
                  return manager.CANopenReadString(deviceId, 0x100A, 0x00, CANopenDataType.VisibleString);
               }
               catch (Exception)
               { return "-.-.-.--"; }
               finally
               {
                  if (connection.ConnectionState == JetConnectionState.Open)
                     connection.Disconnect();
               }
            }

            // Ethernet axes ignore the passed register number and use a fixed one.
            if (axis.IsEthernetAxis)
               regOsVersion = 12997;

            // Take OsVersion from ...02... or ...09...
            int value = 0;
            // A failed read is swallowed and leaves value at 0, which leads on to the fallbacks or
            // to the placeholder.
            try
            {
               value = connection.Register.ReadValue<Int32>(regOsVersion);
            }
            catch (Exception)
            { }

            // If an Ethernet axis gives no value, two more fixed registers are tried in turn.
            // Their plain number is formatted as value / 100 and value % 100, with the last two
            // parts left as placeholders, e.g. 412 gives "4.12.-.--".
            if (value == 0 && axis.IsEthernetAxis)
            {
               // Try JXC70...-OsVersion in Axis SRAM
               try
               {
                  value = connection.Register.ReadValue<Int32>(200012997);
               }
               catch (Exception)
               { }

               // Try JXD50.../JX450-OsVersion in Axis SRAM
               if (value == 0)
               {
                  try
                  {
                     value = connection.Register.ReadValue<Int32>(200012199);
                  }
                  catch (Exception)
                  { }
               }

               if (value != 0)
               {
                  strOsVersion = (value / 100).ToString(CultureInfo.InvariantCulture) + "." + (value % 100).ToString(CultureInfo.InvariantCulture) + ".-.--";
               }
            }
            else if (value != 0)
            {
               strOsVersion = NumberUtilities.ToSolnoliaVersionString((byte)(value >> 24), (byte)((value << 8) >> 24), (byte)((value << 16) >> 24), (byte)((value << 24) >> 24));
            }
         }
         // Paths that reach this point disconnect here.
         if (connection.ConnectionState == JetConnectionState.Open)
            connection.Disconnect();

         return strOsVersion;
      }
   }

}
